/*
 * Data access for per-language grid column captions tied to a form control. Each public static
 * method opens the configured default database through Enterprise Library, fills a command with
 * parameters, and runs a stored procedure or inline SQL. Reads pass every row through
 * ConvertDataRowToObject, while writes either return the scalar the procedure yields or return
 * nothing. No state is kept between calls, so the methods can be called in any order.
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

	public sealed class FormGridPropertiesDAL
	{
		#region Private Contructor
		/// <summary>
		/// The private constructor keeps the class from being instantiated; every member is static.
		/// </summary>
		private FormGridPropertiesDAL()
		{
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Maps the reader's current row by column name. Numeric columns go through ToString and
		/// int.Parse, so a NULL value becomes an empty string and throws FormatException. A missing
		/// column throws from the reader's indexer.
		/// </summary>
		private static FormGridPropertiesModel ConvertDataRowToObject(IDataReader iDataReader)
		{
			FormGridPropertiesModel Info = new FormGridPropertiesModel();
			Info.FormGridPropertiesID = int.Parse(iDataReader["FormGridPropertiesID"].ToString());
			Info.FormControlsPropertiesID = int.Parse(iDataReader["FormControlsPropertiesID"].ToString());
			Info.ColumnName = iDataReader["ColumnName"].ToString();
			Info.ColumnText = iDataReader["ColumnText"].ToString();
			Info.LanguageID = int.Parse(iDataReader["LanguageID"].ToString());
			return Info;
		}
		#endregion

		#region Public Methods
		public static int Insert(int formControlsPropertiesID, string columnName, string columnText, int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesInsert");
			objDatabase.AddInParameter(objCommand, "FormControlsPropertiesID", DbType.Int32, formControlsPropertiesID);
			objDatabase.AddInParameter(objCommand, "ColumnName", DbType.String, columnName);
			objDatabase.AddInParameter(objCommand, "ColumnText", DbType.String, columnText);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// Returns the first column of the first row the procedure selects. If it selects
			// nothing, ExecuteScalar gives null and Convert.ToInt32 turns that into 0.
			int identity = Convert.ToInt32(objDatabase.ExecuteScalar(objCommand));
			return identity;
		}

		public static FormGridPropertiesModel Select(int formGridPropertiesID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesSelect");
			objDatabase.AddInParameter(objCommand, "FormGridPropertiesID", DbType.Int32, formGridPropertiesID);
			// Only the first row is mapped; the using block still disposes the reader when the
			// return leaves it.
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				if (iDataReader.Read())
					return ConvertDataRowToObject(iDataReader);
			// Null tells the caller that no row matched the ID.
			return null;
		}

		public static List<FormGridPropertiesModel> SelectAll()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesSelectAll");
			// An empty result gives an empty list, never null.
			List<FormGridPropertiesModel> FormGridPropertiesList = new List<FormGridPropertiesModel>();
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objCommand))
				while (iDataReader.Read())
					FormGridPropertiesList.Add(ConvertDataRowToObject(iDataReader));
			return FormGridPropertiesList;
		}

		/// <summary>
		/// Runs the same procedure as SelectAll, but the raw rows come back as a DataSet for
		/// binding, with no model mapping or int parsing.
		/// </summary>
		public static DataSet SelectAllByDataSet()
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesSelectAll");
			return objDatabase.ExecuteDataSet(objCommand);
		}

		public static void Update(int formGridPropertiesID, int formControlsPropertiesID, string columnName, string columnText, int languageID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesUpdate");
			objDatabase.AddInParameter(objCommand, "FormGridPropertiesID", DbType.Int32, formGridPropertiesID);
			objDatabase.AddInParameter(objCommand, "FormControlsPropertiesID", DbType.Int32, formControlsPropertiesID);
			objDatabase.AddInParameter(objCommand, "ColumnName", DbType.String, columnName);
			objDatabase.AddInParameter(objCommand, "ColumnText", DbType.String, columnText);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, languageID);
			// The count of affected rows is discarded, so an ID that matches nothing passes
			// silently.
			objDatabase.ExecuteNonQuery(objCommand);
		}

		public static void Delete(int formGridPropertiesID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesDelete");
			objDatabase.AddInParameter(objCommand, "FormGridPropertiesID", DbType.Int32, formGridPropertiesID);
			objDatabase.ExecuteNonQuery(objCommand);
		}

		public static List<FormGridPropertiesModel> SelectByFormControlsPropertiesID(int FormControlsPropertiesID)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			// Uses inline SQL instead of a procedure, with the value bound as
			// @FormControlsPropertiesID. SELECT * must still return the five columns that
			// ConvertDataRowToObject reads.
			DbCommand objDbCommand = objDatabase.GetSqlStringCommand("SELECT * FROM FormGridProperties " +
				 "WHERE FormControlsPropertiesID = @FormControlsPropertiesID ");
			objDatabase.AddInParameter(objDbCommand, "FormControlsPropertiesID", DbType.Int32, FormControlsPropertiesID);
			List<FormGridPropertiesModel> GridPropertisList = new List<FormGridPropertiesModel>();
			using (IDataReader iDataReader = objDatabase.ExecuteReader(objDbCommand))
			{
				while (iDataReader.Read())
					GridPropertisList.Add(ConvertDataRowToObject(iDataReader));
				iDataReader.Close();
			}
			return GridPropertisList;
		}

		public static int Insert_Update(FormGridPropertiesModel GridM)
		{
			Database objDatabase = DatabaseFactory.CreateDatabase();
			DbCommand objCommand = objDatabase.GetStoredProcCommand("usp_FormGridPropertiesInsertUpdate");
			// FormGridPropertiesID is passed as is, so the procedure itself decides whether to
			// insert or update. The returned scalar is converted as in Insert.
			objDatabase.AddInParameter(objCommand, "FormGridPropertiesID", DbType.Int32, GridM.FormGridPropertiesID);
			objDatabase.AddInParameter(objCommand, "FormControlsPropertiesID", DbType.Int32, GridM.FormControlsPropertiesID);
			objDatabase.AddInParameter(objCommand, "ColumnName", DbType.String, GridM.ColumnName);
			objDatabase.AddInParameter(objCommand, "ColumnText", DbType.String, GridM.ColumnText);
			objDatabase.AddInParameter(objCommand, "LanguageID", DbType.Int32, GridM.LanguageID);
			int identity = Convert.ToInt32(objDatabase.ExecuteScalar(objCommand));
			return identity;
		}
		#endregion
	}
}
