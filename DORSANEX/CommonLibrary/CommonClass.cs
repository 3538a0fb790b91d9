/*
 * Styles Janus GridEX grids, builds report selection-formula text from a grid's filter row or from
 * a filter editor, switches the keyboard layout through User32, and saves or restores a form's
 * captions, sizes, positions and text direction for each language. The grid helpers only set
 * properties on the grid passed in and keep no state. The two formula builders are instance
 * methods, and the filter-editor builder passes each condition to GetCROperation and joins the
 * results. SaveFormControlsProperties collects the form's controls, grid columns and tool-strip
 * items into one model for the BLL to store, and SetControlsProperties reads those rows back for
 * the current language and applies them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.Odbc;
using Janus.Data;
using DORSANEX.CommonLibraryBLL;
using DORSANEX.CommonLibraryModel;

namespace DORSANEX.CommonLibrary
{
    public class CommonClass
    {
        /// <summary>
        /// Win32 entry point that loads a keyboard layout from its identifier string; both switch
        /// methods below ignore its int result.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "LoadKeyboardLayout")]
		public extern static int LoadKeyboardLayout(string pwszKLID,int Flags);

        /// <summary>
        /// Base styling shared by the overloads: 8-point Tahoma, tinted filter and alternating
        /// rows, Office2007 style, right-to-left layout and a pipe-separated record-navigator text.
        /// This overload takes the header line count from the caller and leaves FilterMode and
        /// TotalRow as the grid already had them.
        /// </summary>
        public static void GridSetting(GridEX jg,int headerLines)
        {
            jg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            jg.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = headerLines;
            jg.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            jg.HeaderFormatStyle.BackColor = System.Drawing.Color.LightSalmon;
            jg.RightToLeft = RightToLeft.Yes;
            jg.RecordNavigatorText = "تعداد|از";
        }
        /// <summary>
        /// Same styling with one header line and a DarkSalmon header; filterRow true shows the
        /// automatic filter row and false removes it.
        /// </summary>
        public static void GridSetting(GridEX jg, Boolean filterRow)
        {
            jg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            jg.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = 1;
            jg.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            jg.HeaderFormatStyle.BackColor = System.Drawing.Color.DarkSalmon;
            jg.RightToLeft = RightToLeft.Yes;
            jg.RecordNavigatorText = "تعداد|از";
            if (filterRow)
                jg.FilterMode = FilterMode.Automatic;
            else
                jg.FilterMode = FilterMode.None;
        }
        /// <summary>
        /// Adds total-row control to the filter-row overload: totalRow maps straight to
        /// InheritableBoolean.True or False on the root table.
        /// </summary>
        public static void GridSetting(GridEX jg, Boolean filterRow, Boolean totalRow)
        {
            jg.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            jg.FilterRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            jg.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            jg.AlternatingColors = true;
            jg.RootTable.HeaderLines = 1;
            jg.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            jg.HeaderFormatStyle.BackColor = System.Drawing.Color.DarkSalmon;
            jg.RightToLeft = RightToLeft.Yes;
            jg.RecordNavigatorText = "تعداد|از";
            if (filterRow)
                jg.FilterMode = FilterMode.Automatic;
            else
                jg.FilterMode = FilterMode.None;
            if (totalRow)
                jg.RootTable.TotalRow = InheritableBoolean.True;
            else
                jg.RootTable.TotalRow = InheritableBoolean.False;
        }
        /// <summary>
        /// Each call appends one more format condition to the root table and replaces nothing, so
        /// two calls for the same column leave two conditions. Rows where the column compares to
        /// gcValue under co get a GreenYellow background, e.g. column Status, Equal, 1.
        /// </summary>
        public static void GridFormatConditionSetting(GridEX jg, GridEXColumn gcName, Object gcValue, Janus.Windows.GridEX.ConditionOperator co)
        {
            GridEXFormatCondition gef = new GridEXFormatCondition();
            gef.Column = gcName;
            gef.ConditionOperator = co;
            gef.Value1 = gcValue;
            gef.FormatStyle.BackColor = System.Drawing.Color.GreenYellow;
            jg.RootTable.FormatConditions.Add(gef);
        }
        /// <summary>
        /// As above, with the background colour supplied by the caller.
        /// </summary>
        public static void GridFormatConditionSetting(GridEX jg, GridEXColumn gcName, Object gcValue, Janus.Windows.GridEX.ConditionOperator co, System.Drawing.Color color)
        {
            GridEXFormatCondition gef = new GridEXFormatCondition();
            gef.Column = gcName;
            gef.ConditionOperator = co;
            gef.Value1 = gcValue;
            gef.FormatStyle.BackColor = color;
            jg.RootTable.FormatConditions.Add(gef);
        }
        #region prepare CR report
        /// <summary>
        /// Joins one Like term per root column whose filter-row cell has text, with And between
        /// terms and wildcards on both sides. The grid's DataSource must be a BindingSource, whose
        /// DataMember is used as the table name. Cell i is paired with root column i. Example: text
        /// ab under column Name with member Person gives {Person.Name} Like '*ab*'. If no cell has
        /// text, the result is empty.
        /// </summary>
        public string SetCRReportFilterByJanusGrid(GridEX jg)
        {
            string strCreportFilter = "";
            int i = -1;

            for (i = 0; i <= jg.RootTable.Columns.Count - 1; i++)
            {
                if (jg.FilterRow.Cells[i].Text != "")
                {
                    if (strCreportFilter != "")
                    {
                        strCreportFilter = strCreportFilter + " And ";
                    }
                    strCreportFilter = strCreportFilter + "{" + ((BindingSource)jg.DataSource).DataMember + ".";
                    strCreportFilter = strCreportFilter + jg.FilterRow.Cells[i].Column.DataMember + "}";
                    // Single quotes in the typed text are doubled so the literal stays closed,
                    // e.g. O'Hara becomes '*O''Hara*'.
                    strCreportFilter = strCreportFilter + " Like '*" + jg.FilterRow.Cells[i].Text.Replace("'", "''") + "*'";
                }
            }
            return strCreportFilter;
        }
        /// <summary>
        /// Builds a selection formula from a filter editor, with dt as the table name in each
        /// {dt.field}. The root condition's own term comes first, then one term per first-level
        /// child condition. Deeper nested conditions are not visited. Each child's term is joined
        /// to the text before it by that child's LogicalOperator, " And " or " Or ". A null
        /// FilterCondition returns "".
        /// </summary>
        public string SetCRReportFilterByJanusFilterEdit(Janus.Windows.FilterEditor.FilterEditor fe, string dt)
        {
            string strCreportFilter = "";
            int i = 0;
            if (fe.FilterCondition != null)
            {
                // The root condition adds its own term only when it holds a value; otherwise the
                // first kept child term starts the text with no operator before it.
                if (fe.FilterCondition.Value1 != null)
                {
                    strCreportFilter = strCreportFilter + GetCROperation(dt, fe.FilterCondition.Field.Key.ToString(), fe.FilterCondition.ConditionOperator.ToString(), fe.FilterCondition.Value1, fe.FilterCondition.Field.DataTypeCode.ToString());
                }
                for (i = 0; i <= fe.FilterCondition.Conditions.Count - 1; i++)
                {

                    // Children with an empty field key are skipped entirely, together with their
                    // logical operator.
                    if (fe.FilterCondition.Conditions[i].Field.Key != "")
                    {
                        if (strCreportFilter != "")
                        {
                            strCreportFilter = strCreportFilter + " " + fe.FilterCondition.Conditions[i].LogicalOperator + " ";
                        }
                        strCreportFilter = strCreportFilter + GetCROperation(dt, fe.FilterCondition.Conditions[i].Field.Key.ToString(), fe.FilterCondition.Conditions[i].ConditionOperator.ToString(), fe.FilterCondition.Conditions[i].Value1, fe.FilterCondition.Conditions[i].Field.DataTypeCode.ToString());
                    }

                }
            }
            return strCreportFilter;
        }
        /// <summary>
        /// Turns one condition into formula text. The operator name is the enum's ToString; names
        /// not listed below return "". For fType "String" the value is quoted. Example: Equal on
        /// T.Code gives {T.Code} = 'A1' for a string, {T.Code} = 5.5 for a number and
        /// {T.Code} = DateTime(2024,1,15,0,0,0) for a date.
        /// </summary>
        private string GetCROperation(string dtTable, string fName, string feOperation, Object fValue, string fType)
        {
            string strop = "";
            // Quoted text doubles its single quotes; other values are written as formula literals.
            string fText = Convert.ToString(fValue).Replace("'", "''");
            // Numbers are formatted with the invariant culture, so a decimal is always written 5.5
            // and never 5,5, whatever the machine's regional settings. Dates follow the fixed
            // DateTime(y,M,d,H,m,s) pattern.
            string fLiteral = fValue is DateTime ? ((DateTime)fValue).ToString("'DateTime('yyyy,M,d,H,m,s')'", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(fValue, System.Globalization.CultureInfo.InvariantCulture);
            switch (feOperation)
            {
                case "BeginsWith":
                    // The prefix length is the value's text length; for "ab" this gives
                    // Left({T.F},2) = 'ab'. This case calls fValue.ToString(), so a null value
                    // throws here. The other cases concatenate null as empty text.
                    strop = "Left({" + dtTable + "." + fName + "}," + fValue.ToString().Length + ") = '" + fText + "'";
                    break;
                case "Contains":
                    // Contains wraps the escaped text in * wildcards, e.g. {T.F} Like '*ab*'.
                    // fType is not consulted here or for BeginsWith.
                    strop = "{" + dtTable + "." + fName + "} Like '*" + fText + "*'";
                    break;
                case "Equal":
                    // Non-string values are inserted unquoted, as formula literals.
                    if (fType == "String")
                        strop = "{" + dtTable + "." + fName + "} = '" + fText + "'";
                    else
                        strop = "{" + dtTable + "." + fName + "} = " + fLiteral;
                    break;
                case "GreaterThan":
                    if (fType == "String")
                        strop = "{" + dtTable + "." + fName + "} >'" + fText + "'";
                    else
                        strop = "{" + dtTable + "." + fName + "} >" + fLiteral;
                    break;
                case "GreaterThanOrEqualTo":
                    if (fType == "String")
                        strop = "{" + dtTable + "." + fName + "} >= '" + fText + "'";
                    else
                        strop = "{" + dtTable + "." + fName + "} >=" + fLiteral;
                    break;
                case "LessThan":
                    if (fType == "String")
                        strop = "{" + dtTable + "." + fName + "} < '" + fText + "'";
                    else
                        strop = "{" + dtTable + "." + fName + "} <" + fLiteral;
                    break;
                case "LessThanOrEqualTo":
                    if (fType == "String")
                        strop = "{" + dtTable + "." + fName + "} <= '" + fText + "'";
                    else
                        strop = "{" + dtTable + "." + fName + "} <=" + fLiteral;
                    break;
            }
            return strop;
        }
        #endregion prepare CR report
        /// <summary>
        /// Activates the layout named by the identifier string with flags 1; nothing checks whether
        /// the layout loaded.
        /// </summary>
        public static void SwitchKeyboardToFarsi()
        {
            LoadKeyboardLayout("00000429", 1);
        }

        /// <summary>
        /// Same call with a different layout identifier.
        /// </summary>
        public static void SwitchKeyboardToEnglish()
        {
            LoadKeyboardLayout("00000409", 1);
        }

        /// <summary>
        /// Looks up the saved record for NameSpace.FormName in the current program language and
        /// returns quietly when there is none. The form's text and size are then applied. Its
        /// direction changes only when the stored value trims to exactly LTR or RTL.
        /// </summary>
        public static void SetControlsProperties(Form frm, String NameSpace)
        {
            FormsPropertiesModel _FormsPropertiesModel = new FormsPropertiesBLL().SelectByName_LanguageID(NameSpace + "." + frm.Name, GlobalValue.ProgramCurrentLanguage.LanguageID);
            if (_FormsPropertiesModel == null) return;
            frm.Text = _FormsPropertiesModel.Text;
            frm.Width = _FormsPropertiesModel.Width;
            frm.Height = _FormsPropertiesModel.Height;
            if (_FormsPropertiesModel.LanguageDirection.Trim() == "LTR")
                frm.RightToLeft = RightToLeft.No;
            else if (_FormsPropertiesModel.LanguageDirection.Trim() == "RTL")
                frm.RightToLeft = RightToLeft.Yes;

            // Saved control rows for this form; each row is matched to a control by Name.
            List<FormControlsPropertiesModel> lstFormControlsProperties = new List<FormControlsPropertiesModel>();
            List<FormGridPropertiesModel> lstFormGridProperties = new List<FormGridPropertiesModel>();
            lstFormControlsProperties = new FormControlsPropertiesBLL().SelectByFormsPropertiesID(_FormsPropertiesModel.FormsPropertiesID);
            List<Control> lstControls = new List<Control>();
            // Collects the top-level controls plus the direct children of group boxes. Controls
            // inside panels, tab pages or nested group boxes are not reached and keep their
            // layout.
            foreach (Control obj in frm.Controls)
            {
                lstControls.Add(obj);
                if (obj is GroupBox)
                    foreach (Control obj2 in obj.Controls)
                    {
                        lstControls.Add(obj2);
                    }
            }

            // For each saved row, only the first control in the collected list with that Name is
            // updated, because of the break below.
            foreach (FormControlsPropertiesModel item2 in lstFormControlsProperties)
            {
                foreach (Control obj in lstControls)
                {
                    if (item2.ControlName == obj.Name)
                    {
                        if (obj is GridEX)
                        {
                            // Column captions are looked up by key using the saved ColumnName,
                            // which the save step takes from the column's Key.
                            lstFormGridProperties = new FormGridPropertiesBLL().SelectByFormControlsPropertiesID(item2.FormControlsPropertiesID);
                            foreach (FormGridPropertiesModel FGP in lstFormGridProperties)
                            {
                                ((GridEX)obj).RootTable.Columns[FGP.ColumnName].Caption = FGP.ColumnText;
                            }
                        }
                        // Tool-strip items are not in the control list, so their text comes from
                        // other rows of this form whose ControlName equals an item name. For each
                        // such row, only the first matching item is changed.
                        if (obj is ToolStrip)
                        {
                            foreach (FormControlsPropertiesModel item3 in lstFormControlsProperties)
                            {
                                foreach (ToolStripItem item4 in ((ToolStrip)obj).Items)
                                {
                                    if (item3.ControlName == item4.Name)
                                    {
                                        item4.Text = item3.Text;
                                        break;
                                    }
                                }
                            }
                        }

                        // A blank saved text keeps the control's current text, while position and
                        // size are always overwritten with the stored values.
                        if (item2.Text.Trim() != "") obj.Text = item2.Text;
                        obj.Top = item2.LocationTop;
                        obj.Left = item2.LocationLeft;
                        obj.Width = item2.Width;
                        obj.Height = item2.Height;

                        // Anchors are mirrored only when they are exactly Top|Right or Top|Left;
                        // e.g. Top|Left|Right or Bottom anchors stay as they are. Tool strips keep
                        // their anchor.
                        if (_FormsPropertiesModel.LanguageDirection.Trim() == "LTR")
                        {
                            obj.RightToLeft = RightToLeft.No;
                            if (!(obj is ToolStrip))
                                if (obj.Anchor == (AnchorStyles.Top | AnchorStyles.Right))
                                    obj.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        }
                        else if (_FormsPropertiesModel.LanguageDirection.Trim() == "RTL")
                        {
                            obj.RightToLeft = RightToLeft.Yes;
                            if (!(obj is ToolStrip))
                                if (obj.Anchor == (AnchorStyles.Top | AnchorStyles.Left))
                                    obj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                        }

                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Snapshots the form under language ID 1: its full name NameSpace.FormName, its text and
        /// size, then one row per collected control. Every row, including tool-strip items and grid
        /// columns, is also tagged with language ID 1, independent of the current program language.
        /// </summary>
        public static void SaveFormControlsProperties(Form frm, String NameSpace)
        {
            FormsPropertiesModel _FormsPropertiesModel = new FormsPropertiesModel();
            _FormsPropertiesModel.FormName = NameSpace + "." + frm.Name;
            _FormsPropertiesModel.Height = frm.Height;
            _FormsPropertiesModel.LanguageID = 1;
            _FormsPropertiesModel.Text = frm.Text;
            _FormsPropertiesModel.Width = frm.Width;

            List<Control> lstControls = new List<Control>();
            // Group-box children are added before the group box itself, but the reach matches the
            // load path: top level plus one group-box level.
            foreach (Control obj in frm.Controls)
            {
                if (obj is GroupBox)
                    foreach (Control obj2 in obj.Controls)
                        lstControls.Add(obj2);
                lstControls.Add(obj);
            }

            foreach (Control obj in lstControls)
            {
                FormControlsPropertiesModel _FormControlsPropertiesModel = new FormControlsPropertiesModel();
                _FormControlsPropertiesModel.Text = obj.Text;
                _FormControlsPropertiesModel.LocationTop = obj.Top;
                _FormControlsPropertiesModel.LocationLeft = obj.Left;
                _FormControlsPropertiesModel.Width = obj.Width;
                _FormControlsPropertiesModel.Height = obj.Height;
                _FormControlsPropertiesModel.ControlName = obj.Name;
                _FormControlsPropertiesModel.LanguageID = 1;
                // Only visible GridEX columns are stored, by Key with their Caption, so hidden
                // columns keep their captions when the form is reloaded.
                if (obj is GridEX)
                {
                    for (int i = 0; i < ((GridEX)obj).RootTable.Columns.Count; i++)
                    {
                        if (!((GridEX)obj).RootTable.Columns[i].Visible) continue;
                        FormGridPropertiesModel _FormGridPropertiesModel = new FormGridPropertiesModel();
                        _FormGridPropertiesModel.ColumnText = ((GridEX)obj).RootTable.Columns[i].Caption;
                        _FormGridPropertiesModel.ColumnName = ((GridEX)obj).RootTable.Columns[i].Key;
                        _FormGridPropertiesModel.LanguageID = 1;

                        _FormControlsPropertiesModel.lstFormGridProperties.Add(_FormGridPropertiesModel);
                    }
                    _FormControlsPropertiesModel.ControlType = "GridEX";
                }
                if (obj is ToolStrip)
                {
                    // Each tool-strip item becomes its own row in the form's list, ahead of the
                    // tool strip's own row. It carries only name, text, type and language; its
                    // position and size are not set.
                    foreach (ToolStripItem item2 in ((ToolStrip)obj).Items)
                    {
                        FormControlsPropertiesModel _FormControlsPropertiesModel2 = new FormControlsPropertiesModel();
                        _FormControlsPropertiesModel2.ControlName = item2.Name;
                        _FormControlsPropertiesModel2.Text = item2.Text;
                        _FormControlsPropertiesModel2.LanguageID = 1;
                        _FormControlsPropertiesModel2.ControlType = "toolStripButton";
                        _FormsPropertiesModel.lstFormControlsProperties.Add(_FormControlsPropertiesModel2);
                    }

                    _FormControlsPropertiesModel.ControlType = "ToolStrip";
                }
                string[] stringSeparators = new string[] { "." };
                // The control type is the last segment of the runtime type name, e.g.
                // System.Windows.Forms.TextBox gives TextBox.
                string[] arrLine = obj.GetType().ToString().Split(stringSeparators, StringSplitOptions.None);
                _FormControlsPropertiesModel.ControlType = arrLine[(arrLine.Length) - 1];
                // A DataGridView, including any subclass, is stored as DataGridView together with
                // its visible columns' Name and HeaderText.
                if (obj is DataGridView)
                {
                    _FormControlsPropertiesModel.ControlType = "DataGridView";
                    for (int i = 0; i < ((DataGridView)obj).ColumnCount; i++)
                    {
                        if (!((DataGridView)obj).Columns[i].Visible) continue;
                        FormGridPropertiesModel _FormGridPropertiesModel = new FormGridPropertiesModel();
                        _FormGridPropertiesModel.ColumnText = ((DataGridView)obj).Columns[i].HeaderText;
                        _FormGridPropertiesModel.ColumnName = ((DataGridView)obj).Columns[i].Name;
                        _FormGridPropertiesModel.LanguageID = 1;
                        _FormControlsPropertiesModel.lstFormGridProperties.Add(_FormGridPropertiesModel);
                    }
                }
                _FormsPropertiesModel.lstFormControlsProperties.Add(_FormControlsPropertiesModel);
            }
            // Save errors are shown in a message box with the exception text appended and are not
            // rethrown, so the method returns normally either way.
            try
            {
                new FormsPropertiesBLL().Insert_Update(_FormsPropertiesModel);
            }
            catch (Exception ex)
            {
                FMessageBox.Show("خطا در زمان ثبت اطلاعات" + ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
