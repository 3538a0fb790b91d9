/*
 * Builds a snapshot of a form: its key, title and size, plus one record per control with its text,
 * position and size, and its grid columns or tool strip items where present. Controls are gathered
 * first, then each is converted and given a type. The finished model goes to
 * FormsPropertiesBLL.Insert_Update in one call. Every record is written under language ID 1.
 */
namespace DORSANEX.CommonLibraryDAL
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DORSANEX.CommonLibraryBLL;
    using DORSANEX.CommonLibraryModel;
    using Janus.Windows.GridEX;

    public sealed class FormLanguageSettingsDAL
    {
        private FormLanguageSettingsDAL()
        {
        }
        public static void SaveFormControlsProperties(string NameSpace, Form FormM)
        {
            FormsPropertiesModel FormPropertiesM = new FormsPropertiesModel();
            // Key example: namespace "DORSANEX.CommonLibrary" and form "FormMessageBoxWithGrid"
            // give "DORSANEX.CommonLibrary.FormMessageBoxWithGrid".
            FormPropertiesM.FormName = NameSpace + "." + FormM.Name;
            FormPropertiesM.Height = FormM.Height;
            FormPropertiesM.LanguageID = 1;
            FormPropertiesM.Text = FormM.Text;
            FormPropertiesM.Width = FormM.Width;
            List<Control> lstControls = new List<Control>();
            // Only top-level controls and the direct children of a GroupBox are collected, and
            // each GroupBox's children go in ahead of the box itself. Controls inside a Panel, a
            // nested GroupBox or any other container are not visited.
            foreach (Control c1 in FormM.Controls)
            {
                if (c1 is GroupBox)
                {
                    foreach (Control cgroup in c1.Controls)
                    {
                        lstControls.Add(cgroup);
                    }
                }
                lstControls.Add(c1);
            }
            foreach (Control c1 in lstControls)
            {
                FormControlsPropertiesModel fcPropertie = new FormControlsPropertiesModel();
                fcPropertie.Text = c1.Text;
                fcPropertie.LocationTop = c1.Top;
                fcPropertie.LocationLeft = c1.Left;
                fcPropertie.Width = c1.Width;
                fcPropertie.Height = c1.Height;
                fcPropertie.ControlName = c1.Name;
                fcPropertie.LanguageID = 1;

                if (c1 is GridEX)
                {
                    for (int j = 0; j < ((GridEX)c1).RootTable.Columns.Count; j++)
                    {
                        // Hidden columns are skipped. The column's Key, not the caption, is
                        // stored as its name.
                        if (((GridEX)c1).RootTable.Columns[j].Visible)
                        {
                            FormGridPropertiesModel fgPropertie = new FormGridPropertiesModel();
                            fgPropertie.ColumnText = ((GridEX)c1).RootTable.Columns[j].Caption;
                            fgPropertie.ColumnName = ((GridEX)c1).RootTable.Columns[j].Key;
                            fgPropertie.LanguageID = 1;
                            fcPropertie.lstFormGridProperties.Add(fgPropertie);
                        }
                    }
                    fcPropertie.ControlType = "GridEX";
                }

                // Each tool strip item becomes its own record on the form's list, not on the
                // strip's record. No position or size is set for it, and its type is always
                // "toolStripButton". Only the strip's top-level Items are read.
                if (c1 is System.Windows.Forms.ToolStrip)
                {
                    foreach (ToolStripItem tsi in ((System.Windows.Forms.ToolStrip)c1).Items)
                    {
                        FormControlsPropertiesModel ControlsPropertieM = new FormControlsPropertiesModel();
                        ControlsPropertieM.ControlName = tsi.Name;
                        ControlsPropertieM.Text = tsi.Text;
                        ControlsPropertieM.LanguageID = 1;
                        ControlsPropertieM.ControlType = "toolStripButton";
                        FormPropertiesM.lstFormControlsProperties.Add(ControlsPropertieM);
                    }
                    fcPropertie.ControlType = "ToolStrip";
                }

                // The type is the last dotted part of the full type name:
                // System.Windows.Forms.TextBox gives "TextBox" and Janus.Windows.GridEX.GridEX
                // gives "GridEX". This overwrites the values set above, so only a DataGridView,
                // including a subclass, ends up with a forced name.
                string[] typeNameParts = c1.GetType().ToString().Split('.');
                fcPropertie.ControlType = typeNameParts[typeNameParts.Length - 1];

                if (c1 is System.Windows.Forms.DataGridView)
                {
                    fcPropertie.ControlType = "DataGridView";
                    // Same rule as the GridEX columns: hidden columns are skipped, and the
                    // column's Name, not its header text, becomes the stored name.
                    for (int j = 0; j < ((System.Windows.Forms.DataGridView)c1).ColumnCount; j++)
                    {
                        if (!((System.Windows.Forms.DataGridView)c1).Columns[j].Visible)
                        {
                            continue;
                        }
                        FormGridPropertiesModel fgPropertie = new FormGridPropertiesModel();
                        fgPropertie.ColumnText = ((System.Windows.Forms.DataGridView)c1).Columns[j].HeaderText;
                        fgPropertie.ColumnName = ((System.Windows.Forms.DataGridView)c1).Columns[j].Name;
                        fgPropertie.LanguageID = 1;
                        fcPropertie.lstFormGridProperties.Add(fgPropertie);
                    }
                }
                FormPropertiesM.lstFormControlsProperties.Add(fcPropertie);
            }
            try
            {
                // The form, its controls and their grid columns are saved together. The catch
                // rethrows, so any failure reaches the caller unchanged.
                new FormsPropertiesBLL().Insert_Update(FormPropertiesM);
            }
            catch (Exception) { throw; }
        }
    }
}
