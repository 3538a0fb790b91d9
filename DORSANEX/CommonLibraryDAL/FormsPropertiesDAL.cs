/*
 * Data access for per-language form settings (caption text, width, height) keyed by form name.
 * Each static method opens the default Enterprise Library database and runs a stored procedure or
 * inline SQL with bound parameters. Rows are mapped through one of two converters: the plain one
 * for table-only queries, and the direction-aware one for queries joined to the Language table.
 * Lookups by name return the first matching row or null; list queries return lists that may be
 * empty.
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

	public sealed class FormsPropertiesDAL
	{
		#region Private Contructor
		/// <summary>
		/// The private constructor leaves the class as a holder of static methods only.
		/// </summary>
		private FormsPropertiesDAL()
		{
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Maps a FormsProperties row; LanguageDirection stays at the model's default because these
		/// queries do not select it. A NULL in Width, Height or an ID column becomes an empty
		/// string, and int.Parse throws FormatException.
		/// </summary>
		private static FormsPropertiesModel ConvertDataRowToObject(IDataReader iDataReader)
		{
			FormsPropertiesModel Info = new FormsPropertiesModel();
			Info.FormsPropertiesID = int.Parse(iDataReader["FormsPropertiesID"].ToString());
			Info.FormName = iDataReader["FormName"].ToString();
			Info.Text = iDataReader["Text"].ToString();
			Info.Width = int.Parse(iDataReader["Width"].ToString());
			Info.Height = int.Parse(iDataReader["Height"].ToString());
			Info.LanguageID = int.Parse(iDataReader["LanguageID"].ToString());
			return Info;
		}
		/// <summary>
		/// Same mapping plus LanguageDirection, which only the joined queries return; using this
		/// converter on a table-only result would throw on the missing column.
		/// </summary>
		private static FormsPropertiesModel ConvertDataRowToObjectWithDirection(IDataReader iDataReader)
		{
			FormsPropertiesModel Info = new FormsPropertiesModel();
			Info.FormsPropertiesID = int.Parse(iDataReader["FormsPropertiesID"].ToString());
			Info.FormName = iDataReader["FormName"].ToString();
			Info.Text = iDataReader["Text"].ToString();
			Info.Width = int.Parse(iDataReader["Width"].ToString());
			Info.Height = int.Parse(iDataReader["Height"].ToString());
			Info.LanguageID = int.Parse(iDataReader["LanguageID"].ToString());
			Info.LanguageDirection = iDataReader["LanguageDirection"].ToString();
			return Info;
		}
		#endregion

		#region Public Methods
		public static int Insert(string formName, string text, int width, int height, int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesInsert");
			objDatabase.AddInParameter(objCommand, "FormName", DbType.String, formName);
			objDatabase.AddInParameter(objCommand, "Text", DbType.String, text);
			objDatabase.AddInParameter(objCommand, "Width", DbType.Int32, width);
			objDatabase.AddInParameter(objCommand, "Height", DbType.Int32, height);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// The result is the first column of the first returned row; if no row comes back, the
			// result is null and so 0.
			int identity = Convert.ToInt32(objDatabase.ExecuteScalar(objCommand));
			return identity;
		}

		public static FormsPropertiesModel Select(int formsPropertiesID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesSelect");
			objDatabase.AddInParameter(objCommand, "FormsPropertiesID", DbType.Int32, formsPropertiesID);
			// Reads only the first row, using the plain mapper, so LanguageDirection is not filled
			// here.
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				if (iDataReader.Read())
					return ConvertDataRowToObject(iDataReader);
			return null;
		}

		public static List<FormsPropertiesModel> SelectAll()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesSelectAll");
			List<FormsPropertiesModel> FormsPropertiesList = new List<FormsPropertiesModel>();
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				while (iDataReader.Read())
					FormsPropertiesList.Add(ConvertDataRowToObject(iDataReader));
			return FormsPropertiesList;
		}

		/// <summary>
		/// Returns unmapped rows from the same procedure as SelectAll, for direct binding.
		/// </summary>
		public static DataSet SelectAllByDataSet()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesSelectAll");
			return objDatabase.ExecuteDataSet(objCommand);
		}

		public static void Update(int formsPropertiesID, string formName, string text, int width, int height, int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesUpdate");
			objDatabase.AddInParameter(objCommand, "FormsPropertiesID", DbType.Int32, formsPropertiesID);
			objDatabase.AddInParameter(objCommand, "FormName", DbType.String, formName);
			objDatabase.AddInParameter(objCommand, "Text", DbType.String, text);
			objDatabase.AddInParameter(objCommand, "Width", DbType.Int32, width);
			objDatabase.AddInParameter(objCommand, "Height", DbType.Int32, height);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// The affected-row count is ignored.
			objDatabase.ExecuteNonQuery(objCommand);
		}

		public static void Delete(int formsPropertiesID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesDelete");
			objDatabase.AddInParameter(objCommand, "FormsPropertiesID", DbType.Int32, formsPropertiesID);
			objDatabase.ExecuteNonQuery(objCommand);
		}

		public static FormsPropertiesModel SelectByName(string name)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			// The inner join keeps only forms whose LanguageID exists in Language. The query has
			// no language filter and no ORDER BY, so if the same FormName is saved in several
			// languages, the row read is whichever the server returns first.
			DbCommand objDbCommand = objDatabase.GetSqlStringCommand("SELECT     dbo.FormsProperties.FormsPropertiesID, dbo.FormsProperties.FormName, dbo.FormsProperties.Text, dbo.FormsProperties.Width, \r\n" +
				  "                      dbo.FormsProperties.Height, dbo.FormsProperties.LanguageID, dbo.Language.LanguageName, dbo.Language.LanguageDirection\r\n" +
				  "FROM         dbo.FormsProperties INNER JOIN\r\n                      dbo.Language ON dbo.FormsProperties.LanguageID = dbo.Language.LanguageID\r\n" +
				  "WHERE     (dbo.FormsProperties.FormName = @FormName)");
			objDatabase.AddInParameter(objDbCommand, "FormName", DbType.String, name);
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objDbCommand))
				if (iDataReader.Read())
					return ConvertDataRowToObjectWithDirection(iDataReader);
			return null;
		}

		public static FormsPropertiesModel SelectByName_LanguageID(string name, int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			// Same join as SelectByName, narrowed by LanguageID, so it picks that language's row.
			// For example, FormName 'frmX' with LanguageID 2 returns only the row stored for
			// language 2, or null.
			DbCommand objDbCommand = objDatabase.GetSqlStringCommand("SELECT     dbo.FormsProperties.FormsPropertiesID, dbo.FormsProperties.FormName, dbo.FormsProperties.Text, dbo.FormsProperties.Width, \r\n" +
				  "                      dbo.FormsProperties.Height, dbo.FormsProperties.LanguageID, dbo.Language.LanguageName, dbo.Language.LanguageDirection\r\n" +
				  "FROM         dbo.FormsProperties INNER JOIN\r\n                      dbo.Language ON dbo.FormsProperties.LanguageID = dbo.Language.LanguageID\r\n" +
				  "WHERE     (dbo.FormsProperties.FormName = @FormName) AND dbo.FormsProperties.LanguageID = @LanguageID");
			objDatabase.AddInParameter(objDbCommand, "FormName", DbType.String, name);
			objDatabase.AddInParameter(objDbCommand, "LanguageID", DbType.Int32, languageID);
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objDbCommand))
				if (iDataReader.Read())
					return ConvertDataRowToObjectWithDirection(iDataReader);
			return null;
		}

		public static int Inser_Update(FormsPropertiesModel FormPropertiesM)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormsPropertiesInsertUpdate");
			// The ID travels with the model, so the procedure decides whether to insert or update.
			objDatabase.AddInParameter(objCommand, "FormsPropertiesID", DbType.Int32, FormPropertiesM.FormsPropertiesID);
			objDatabase.AddInParameter(objCommand, "FormName", DbType.String, FormPropertiesM.FormName);
			objDatabase.AddInParameter(objCommand, "Text", DbType.String, FormPropertiesM.Text);
			objDatabase.AddInParameter(objCommand, "Width", DbType.Int32, FormPropertiesM.Width);
			objDatabase.AddInParameter(objCommand, "Height", DbType.Int32, FormPropertiesM.Height);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, FormPropertiesM.LanguageID);
			// Unlike the other inserts, the scalar passes through ToString first. A procedure that
			// returns no row therefore throws NullReferenceException here instead of giving 0, and
			// a DBNull becomes an empty string, which Convert.ToInt32 rejects with
			// FormatException.
			int identity = Convert.ToInt32(objDatabase.ExecuteScalar(objCommand).ToString());
			return identity;
		}

		public static List<FormsPropertiesModel> SelectAllByLanguageID(int languageID)
		{
			Database database = DatabaseFactory.CreateDatabase();
			// Inline SQL filtered by language; the rows go through the plain mapper, so
			// LanguageDirection stays unset.
			DbCommand dbCommand = database.GetSqlStringCommand("SELECT * FROM FormsProperties WHERE LanguageID = @LanguageID");
			database.AddInParameter(dbCommand, "LanguageID", DbType.Int32, languageID);
			List<FormsPropertiesModel> FormsPropertiesList = new List<FormsPropertiesModel>();
			using (IDataReader iDataReader = database.ExecuteReader(dbCommand))
				while (iDataReader.Read())
					FormsPropertiesList.Add(ConvertDataRowToObject(iDataReader));
			// Returns an empty list when the language has no forms.
			return FormsPropertiesList;
		}
		#endregion
	}
}
