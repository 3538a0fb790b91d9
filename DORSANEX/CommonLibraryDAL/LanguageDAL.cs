/*
 * Data access for the Language table, which holds each language's name and the direction text that
 * the joined form queries read. Each static method opens the default database, runs one stored
 * procedure, and maps rows through ConvertDataRowToObject.
 */
namespace DORSANEX.CommonLibraryDAL
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using DORSANEX.CommonLibraryModel;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	public sealed class LanguageDAL
	{
		#region Private Contructor
		/// <summary>
		/// Private constructor; all members are static.
		/// </summary>
		private LanguageDAL()
		{
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// LanguageDirection is copied as raw text, so its values are whatever the table stores. A
		/// NULL LanguageID throws FormatException in int.Parse, while NULL text columns become
		/// empty strings.
		/// </summary>
		private static LanguageModel ConvertDataRowToObject(IDataReader iDataReader)
		{
			LanguageModel Info = new LanguageModel();
			Info.LanguageID = int.Parse(iDataReader["LanguageID"].ToString());
			Info.LanguageName = iDataReader["LanguageName"].ToString();
			Info.LanguageDirection = iDataReader["LanguageDirection"].ToString();
			return Info;
		}
		#endregion

		#region Public Methods
		public static int Insert(string languageName, string languageDirection)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageInsert");
			objDatabase.AddInParameter(objCommand, "LanguageName", DbType.String, languageName);
			objDatabase.AddInParameter(objCommand, "LanguageDirection", DbType.String, languageDirection);
			// Returns the first column of the first row from the procedure, or 0 when it returns
			// no row.
			int identity = Convert.ToInt32(objDatabase.ExecuteScalar(objCommand));
			return identity;
		}

		public static LanguageModel Select(int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageSelect");
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// Maps only the first row; returns null when the ID is unknown.
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				if (iDataReader.Read())
					return ConvertDataRowToObject(iDataReader);
			return null;
		}

		public static List<LanguageModel> SelectAll()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageSelectAll");
			List<LanguageModel> LanguageList = new List<LanguageModel>();
			// Always returns a list, which is empty when the table has no rows.
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				while (iDataReader.Read())
					LanguageList.Add(ConvertDataRowToObject(iDataReader));
			return LanguageList;
		}

		public static DataSet SelectAllByDataSet()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageSelectAll");
			// Returns a raw DataSet from the same procedure as SelectAll, without parsing.
			return objDatabase.ExecuteDataSet(objCommand);
		}

		public static void Update(int languageID, string languageName, string languageDirection)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageUpdate");
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			objDatabase.AddInParameter(objCommand, "LanguageName", DbType.String, languageName);
			objDatabase.AddInParameter(objCommand, "LanguageDirection", DbType.String, languageDirection);
			// No row count is returned, so an unknown ID goes unreported.
			objDatabase.ExecuteNonQuery(objCommand);
		}

		public static void Delete(int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_LanguageDelete");
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// Deletes by ID only; the count of removed rows is discarded.
			objDatabase.ExecuteNonQuery(objCommand);
		}
		#endregion
	}
}
