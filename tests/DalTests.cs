/*
 * Runs each data-access class against a live database: every test inserts rows, reads them back
 * through each select variant, updates them and deletes them, checking each step's result. Holds
 * looks for an id in a DataSet's first table, and OpenConnections reads the server's count of
 * connected threads. Three of the four tests take that count before their first call and compare
 * it at the end, so a reader or connection left open by any DAL call shows up as a higher number.
 * The form, control and grid tests assume a language row with id 1 whose direction is RTL.
 */
using System;
using System.Data;
using System.Linq;
using DORSANEX.CommonLibraryDAL;
using DORSANEX.CommonLibraryModel;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each DAL class against the private MariaDB server that scripts/with-mariadb.sh starts.
    /// </summary>
    public class DalTests
    {
        /// <summary>
        /// Only Tables[0] is searched, so this throws on a DataSet with no tables. Convert.ToInt32
        /// lets the id column come back as any numeric type.
        /// </summary>
        static bool Holds(DataSet data, string idColumn, int id)
        {
            return data.Tables[0].Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r[idColumn]) == id);
        }

        /// <summary>
        /// The server's open connections: a reader left open keeps its pooled connection busy, so
        /// the next call opens another.
        /// </summary>
        static int OpenConnections()
        {
            // CreateDatabase with no name gives the default database from the application's
            // configuration, the same one the DAL classes are expected to use.
            Database database = DatabaseFactory.CreateDatabase();
            // This query's own connection is counted in both readings, so only connections still
            // open in between change the total.
            return Convert.ToInt32(database.ExecuteScalar(database.GetSqlStringCommand("SELECT VARIABLE_VALUE FROM information_schema.GLOBAL_STATUS WHERE VARIABLE_NAME = 'THREADS_CONNECTED'")));
        }

        [Fact]
        public void LanguageRowsAreWrittenReadAndRemoved()
        {
            // The baseline is taken before any DAL call, so every connection the calls below open
            // must be closed again by the end.
            int connections = OpenConnections();
            // The Persian name checks that non-ASCII text survives a round trip through the
            // database.
            int id = LanguageDAL.Insert("فارسی", "RTL");
            LanguageModel language = LanguageDAL.Select(id);
            Assert.Equal(new[] { "فارسی", "RTL" }, new[] { language.LanguageName, language.LanguageDirection });
            LanguageDAL.Update(id, "English", "LTR");
            Assert.Equal("English", LanguageDAL.Select(id).LanguageName);
            Assert.Contains(LanguageDAL.SelectAll(), l => l.LanguageID == id && l.LanguageDirection == "LTR");
            Assert.True(Holds(LanguageDAL.SelectAllByDataSet(), "LanguageID", id));
            LanguageDAL.Delete(id);
            // After Delete, Select is expected to give null rather than throw.
            Assert.Null(LanguageDAL.Select(id));
            Assert.Equal(connections, OpenConnections());
        }

        [Fact]
        public void FormRowsAreWrittenReadAndRemoved()
        {
            int connections = OpenConnections();
            int id = FormsPropertiesDAL.Insert("Tests.Dal.frmForm", "فرم", 300, 200, 1);
            FormsPropertiesModel form = FormsPropertiesDAL.Select(id);
            Assert.Equal(new object[] { "Tests.Dal.frmForm", "فرم", 300, 200, 1 }, new object[] { form.FormName, form.Text, form.Width, form.Height, form.LanguageID });
            Assert.Equal("RTL", FormsPropertiesDAL.SelectByName("Tests.Dal.frmForm").LanguageDirection);
            Assert.Equal(id, FormsPropertiesDAL.SelectByName_LanguageID("Tests.Dal.frmForm", 1).FormsPropertiesID);
            // A language with no row for this form name gives null.
            Assert.Null(FormsPropertiesDAL.SelectByName_LanguageID("Tests.Dal.frmForm", 999));
            FormsPropertiesDAL.Update(id, "Tests.Dal.frmForm", "فرم دوم", 310, 210, 1);
            Assert.Equal(310, FormsPropertiesDAL.Select(id).Width);
            // With the id cleared, Inser_Update must still return the existing id and change its
            // text. The test therefore expects the row to be matched by name and language, not
            // inserted again.
            form.FormsPropertiesID = 0;
            form.Text = "فرم سوم";
            Assert.Equal(id, FormsPropertiesDAL.Inser_Update(form));
            Assert.Equal("فرم سوم", FormsPropertiesDAL.Select(id).Text);
            Assert.Contains(FormsPropertiesDAL.SelectAll(), f => f.FormsPropertiesID == id);
            Assert.Contains(FormsPropertiesDAL.SelectAllByLanguageID(1), f => f.FormsPropertiesID == id);
            Assert.True(Holds(FormsPropertiesDAL.SelectAllByDataSet(), "FormsPropertiesID", id));
            FormsPropertiesDAL.Delete(id);
            Assert.Null(FormsPropertiesDAL.Select(id));
            Assert.Equal(connections, OpenConnections());
        }

        [Fact]
        public void ControlRowsAreWrittenReadAndRemoved()
        {
            int form = FormsPropertiesDAL.Insert("Tests.Dal.frmControls", "فرم", 300, 200, 1);
            int first = FormControlsPropertiesDAL.Insert("txtName", "نام", 10, 20, 1, form, 100, 25, "TextBox");
            int second = FormControlsPropertiesDAL.Insert("txtCode", "کد", 10, 50, 1, form, 100, 25, "TextBox");
            FormControlsPropertiesModel control = FormControlsPropertiesDAL.Select(first);
            Assert.Equal(new object[] { "txtName", "نام", 10, 20, 1, form, 100, 25, "TextBox" },
                new object[] { control.ControlName, control.Text, control.LocationLeft, control.LocationTop, control.LanguageID, control.FormsPropertiesID, control.Width, control.Height, control.ControlType });
            // The controls must come back in insertion order, first and then second.
            Assert.Equal(new[] { first, second }, FormControlsPropertiesDAL.SelectByFormsPropertiesID(form).Select(c => c.FormControlsPropertiesID));
            // The Top variant returns a single value, which must be the id of the first control
            // inserted for the form.
            Assert.Equal(first, Convert.ToInt32(FormControlsPropertiesDAL.SelectByFormsPropertiesIDTop(form)));
            FormControlsPropertiesDAL.Update(first, "txtName", "نام کامل", 15, 25, 1, form, 120, 30, "TextBox");
            Assert.Equal("نام کامل", FormControlsPropertiesDAL.Select(first).Text);
            control = FormControlsPropertiesDAL.Select(second);
            control.FormControlsPropertiesID = 0;
            control.Text = "شناسه";
            Assert.Equal(second, FormControlsPropertiesDAL.Insert_Update(control));
            Assert.Equal("شناسه", FormControlsPropertiesDAL.Select(second).Text);
            Assert.Contains(FormControlsPropertiesDAL.SelectAll(), c => c.FormControlsPropertiesID == second);
            Assert.True(Holds(FormControlsPropertiesDAL.SelectAllByDataSet(), "FormControlsPropertiesID", second));
            FormControlsPropertiesDAL.Delete(first);
            Assert.Null(FormControlsPropertiesDAL.Select(first));
            // This removes the second control, the one still left after Delete(first).
            FormControlsPropertiesDAL.DeleteByFormsPropertiesID(form);
            Assert.Empty(FormControlsPropertiesDAL.SelectByFormsPropertiesID(form));
        }

        [Fact]
        public void GridColumnRowsAreWrittenReadAndRemoved()
        {
            int connections = OpenConnections();
            // Form id 0 and an empty text leave the control tied to no stored form.
            int control = FormControlsPropertiesDAL.Insert("grdList", "", 0, 0, 1, 0, 300, 150, "GridEX");
            int id = FormGridPropertiesDAL.Insert(control, "Name", "نام", 1);
            FormGridPropertiesModel column = FormGridPropertiesDAL.Select(id);
            Assert.Equal(new object[] { control, "Name", "نام", 1 }, new object[] { column.FormControlsPropertiesID, column.ColumnName, column.ColumnText, column.LanguageID });
            FormGridPropertiesDAL.Update(id, control, "Name", "عنوان", 1);
            // Single also asserts that the control has exactly one column row.
            Assert.Equal("عنوان", FormGridPropertiesDAL.SelectByFormControlsPropertiesID(control).Single().ColumnText);
            column.FormGridPropertiesID = 0;
            column.ColumnText = "نام کالا";
            // As with forms, a cleared id must update the existing column row and return its id.
            Assert.Equal(id, FormGridPropertiesDAL.Insert_Update(column));
            Assert.Equal("نام کالا", FormGridPropertiesDAL.Select(id).ColumnText);
            Assert.Contains(FormGridPropertiesDAL.SelectAll(), c => c.FormGridPropertiesID == id);
            Assert.True(Holds(FormGridPropertiesDAL.SelectAllByDataSet(), "FormGridPropertiesID", id));
            FormGridPropertiesDAL.Delete(id);
            Assert.Null(FormGridPropertiesDAL.Select(id));
            Assert.Equal(connections, OpenConnections());
        }
    }
}
