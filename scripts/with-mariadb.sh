#!/usr/bin/env bash
# Starts a private MariaDB server (data in a temp folder, listening on localhost:3399), creates the
# database `dbo` with the DAL's schema, runs the command it is given, then stops the server.
set -eu
top=$(cd "$(dirname "$0")/.." && pwd)
dir=$(mktemp -d)
mariadb-install-db --no-defaults --datadir="$dir/data" --user=root --auth-root-authentication-method=normal >"$dir/install.log" 2>&1
/usr/sbin/mariadbd --no-defaults --datadir="$dir/data" --socket="$dir/mysqld.sock" --port=3399 --bind-address=127.0.0.1 \
  --user=root --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$dir/server.log" 2>&1 &
server=$!
trap 'kill $server; wait $server 2>/dev/null; rm -rf "$dir"' EXIT
for i in $(seq 60); do
  mariadb-admin --socket="$dir/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
  sleep 0.5
done
mariadb --socket="$dir/mysqld.sock" -uroot -e "CREATE DATABASE dbo"
mariadb --socket="$dir/mysqld.sock" -uroot --default-character-set=utf8mb4 dbo <"$top/DORSANEX/CommonLibraryDAL/CommonLibrary.sql"
"$@"
