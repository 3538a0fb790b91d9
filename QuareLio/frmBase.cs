/*
 * Provides a common base form that gives derived forms a shared appearance, Enter-key navigation
 * and two protected helpers. The constructor builds the window in InitializeComponent, which also
 * hooks KeyPress, and KeyPreview lets the form see key presses before its child controls.
 * GetReportParameter gathers company details and the current date for reports. CreateXLSFile
 * exports a Janus grid to an Excel file chosen by the user and then opens it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;

namespace QuareLio
{
    public class frmBase : Form
    {
        private IContainer components = null;

        public frmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires for key presses aimed at any child control because KeyPreview is on; Enter moves
        /// focus to the next control in tab order, and other keys pass through unchanged.
        /// </summary>
        private void frmBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                ProcessTabKey(true);
        }

        /// <summary>
        /// Builds six name/value pairs in a fixed order, each a new DORSANEXParameter, reading
        /// GlobalValue and the current date at call time, so later changes to GlobalValue show up
        /// on the next call.
        /// </summary>
        protected List<DORSANEXParameter> GetReportParameter()
        {
            List<DORSANEXParameter> lstParameter = new List<DORSANEXParameter>();
            DORSANEXParameter parameter = new DORSANEXParameter();
            parameter.ParameterName = "نام شرکت";
            parameter.ParameterValue = GlobalValue.CompanyNameFarsi;
            lstParameter.Add(parameter);

            parameter = new DORSANEXParameter();
            parameter.ParameterName = "تلفن";
            parameter.ParameterValue = GlobalValue.TelNumber;
            lstParameter.Add(parameter);

            parameter = new DORSANEXParameter();
            parameter.ParameterName = "فکس";
            parameter.ParameterValue = GlobalValue.FaxNumber;
            lstParameter.Add(parameter);

            parameter = new DORSANEXParameter();
            parameter.ParameterName = "آدرس";
            parameter.ParameterValue = GlobalValue.AdressFarsi;
            lstParameter.Add(parameter);

            parameter = new DORSANEXParameter();
            parameter.ParameterName = "تاریخ گزارش";
            parameter.ParameterValue = Commponet.MRM.CFormTools.GetCurrentDate();
            lstParameter.Add(parameter);

            parameter = new DORSANEXParameter();
            parameter.ParameterName = "نام مدیر";
            parameter.ParameterValue = GlobalValue.ManagerNameFarsi;
            lstParameter.Add(parameter);

            return lstParameter;
        }

        protected void CreateXLSFile(string XLSFileName, GridEX gridEX, ExportMode exportMode)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.Filter = "Excel files (*.xls)|*.xls";
                sf.InitialDirectory = Application.StartupPath + "\\Excels";
                sf.FileName = XLSFileName;
                sf.FilterIndex = 2;
                sf.RestoreDirectory = true;
                DialogResult result = sf.ShowDialog();
                // Cancelling returns at once, with no file written and no message shown.
                if (result == DialogResult.Cancel)
                    return;
                // A file already at the chosen path is removed before the export writes a new one.
                if (System.IO.File.Exists(sf.FileName))
                    System.IO.File.Delete(sf.FileName);
                GridEXExporter excelExporter = new GridEXExporter();
                excelExporter.GridEX = gridEX;
                excelExporter.ExportMode = exportMode;
                // The grid is written into the stream opened on the path the user chose, and the
                // stream is closed before the file is opened.
                using (System.IO.Stream stream = sf.OpenFile())
                    excelExporter.Export(stream);
                // The saved file is launched as a process only after the export stream has been
                // closed.
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = sf.FileName;
                proc.Start();
            }
            catch (Exception ex)
            {
                // Any failure in the dialog, delete, export or launch ends here: the user sees the
                // exception text and the method returns normally without rethrowing.
                MessageBox.Show("خطا در ایجاد فایل اکسل\r\n" + ex.Message, "خطا",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region Constructor
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed-size, right-to-left, centred window that is hidden from the taskbar, and
        /// wires frmBase_KeyPress to the form's KeyPress event.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            ClientSize = new System.Drawing.Size(617, 443);
            Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(178)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            MaximizeBox = false;
            Name = "frmBase";
            Padding = new System.Windows.Forms.Padding(5);
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            KeyPress += new KeyPressEventHandler(frmBase_KeyPress);
            ResumeLayout(false);
        }

        #endregion
    }
}
