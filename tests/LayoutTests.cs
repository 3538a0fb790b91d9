/*
 * Checks that a form's layout (its controls, toolstrip items and grid columns) is stored under a
 * prefixed form name. The layout is saved through either CommonClass or FormLanguageSettingsDAL,
 * and saving twice adds no rows. The apply test then edits stored rows through the DAL, makes
 * their language current, and expects CommonClass.SetControlsProperties to copy them onto a fresh
 * form. StoredRows turns a form's stored rows into sorted strings, so they can be compared as one
 * list.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using DORSANEX.CommonLibraryDAL;
using DORSANEX.CommonLibraryModel;
using Janus.Windows.GridEX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Saving a form's layout and applying a stored one, through the private MariaDB server.
    /// </summary>
    public class LayoutTests
    {
        /// <summary>
        /// The form has one control of each kind the layout code meets: a nested label, toolstrip
        /// items, a GridEX and a DataGridView, each with one hidden column. Hidden columns must not
        /// be stored.
        /// </summary>
        class LayoutForm : Form
        {
            public TextBox txtName = new TextBox();
            public GroupBox grpInfo = new GroupBox();
            public Label lblInfo = new Label();
            public ToolStrip tsMain = new ToolStrip();
            public ToolStripButton tsbSave = new ToolStripButton("ذخیره");
            public GridEX grdList = new GridEX();
            public DataGridView dgvItems = new DataGridView();

            public LayoutForm()
            {
                Name = "LayoutForm";
                Text = "فرم";
                Size = new Size(400, 300);
                txtName.Name = "txtName";
                grpInfo.Name = "grpInfo";
                lblInfo.Name = "lblInfo";
                lblInfo.Text = "توضیح";
                tsMain.Name = "tsMain";
                tsbSave.Name = "tsbSave";
                // tsbPrint is a local variable, so it can be reached only through tsMain.Items.
                ToolStripButton tsbPrint = new ToolStripButton("چاپ");
                tsbPrint.Name = "tsbPrint";
                tsMain.Items.AddRange(new ToolStripItem[] { tsbSave, tsbPrint });
                grpInfo.Controls.Add(lblInfo);
                DataTable items = new DataTable();
                items.Columns.Add("Code");
                items.Columns.Add("Name");
                items.Columns.Add("Secret");
                grdList.Name = "grdList";
                grdList.DataSource = items;
                grdList.RetrieveStructure();
                grdList.RootTable.Columns["Code"].Caption = "کد";
                grdList.RootTable.Columns["Name"].Caption = "نام";
                grdList.RootTable.Columns["Secret"].Visible = false;
                // This unbound column has no data member. It is expected to be stored by its key,
                // colNote.
                grdList.RootTable.Columns.Add(new GridEXColumn { Key = "colNote", DataMember = "", Caption = "یادداشت" });
                dgvItems.Name = "dgvItems";
                dgvItems.Columns.Add("colSecret", "رمز");
                dgvItems.Columns.Add("colTitle", "عنوان");
                dgvItems.Columns["colSecret"].Visible = false;
                Controls.AddRange(new Control[] { txtName, grpInfo, tsMain, grdList, dgvItems });
            }
        }

        /// <summary>
        /// The stored rows of a form: each control row's name, with its column rows' names.
        /// </summary>
        static List<string> StoredRows(string formName)
        {
            // The form row's name is the prefix, a dot, and the form's Name, for example
            // "Tests.Save.LayoutForm".
            FormsPropertiesModel form = FormsPropertiesDAL.SelectByName(formName);
            List<string> rows = new List<string>();
            foreach (FormControlsPropertiesModel control in FormControlsPropertiesDAL.SelectByFormsPropertiesID(form.FormsPropertiesID))
                rows.Add(control.ControlName + string.Concat(FormGridPropertiesDAL.SelectByFormControlsPropertiesID(control.FormControlsPropertiesID).Select(c => " " + c.ColumnName + "=" + c.ColumnText)));
            // The default Sort compares by culture, so "tsbSave" comes before "tsMain" (b before
            // m, ignoring case). An ordinal sort would put "tsMain" first.
            rows.Sort();
            return rows;
        }

        [Fact]
        public void SavingAFormStoresItsLayoutOnce()
        {
            CommonClass.SaveFormControlsProperties(new LayoutForm(), "Tests.Save");
            List<string> rows = StoredRows("Tests.Save.LayoutForm");
            // Eight rows: the form itself is not a control row, and the hidden Secret and
            // colSecret columns are absent.
            Assert.Equal(new[] { "dgvItems colTitle=عنوان", "grdList Code=کد Name=نام colNote=یادداشت", "grpInfo", "lblInfo", "tsbPrint", "tsbSave", "tsMain", "txtName" }, rows);
            // The count covers control rows of every form in the database. It must not change when
            // the same form is saved again.
            int stored = FormControlsPropertiesDAL.SelectAll().Count;
            CommonClass.SaveFormControlsProperties(new LayoutForm(), "Tests.Save");
            Assert.Equal(stored, FormControlsPropertiesDAL.SelectAll().Count);
            // The DAL's method takes the prefix first, and under another prefix it must store the
            // same rows.
            FormLanguageSettingsDAL.SaveFormControlsProperties("Tests.SaveDal", new LayoutForm());
            Assert.Equal(rows, StoredRows("Tests.SaveDal.LayoutForm"));
        }

        [Fact]
        public void ApplyingAStoredLayoutChangesANewForm()
        {
            CommonClass.SaveFormControlsProperties(new LayoutForm(), "Tests.Apply");
            FormsPropertiesModel form = FormsPropertiesDAL.SelectByName("Tests.Apply.LayoutForm");
            int english = LanguageDAL.Insert("English", "LTR");
            // The stored form gets a new text and size, and is moved to the new LTR language.
            FormsPropertiesDAL.Update(form.FormsPropertiesID, form.FormName, "Layout", 500, 350, english);
            foreach (FormControlsPropertiesModel control in FormControlsPropertiesDAL.SelectByFormsPropertiesID(form.FormsPropertiesID))
            {
                if (control.ControlName == "txtName")
                    FormControlsPropertiesDAL.Update(control.FormControlsPropertiesID, "txtName", "Name", 30, 40, english, form.FormsPropertiesID, 150, 20, "TextBox");
                // lblInfo and tsbSave keep their stored positions and sizes. Only their text and
                // language change.
                if (control.ControlName == "lblInfo" || control.ControlName == "tsbSave")
                    FormControlsPropertiesDAL.Update(control.FormControlsPropertiesID, control.ControlName, control.ControlName == "lblInfo" ? "Info" : "Save", control.LocationLeft, control.LocationTop, english, form.FormsPropertiesID, control.Width, control.Height, control.ControlType);
                // Only the grid's Name column is renamed. Code keeps its stored Persian caption.
                foreach (FormGridPropertiesModel column in FormGridPropertiesDAL.SelectByFormControlsPropertiesID(control.FormControlsPropertiesID))
                    if (column.ColumnName == "Name")
                        FormGridPropertiesDAL.Update(column.FormGridPropertiesID, column.FormControlsPropertiesID, "Name", "Title", english);
            }
            // The edited rows belong to this language. Making it current is what lets the apply
            // step pick them up.
            GlobalValue.ProgramCurrentLanguage = LanguageDAL.Select(english);

            LayoutForm applied = new LayoutForm();
            CommonClass.SetControlsProperties(applied, "Tests.Apply");
            // The LTR language is expected to turn the form's RightToLeft to No.
            Assert.Equal(new object[] { "Layout", 500, 350, RightToLeft.No }, new object[] { applied.Text, applied.Width, applied.Height, applied.RightToLeft });
            // Left 30, top 40, width 150 and height 20 become the bounds (30, 40, 150, 20).
            Assert.Equal(new object[] { "Name", new Rectangle(30, 40, 150, 20), RightToLeft.No }, new object[] { applied.txtName.Text, applied.txtName.Bounds, applied.txtName.RightToLeft });
            Assert.Equal(new[] { "Info", "Save", "کد", "Title" }, new[] { applied.lblInfo.Text, applied.tsbSave.Text, applied.grdList.RootTable.Columns["Code"].Caption, applied.grdList.RootTable.Columns["Name"].Caption });

            // With nothing stored under this prefix, the form keeps the values its constructor
            // gave it.
            LayoutForm unstored = new LayoutForm();
            CommonClass.SetControlsProperties(unstored, "Tests.Unstored");
            Assert.Equal(new object[] { "فرم", 400, "ذخیره" }, new object[] { unstored.Text, unstored.Width, unstored.tsbSave.Text });
        }
    }
}
