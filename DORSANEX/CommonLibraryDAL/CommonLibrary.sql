-- Tables and stored procedures that DORSANEX.CommonLibraryDAL calls, for MariaDB. Load it into the
-- database `dbo`, the name the DAL's own SQL text gives (dbo.FormsProperties, dbo.Language).
-- Inside a procedure a parameter hides a column of the same name, so columns carry table aliases.

CREATE TABLE Language (
  LanguageID INT AUTO_INCREMENT PRIMARY KEY,
  LanguageName VARCHAR(50) NOT NULL,
  LanguageDirection VARCHAR(10) NOT NULL
);

CREATE TABLE FormsProperties (
  FormsPropertiesID INT AUTO_INCREMENT PRIMARY KEY,
  FormName VARCHAR(200) NOT NULL,
  Text VARCHAR(200),
  Width INT,
  Height INT,
  LanguageID INT NOT NULL
);

CREATE TABLE FormControlsProperties (
  FormControlsPropertiesID INT AUTO_INCREMENT PRIMARY KEY,
  ControlName VARCHAR(200) NOT NULL,
  Text VARCHAR(500),
  LocationLeft INT,
  LocationTop INT,
  LanguageID INT,
  FormsPropertiesID INT,
  Width INT,
  Height INT,
  ControlType VARCHAR(100)
);

CREATE TABLE FormGridProperties (
  FormGridPropertiesID INT AUTO_INCREMENT PRIMARY KEY,
  FormControlsPropertiesID INT NOT NULL,
  ColumnName VARCHAR(200) NOT NULL,
  ColumnText VARCHAR(200),
  LanguageID INT NOT NULL
);

-- The layout save stores every row under language 1.
INSERT INTO Language (LanguageName, LanguageDirection) VALUES ('فارسی', 'RTL');

DELIMITER $$

CREATE PROCEDURE usp_LanguageInsert(IN LanguageName VARCHAR(50), IN LanguageDirection VARCHAR(10))
BEGIN
  INSERT INTO Language (LanguageName, LanguageDirection) VALUES (LanguageName, LanguageDirection);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE usp_LanguageSelect(IN LanguageID INT)
BEGIN
  SELECT l.* FROM Language l WHERE l.LanguageID = LanguageID;
END$$

CREATE PROCEDURE usp_LanguageSelectAll()
BEGIN
  SELECT l.* FROM Language l ORDER BY l.LanguageID;
END$$

CREATE PROCEDURE usp_LanguageUpdate(IN LanguageID INT, IN LanguageName VARCHAR(50), IN LanguageDirection VARCHAR(10))
BEGIN
  UPDATE Language l SET l.LanguageName = LanguageName, l.LanguageDirection = LanguageDirection
  WHERE l.LanguageID = LanguageID;
END$$

CREATE PROCEDURE usp_LanguageDelete(IN LanguageID INT)
BEGIN
  DELETE l FROM Language l WHERE l.LanguageID = LanguageID;
END$$

CREATE PROCEDURE usp_FormsPropertiesInsert(IN FormName VARCHAR(200), IN Text VARCHAR(200), IN Width INT, IN Height INT, IN LanguageID INT)
BEGIN
  INSERT INTO FormsProperties (FormName, Text, Width, Height, LanguageID) VALUES (FormName, Text, Width, Height, LanguageID);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE usp_FormsPropertiesSelect(IN FormsPropertiesID INT)
BEGIN
  SELECT f.* FROM FormsProperties f WHERE f.FormsPropertiesID = FormsPropertiesID;
END$$

CREATE PROCEDURE usp_FormsPropertiesSelectAll()
BEGIN
  SELECT f.* FROM FormsProperties f ORDER BY f.FormsPropertiesID;
END$$

CREATE PROCEDURE usp_FormsPropertiesUpdate(IN FormsPropertiesID INT, IN FormName VARCHAR(200), IN Text VARCHAR(200), IN Width INT, IN Height INT, IN LanguageID INT)
BEGIN
  UPDATE FormsProperties f SET f.FormName = FormName, f.Text = Text, f.Width = Width, f.Height = Height, f.LanguageID = LanguageID
  WHERE f.FormsPropertiesID = FormsPropertiesID;
END$$

CREATE PROCEDURE usp_FormsPropertiesDelete(IN FormsPropertiesID INT)
BEGIN
  DELETE f FROM FormsProperties f WHERE f.FormsPropertiesID = FormsPropertiesID;
END$$

-- Updates the row the id names, or else the row with the same form name and language; inserts
-- when there is none. Returns the row's id.
CREATE PROCEDURE usp_FormsPropertiesInsertUpdate(IN FormsPropertiesID INT, IN FormName VARCHAR(200), IN Text VARCHAR(200), IN Width INT, IN Height INT, IN LanguageID INT)
BEGIN
  DECLARE id INT DEFAULT (SELECT f.FormsPropertiesID FROM FormsProperties f
    WHERE f.FormsPropertiesID = FormsPropertiesID OR (f.FormName = FormName AND f.LanguageID = LanguageID)
    ORDER BY f.FormsPropertiesID = FormsPropertiesID DESC LIMIT 1);
  IF id IS NULL THEN
    INSERT INTO FormsProperties (FormName, Text, Width, Height, LanguageID) VALUES (FormName, Text, Width, Height, LanguageID);
    SET id = LAST_INSERT_ID();
  ELSE
    UPDATE FormsProperties f SET f.FormName = FormName, f.Text = Text, f.Width = Width, f.Height = Height, f.LanguageID = LanguageID
    WHERE f.FormsPropertiesID = id;
  END IF;
  SELECT id;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesInsert(IN ControlName VARCHAR(200), IN Text VARCHAR(500), IN LocationLeft INT, IN LocationTop INT, IN LanguageID INT, IN FormsPropertiesID INT, IN Width INT, IN Height INT, IN ControlType VARCHAR(100))
BEGIN
  INSERT INTO FormControlsProperties (ControlName, Text, LocationLeft, LocationTop, LanguageID, FormsPropertiesID, Width, Height, ControlType)
  VALUES (ControlName, Text, LocationLeft, LocationTop, LanguageID, FormsPropertiesID, Width, Height, ControlType);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE usp_FormControlsPropertiesSelect(IN FormControlsPropertiesID INT)
BEGIN
  SELECT c.* FROM FormControlsProperties c WHERE c.FormControlsPropertiesID = FormControlsPropertiesID;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesSelectByFormsPropertiesID(IN FormsPropertiesID INT)
BEGIN
  SELECT c.* FROM FormControlsProperties c WHERE c.FormsPropertiesID = FormsPropertiesID ORDER BY c.FormControlsPropertiesID;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesSelectByFormsPropertiesIDTop(IN FormsPropertiesID INT)
BEGIN
  SELECT c.FormControlsPropertiesID FROM FormControlsProperties c WHERE c.FormsPropertiesID = FormsPropertiesID
  ORDER BY c.FormControlsPropertiesID LIMIT 1;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesSelectAll()
BEGIN
  SELECT c.* FROM FormControlsProperties c ORDER BY c.FormControlsPropertiesID;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesUpdate(IN FormControlsPropertiesID INT, IN ControlName VARCHAR(200), IN Text VARCHAR(500), IN LocationLeft INT, IN LocationTop INT, IN LanguageID INT, IN FormsPropertiesID INT, IN Width INT, IN Height INT, IN ControlType VARCHAR(100))
BEGIN
  UPDATE FormControlsProperties c SET c.ControlName = ControlName, c.Text = Text, c.LocationLeft = LocationLeft, c.LocationTop = LocationTop,
    c.LanguageID = LanguageID, c.FormsPropertiesID = FormsPropertiesID, c.Width = Width, c.Height = Height, c.ControlType = ControlType
  WHERE c.FormControlsPropertiesID = FormControlsPropertiesID;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesDelete(IN FormControlsPropertiesID INT)
BEGIN
  DELETE c FROM FormControlsProperties c WHERE c.FormControlsPropertiesID = FormControlsPropertiesID;
END$$

CREATE PROCEDURE usp_FormControlsPropertiesDeleteByFormsPropertiesID(IN FormsPropertiesID INT)
BEGIN
  DELETE c FROM FormControlsProperties c WHERE c.FormsPropertiesID = FormsPropertiesID;
END$$

-- Updates the row the id names, or else the row with the same form, control name and language;
-- inserts when there is none. Returns the row's id.
CREATE PROCEDURE usp_FormControlsPropertiesInsertUpdate(IN FormControlsPropertiesID INT, IN ControlName VARCHAR(200), IN Text VARCHAR(500), IN LocationLeft INT, IN LocationTop INT, IN LanguageID INT, IN FormsPropertiesID INT, IN Width INT, IN Height INT, IN ControlType VARCHAR(100))
BEGIN
  DECLARE id INT DEFAULT (SELECT c.FormControlsPropertiesID FROM FormControlsProperties c
    WHERE c.FormControlsPropertiesID = FormControlsPropertiesID
       OR (c.FormsPropertiesID = FormsPropertiesID AND c.ControlName = ControlName AND c.LanguageID = LanguageID)
    ORDER BY c.FormControlsPropertiesID = FormControlsPropertiesID DESC LIMIT 1);
  IF id IS NULL THEN
    INSERT INTO FormControlsProperties (ControlName, Text, LocationLeft, LocationTop, LanguageID, FormsPropertiesID, Width, Height, ControlType)
    VALUES (ControlName, Text, LocationLeft, LocationTop, LanguageID, FormsPropertiesID, Width, Height, ControlType);
    SET id = LAST_INSERT_ID();
  ELSE
    UPDATE FormControlsProperties c SET c.ControlName = ControlName, c.Text = Text, c.LocationLeft = LocationLeft, c.LocationTop = LocationTop,
      c.LanguageID = LanguageID, c.FormsPropertiesID = FormsPropertiesID, c.Width = Width, c.Height = Height, c.ControlType = ControlType
    WHERE c.FormControlsPropertiesID = id;
  END IF;
  SELECT id;
END$$

CREATE PROCEDURE usp_FormGridPropertiesInsert(IN FormControlsPropertiesID INT, IN ColumnName VARCHAR(200), IN ColumnText VARCHAR(200), IN LanguageID INT)
BEGIN
  INSERT INTO FormGridProperties (FormControlsPropertiesID, ColumnName, ColumnText, LanguageID)
  VALUES (FormControlsPropertiesID, ColumnName, ColumnText, LanguageID);
  SELECT LAST_INSERT_ID();
END$$

CREATE PROCEDURE usp_FormGridPropertiesSelect(IN FormGridPropertiesID INT)
BEGIN
  SELECT g.* FROM FormGridProperties g WHERE g.FormGridPropertiesID = FormGridPropertiesID;
END$$

CREATE PROCEDURE usp_FormGridPropertiesSelectAll()
BEGIN
  SELECT g.* FROM FormGridProperties g ORDER BY g.FormGridPropertiesID;
END$$

CREATE PROCEDURE usp_FormGridPropertiesUpdate(IN FormGridPropertiesID INT, IN FormControlsPropertiesID INT, IN ColumnName VARCHAR(200), IN ColumnText VARCHAR(200), IN LanguageID INT)
BEGIN
  UPDATE FormGridProperties g SET g.FormControlsPropertiesID = FormControlsPropertiesID, g.ColumnName = ColumnName,
    g.ColumnText = ColumnText, g.LanguageID = LanguageID
  WHERE g.FormGridPropertiesID = FormGridPropertiesID;
END$$

CREATE PROCEDURE usp_FormGridPropertiesDelete(IN FormGridPropertiesID INT)
BEGIN
  DELETE g FROM FormGridProperties g WHERE g.FormGridPropertiesID = FormGridPropertiesID;
END$$

-- Updates the row the id names, or else the row with the same control, column name and
-- language; inserts when there is none. Returns the row's id.
CREATE PROCEDURE usp_FormGridPropertiesInsertUpdate(IN FormGridPropertiesID INT, IN FormControlsPropertiesID INT, IN ColumnName VARCHAR(200), IN ColumnText VARCHAR(200), IN LanguageID INT)
BEGIN
  DECLARE id INT DEFAULT (SELECT g.FormGridPropertiesID FROM FormGridProperties g
    WHERE g.FormGridPropertiesID = FormGridPropertiesID
       OR (g.FormControlsPropertiesID = FormControlsPropertiesID AND g.ColumnName = ColumnName AND g.LanguageID = LanguageID)
    ORDER BY g.FormGridPropertiesID = FormGridPropertiesID DESC LIMIT 1);
  IF id IS NULL THEN
    INSERT INTO FormGridProperties (FormControlsPropertiesID, ColumnName, ColumnText, LanguageID)
    VALUES (FormControlsPropertiesID, ColumnName, ColumnText, LanguageID);
    SET id = LAST_INSERT_ID();
  ELSE
    UPDATE FormGridProperties g SET g.FormControlsPropertiesID = FormControlsPropertiesID, g.ColumnName = ColumnName,
      g.ColumnText = ColumnText, g.LanguageID = LanguageID
    WHERE g.FormGridPropertiesID = id;
  END IF;
  SELECT id;
END$$

DELIMITER ;
