namespace DORSANEX.CommonLibraryDAL
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DORSANEX.CommonLibraryBLL;
    using DORSANEX.CommonLibraryModel;
    using Janus.Windows.GridEX;

    /// <summary>
    /// Static helper with a private constructor, so it is never instantiated.
    /// </summary>
    public sealed class FormLanguageSettingsDAL
    {
        private FormLanguageSettingsDAL()
        {
        }
        /// <summary>
        /// Snapshots a form's caption and size and its controls' text, position and size, plus
        /// ToolStrip items and grid column headers. Everything is stored under language 1 and saved
        /// through one Insert_Update call.
        /// </summary>
        public static void SaveFormControlsProperties(string NameSpace, Form FormM)
        {
            FormsPropertiesModel FormM1 = new FormsPropertiesModel();
            // Key example: namespace "DORSANEX.CommonLibrary" and form "FormMessageBoxWithGrid"
            // give "DORSANEX.CommonLibrary.FormMessageBoxWithGrid".
            FormM1.FormName = NameSpace + "." + FormM.Name;
            FormM1.Height = FormM.Height;
            FormM1.LanguageID = 1;
            FormM1.Text = FormM.Text;
            FormM1.Width = FormM.Width;
            List<Control> ccc = new List<Control>();
            foreach (Object col1 in FormM.Controls)
            {
                Control c1 = (Control)col1;
                // Only one level is expanded. Controls of a GroupBox are listed before the box
                // itself, and other containers such as panels contribute only themselves.
                if (c1 is GroupBox)
                {
                    foreach (Control cgroup in c1.Controls)
                    {
                        ccc.Add(cgroup);
                    }
                }
                ccc.Add(c1);
            }
            foreach (Control c1 in ccc)
            {
                Control ctemp = c1;
                FormControlsPropertiesModel fcPropertie = new FormControlsPropertiesModel();
                fcPropertie.Text = ctemp.Text;
                fcPropertie.LocationTop = ctemp.Top;
                fcPropertie.LocationLeft = ctemp.Left;
                fcPropertie.Width = ctemp.Width;
                fcPropertie.Height = ctemp.Height;
                fcPropertie.ControlName = ctemp.Name;
                fcPropertie.LanguageID = 1;

                if (ctemp is GridEX)
                {
                    for (int j = 0; j < ((GridEX)ctemp).RootTable.Columns.Count; j++)
                    {
                        // Hidden columns are skipped. The column's Key, not the caption, is
                        // stored as its name.
                        if (((GridEX)ctemp).RootTable.Columns[j].Visible)
                        {
                            FormGridPropertiesModel fgPropertie = new FormGridPropertiesModel();
                            fgPropertie.ColumnText = ((GridEX)ctemp).RootTable.Columns[j].Caption;
                            fgPropertie.ColumnName = ((GridEX)ctemp).RootTable.Columns[j].Key;
                            fgPropertie.LanguageID = 1;
                            fcPropertie.lstFormGridProperties.Add(fgPropertie);
                        }
                    }
                    fcPropertie.ControlType = "GridEX";
                }

                if (ctemp is System.Windows.Forms.ToolStrip)
                {
                    foreach (ToolStripItem tsi in ((System.Windows.Forms.ToolStrip)ctemp).Items)
                    {
                        FormControlsPropertiesModel ControlsPropertieM = new FormControlsPropertiesModel();
                        ControlsPropertieM.ControlName = tsi.Name;
                        ControlsPropertieM.Text = tsi.Text;
                        ControlsPropertieM.LanguageID = 1;
                        ControlsPropertieM.ControlType = "toolStripButton";
                        // Items go straight into the form's list, so they appear before the
                        // strip's own entry and carry no position or size.
                        FormM1.lstFormControlsProperties.Add(ControlsPropertieM);
                    }
                    fcPropertie.ControlType = "ToolStrip";
                }

                // Keeps only the last segment of the full type name, e.g.
                // "Janus.Windows.GridEX.GridEX" gives "GridEX".
                string[] temp1 = ctemp.GetType().ToString().Split('.');
                fcPropertie.ControlType = temp1[temp1.Length - 1];

                if (ctemp is System.Windows.Forms.DataGridView)
                {
                    fcPropertie.ControlType = "DataGridView";
                    for (int j = 0; j < ((System.Windows.Forms.DataGridView)ctemp).ColumnCount; j++)
                    {
                        if (!((System.Windows.Forms.DataGridView)ctemp).Columns[j].Visible)
                        {
                            continue;
                        }
                        FormGridPropertiesModel fgPropertie = new FormGridPropertiesModel();
                        fgPropertie.ColumnText = ((System.Windows.Forms.DataGridView)ctemp).Columns[j].HeaderText;
                        fgPropertie.ColumnName = ((System.Windows.Forms.DataGridView)ctemp).Columns[j].Name;
                        fgPropertie.LanguageID = 1;
                        fcPropertie.lstFormGridProperties.Add(fgPropertie);
                    }
                }
                FormM1.lstFormControlsProperties.Add(fcPropertie);
            }
            try
            {
                new FormsPropertiesBLL().Insert_Update(FormM1);
            }
            catch (Exception) { throw; }
        }
    }
}
