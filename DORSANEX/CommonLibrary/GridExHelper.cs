/*
 * Sets up the look and filter behaviour of Janus GridEX grids, adds highlight conditions, turns a
 * grid's filter row or a filter editor's conditions into report selection-formula text, and
 * switches the keyboard layout through User32. Nothing is kept between calls: the static grid
 * methods change only the grid given. The two formula builders are instance methods, and the
 * filter-editor builder sends each condition through GetCROperation and joins the results.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.Odbc;
using Janus.Data;

namespace DORSANEX.CommonLibrary
{
    public class GridExHelper
    {

        //GridEX
        [DllImport("User32.dll", EntryPoint = "LoadKeyboardLayout")]
        public extern static int LoadKeyboardLayout(string pwszKLID, int Flags);

        /// <summary>
        /// Base styling: 8-point Tahoma, tinted filter and alternating rows, Office2007 style,
        /// right-to-left layout, a LightSalmon header and a pipe-separated navigator text. The
        /// header line count comes from the caller.
        /// </summary>
        public static void GridSetting(GridEX jg, int headerLines)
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
        /// This overload uses a 10-point font, a DarkSalmon header and one header line. filterRow
        /// switches the automatic filter row on or off.
        /// </summary>
        public static void GridSetting(GridEX jg, Boolean filterRow)
        {
            jg.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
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
        /// Uses 8-point Tahoma, leaves RecordNavigatorText as it was, and sets the root table's
        /// total row from totalRow.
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
        /// Each call adds another condition to the root table and keeps the existing ones. Rows
        /// matching co against gcValue get a GreenYellow background.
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
        /// Same, with the caller's colour as background.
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
        /// Builds one term per root column whose filter-row cell has text, joined by And. It needs
        /// a BindingSource DataSource, whose DataMember names the table. Example: cell text 7 under
        /// column Code with member Items gives {Items.Code} Like '*7*'. With no text in any cell,
        /// the result is empty.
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
                    // Doubling single quotes keeps the user's text inside the quoted pattern.
                    strCreportFilter = strCreportFilter + " Like '*" + jg.FilterRow.Cells[i].Text.Replace("'", "''") + "*'";
                }
            }
            return strCreportFilter;
        }
        /// <summary>
        /// The root's own term comes first, then first-level child conditions with a non-empty
        /// field key, each child joined by its own LogicalOperator ("And" or "Or"). A null
        /// FilterCondition returns "".
        /// </summary>
        public string SetCRReportFilterByJanusFilterEdit(Janus.Windows.FilterEditor.FilterEditor fe, string dt)
        {
            string strCreportFilter = "";
            int i = 0;
            if (fe.FilterCondition != null)
            {
                // The root adds a term only when Value1 is set; otherwise the first kept child
                // starts the text with no operator in front.
                if (fe.FilterCondition.Value1 != null)
                {
                    strCreportFilter = strCreportFilter + GetCROperation(dt, fe.FilterCondition.Field.Key.ToString(), fe.FilterCondition.ConditionOperator.ToString(), fe.FilterCondition.Value1, fe.FilterCondition.Field.DataTypeCode.ToString());
                }
                for (i = 0; i <= fe.FilterCondition.Conditions.Count - 1; i++)
                {

                    // Children with an empty field key add neither a term nor an operator.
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
        /// String values are quoted and others are inserted as formula literals. Unlisted
        /// operator names return "".
        /// </summary>
        private string GetCROperation(string dtTable, string fName, string feOperation, Object fValue, string fType)
        {
            string strop = "";
            // Quoted text doubles its single quotes; other values are written as formula literals.
            string fText = Convert.ToString(fValue).Replace("'", "''");
            // The invariant culture keeps a period as the decimal point, so 5.5 never becomes 5,5.
            // Dates follow the fixed DateTime(y,M,d,H,m,s) pattern.
            string fLiteral = fValue is DateTime ? ((DateTime)fValue).ToString("'DateTime('yyyy,M,d,H,m,s')'", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(fValue, System.Globalization.CultureInfo.InvariantCulture);
            switch (feOperation)
            {
                case "BeginsWith":
                    // The Left length is the value's text length, e.g. Left({T.F},3) = 'abc' for
                    // abc. A null value throws here because ToString is called on it.
                    strop = "Left({" + dtTable + "." + fName + "}," + fValue.ToString().Length + ") = '" + fText + "'";
                    break;
                case "Contains":
                    // Wildcards go on both sides; fType is not used for Contains or BeginsWith.
                    strop = "{" + dtTable + "." + fName + "} Like '*" + fText + "*'";
                    break;
                case "Equal":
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
        /// Loads the layout named by the identifier string with flags 1; the result is not checked.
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
    }




}
