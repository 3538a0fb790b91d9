namespace DORSANEX.CommonLibraryDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using DORSANEX.CommonLibraryModel;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Static data access for the per-form control rows, one stored procedure per method. Each call
    /// opens the default database named in the Enterprise Library configuration.
    /// </summary>
    public sealed class FormControlsPropertiesDAL
    {
        private FormControlsPropertiesDAL()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormControlsPropertiesModel"/> class.
        /// </summary>
        /// <param name="iDataReader">The Sqldatareader Object.</param>
        /// <returns>Lets Return The Contract Model</returns>
        private static FormControlsPropertiesModel ConvertDataRowToObject(IDataReader iDataReader)
        {

            // Every procedure that feeds this method must return all the columns read here; a
            // missing column makes the indexer throw.
            FormControlsPropertiesModel formControlsPropertiesM = new FormControlsPropertiesModel();

            // There is no DBNull check here. A NULL ID becomes an empty string and Int32.Parse
            // throws FormatException.
            formControlsPropertiesM.FormControlsPropertiesID = System.Int32.Parse(iDataReader["FormControlsPropertiesID"].ToString());
            // NULL text columns come back as empty strings, because DBNull.ToString() returns "".
            formControlsPropertiesM.ControlName = iDataReader["ControlName"].ToString();
            formControlsPropertiesM.Text = iDataReader["Text"].ToString();

            // NULL numeric columns are skipped and leave the model's default value.
            if (!(iDataReader["LocationLeft"] == System.DBNull.Value))
                formControlsPropertiesM.LocationLeft = System.Int32.Parse(iDataReader["LocationLeft"].ToString());

            if (!(iDataReader["LocationTop"] == System.DBNull.Value))
                formControlsPropertiesM.LocationTop = System.Int32.Parse(iDataReader["LocationTop"].ToString());

            if (!(iDataReader["LanguageID"] == System.DBNull.Value))
                formControlsPropertiesM.LanguageID = System.Int32.Parse(iDataReader["LanguageID"].ToString());

            if (!(iDataReader["FormsPropertiesID"] == System.DBNull.Value))
                formControlsPropertiesM.FormsPropertiesID = System.Int32.Parse(iDataReader["FormsPropertiesID"].ToString());

            if (!(iDataReader["Width"] == System.DBNull.Value))
                formControlsPropertiesM.Width = System.Int32.Parse(iDataReader["Width"].ToString());

            if (!(iDataReader["Height"] == System.DBNull.Value))
                formControlsPropertiesM.Height = System.Int32.Parse(iDataReader["Height"].ToString());

            // A NULL ControlType also becomes an empty string.
            formControlsPropertiesM.ControlType = iDataReader["ControlType"].ToString();

            return (formControlsPropertiesM);
        }

        #region Methods

        /// <summary>
        /// این قسمت برای درج یک رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesInsert</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="controlName">نام کنترل</param>
        /// <param name="text">متن</param>
        /// <param name="width">عرض</param>
        /// <param name="height">ارتفاع</param>
        /// <returns name="id">لازم است که در این قسمت 
        /// یک خروجی 32بیتی نموشته شود
        /// که خروجی شناسایی اتوماتیک خطوط (سطر) می باشد</returns>
        public static int Insert(string controlName, string text, int locationLeft, int locationTop, int languageID, int formsPropertiesID, int width, int height, string ControlType)
        {
            // The parameter names below must match the procedure's parameters; the values are
            // passed as typed parameters, never concatenated into SQL.
            Database db = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("usp_FormControlsPropertiesInsert");

            db.AddInParameter(dbCommand, "ControlName", DbType.String, controlName);
            db.AddInParameter(dbCommand, "Text", DbType.String, text);
            db.AddInParameter(dbCommand, "LocationLeft", DbType.Int32, locationLeft);
            db.AddInParameter(dbCommand, "LocationTop", DbType.Int32, locationTop);
            db.AddInParameter(dbCommand, "LanguageID", DbType.Int32, languageID);
            db.AddInParameter(dbCommand, "FormsPropertiesID", DbType.Int32, formsPropertiesID);
            db.AddInParameter(dbCommand, "Width", DbType.Int32, width);
            db.AddInParameter(dbCommand, "Height", DbType.Int32, height);
            db.AddInParameter(dbCommand, "ControlType", DbType.String, ControlType);

            // The first column of the first row is taken as the new row ID. No row gives null,
            // which Convert.ToInt32 turns into 0. A NULL value throws InvalidCastException.
            int id = Convert.ToInt32(db.ExecuteScalar(dbCommand));
            return id;
        }

        /// <summary>
        /// این قسمت برای تماشا (انتخاب) یک رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesSelect</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="formControlsPropertiesID">کد خط </param>
        /// <returns name="FormControlsPropertiesModel">مشخصات کنترل یا null</returns>
        public static FormControlsPropertiesModel Select(int formControlsPropertiesID)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesSelect");

            Database.AddInParameter(dbCommand, "FormControlsPropertiesID", System.Data.DbType.Int32, formControlsPropertiesID);

            // Only the first row is read; extra rows are ignored.
            using (IDataReader iDataReader = Database.ExecuteReader(dbCommand))
            {
                // Stays null when the ID matches no row, so callers must check for null.
                FormControlsPropertiesModel model = null;
                if (iDataReader.Read())
                    model = ConvertDataRowToObject(iDataReader);
                iDataReader.Close();
                return model;
            }
        }

        /// <summary>
        /// این قسمت برای تماشا (انتخاب) چند رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesSelectByFormsPropertiesID</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="formsPropertiesID">کد فرم </param>
        /// <returns name="FormControlsPropertiesModel">فهرست کنترل های فرم</returns>
        public static List<FormControlsPropertiesModel> SelectByFormsPropertiesID(int formsPropertiesID)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesSelectByFormsPropertiesID");

            Database.AddInParameter(dbCommand, "FormsPropertiesID", System.Data.DbType.Int32, formsPropertiesID);

            List<FormControlsPropertiesModel> lst = new List<FormControlsPropertiesModel>();
            // An empty result gives an empty list, never null.
            using (IDataReader iDataReader = Database.ExecuteReader(dbCommand))
            {
                while (iDataReader.Read())
                    lst.Add(ConvertDataRowToObject(iDataReader));

                iDataReader.Close();
            }
            return lst;
        }

        /// <summary>
        /// Returns the raw scalar: null when the procedure returns no row, and DBNull.Value when
        /// the value is NULL. Callers must test both before converting.
        /// </summary>
        public static object SelectByFormsPropertiesIDTop(int formsPropertiesID)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesSelectByFormsPropertiesIDTop");

            Database.AddInParameter(dbCommand, "FormsPropertiesID", System.Data.DbType.Int32, formsPropertiesID);

            return Database.ExecuteScalar(dbCommand);
        }

        /// <summary>
        /// این قسمت برای تماشا (انتخاب) تمام رکورد ها در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesSelectAll</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <returns name="FormControlsPropertiesModel">فهرست همه کنترل ها</returns>
        public static List<FormControlsPropertiesModel> SelectAll()
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesSelectAll");

            List<FormControlsPropertiesModel> lst = new List<FormControlsPropertiesModel>();
            using (IDataReader iDataReader = Database.ExecuteReader(dbCommand))
            {
                while (iDataReader.Read())
                    lst.Add(ConvertDataRowToObject(iDataReader));

                iDataReader.Close();
            }
            return lst;
        }

        /// <summary>
        /// Runs the same procedure as SelectAll but keeps the rows in a DataSet, so they can be
        /// bound directly without building models.
        /// </summary>
        public static DataSet SelectAllByDataSet()
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesSelectAll");

            return Database.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// این قسمت برای بروز رسانی یک رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesUpdate</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="formControlsPropertiesID">کد خط </param>
        /// <param name="controlName">نام کنترل</param>
        /// <param name="text">متن</param>
        /// <param name="width">عرض</param>
        /// <param name="height">ارتفاع</param>
        public static void Update(int formControlsPropertiesID, string controlName, string text, int locationLeft, int locationTop, int languageID, int formsPropertiesID, int width, int height, string ControlType)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesUpdate");

            Database.AddInParameter(dbCommand, "FormControlsPropertiesID", System.Data.DbType.Int32, formControlsPropertiesID);
            Database.AddInParameter(dbCommand, "ControlName", DbType.String, controlName);
            Database.AddInParameter(dbCommand, "Text", DbType.String, text);
            Database.AddInParameter(dbCommand, "LocationLeft", DbType.Int32, locationLeft);
            Database.AddInParameter(dbCommand, "LocationTop", DbType.Int32, locationTop);
            Database.AddInParameter(dbCommand, "LanguageID", DbType.Int32, languageID);
            Database.AddInParameter(dbCommand, "FormsPropertiesID", DbType.Int32, formsPropertiesID);
            Database.AddInParameter(dbCommand, "Width", DbType.Int32, width);
            Database.AddInParameter(dbCommand, "Height", DbType.Int32, height);
            Database.AddInParameter(dbCommand, "ControlType", DbType.String, ControlType);

            // The affected-row count is discarded, so updating an ID that does not exist completes
            // without error.
            Database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// این قسمت برای حذف یک رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesDelete</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="formControlsPropertiesID">کد خط </param>
        public static void Delete(int formControlsPropertiesID)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesDelete");

            Database.AddInParameter(dbCommand, "FormControlsPropertiesID", System.Data.DbType.Int32, formControlsPropertiesID);

            // Deleting an ID that does not exist completes without error.
            Database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Removes every control row of one form, identified by its FormsPropertiesID.
        /// </summary>
        public static void DeleteByFormsPropertiesID(int formsPropertiesID)
        {
            Database Database = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = Database.GetStoredProcCommand("usp_FormControlsPropertiesDeleteByFormsPropertiesID");

            Database.AddInParameter(dbCommand, "FormsPropertiesID", System.Data.DbType.Int32, formsPropertiesID);

            Database.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// این قسمت برای درج یا بروز رسانی یک رکورد در جدول زیر مجموعه فرم استفاده می شود
        /// <list type="table" >
        /// <listheader>
        /// <term>Details</term>
        /// <description>توضیحات</description>
        /// </listheader>
        /// <item>
        /// <term> نام پروسیجر</term>
        /// <description>usp_FormControlsPropertiesInsertUpdate</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="FormControlM">مشخصات کنترل</param>
        /// <returns name="id">لازم است که در این قسمت 
        /// یک خروجی 32بیتی نموشته شود
        /// که خروجی شناسایی اتوماتیک خطوط (سطر) می باشد</returns>
        public static int Insert_Update(FormControlsPropertiesModel FormControlM)
        {
            // Sends every model field, including FormControlsPropertiesID; choosing between insert
            // and update is left to the procedure.
            Database db = DatabaseFactory.CreateDatabase();

            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("usp_FormControlsPropertiesInsertUpdate");
            db.AddInParameter(dbCommand, "FormControlsPropertiesID", DbType.Int32, FormControlM.FormControlsPropertiesID);
            db.AddInParameter(dbCommand, "ControlName", DbType.String, FormControlM.ControlName);
            db.AddInParameter(dbCommand, "Text", DbType.String, FormControlM.Text);
            db.AddInParameter(dbCommand, "LocationLeft", DbType.Int32, FormControlM.LocationLeft);
            db.AddInParameter(dbCommand, "LocationTop", DbType.Int32, FormControlM.LocationTop);
            db.AddInParameter(dbCommand, "LanguageID", DbType.Int32, FormControlM.LanguageID);
            db.AddInParameter(dbCommand, "FormsPropertiesID", DbType.Int32, FormControlM.FormsPropertiesID);
            db.AddInParameter(dbCommand, "Width", DbType.Int32, FormControlM.Width);
            db.AddInParameter(dbCommand, "Height", DbType.Int32, FormControlM.Height);
            db.AddInParameter(dbCommand, "ControlType", DbType.String, FormControlM.ControlType);

            // The first column of the first row is returned as the row ID. Unlike Insert, a
            // procedure that returns no row gives null here, and the ToString call throws
            // NullReferenceException. A NULL value becomes "", and the conversion throws
            // FormatException.
            int FormControlsPropertiesID = System.Convert.ToInt32(db.ExecuteScalar(dbCommand).ToString());
            return FormControlsPropertiesID;
        }

        #endregion
    }
}
