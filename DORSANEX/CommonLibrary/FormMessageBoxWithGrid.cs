/*
 * Shows a message with an icon and a read-only grid of rows the caller supplies. The constructor
 * builds the controls, picks the icon from the project resources, then binds the data and sets the
 * column captions based on the column count. The Excel button saves the grid through a save dialog
 * to an .xls file, opens that file, and then closes the form with OK, just as the OK button does.
 */
namespace DORSANEX.CommonLibrary
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.Export;
    using DORSANEX.CommonLibrary.Properties;

    internal class FormMessageBoxWithGrid : Form
    {
        private Button btnExcel;
        private Button btnOk;
        private ContextMenuStrip contextMenuStrip1;
        private System.ComponentModel.IContainer components = null;
        private MessageBoxDefaultButton m_DefaultButton;
        private MessageBoxIcon m_Icon;

        private PictureBox picBox;
        private TextBox txtShowText;
        private GridEX grdExcel;

        /// <summary>
        /// InitializeComponent has to run first because SetPicBox and SetGridData write to controls
        /// it creates; DataObject can be anything the grid accepts as a data source.
        /// </summary>
        public FormMessageBoxWithGrid(string text, string caption, MessageBoxIcon icon, object DataObject)
        {
            this.InitializeComponent();
            
            SetPicBox(icon.ToString());

            this.Text = caption;
            txtShowText.Text = text;
            this.m_Icon = icon;
            SetGridData(DataObject);
        }

        private void SetGridData(object DataObject)
        {
            grdExcel.DataSource = DataObject;
            grdExcel.RetrieveStructure();
            // RetrieveStructure has just rebuilt the columns from the source. Exactly three
            // columns get three captions; any other count takes the second branch, which names
            // only columns 0 and 1, so the source needs at least two columns.
            if (grdExcel.RootTable.Columns.Count == 3)
            {
                grdExcel.RootTable.Columns[0].Caption = "کد";
                grdExcel.RootTable.Columns[1].Caption = "نام";
                grdExcel.RootTable.Columns[2].Caption = "شرح";
            }
            else
            {
                grdExcel.RootTable.Columns[0].Caption = "شماره";
                grdExcel.RootTable.Columns[1].Caption = "عنوان";
            }
            grdExcel.Refetch();
        }

        private void SetPicBox(string icon)
        {
            // The switch runs on the enum's name. MessageBoxIcon gives one value several names
            // (Asterisk and Information; Hand, Stop and Error; Exclamation and Warning), so
            // ToString can return any of them, and each name is listed. None leaves the picture
            // empty.
            switch (icon)
            {
                case "Asterisk":
                    picBox.Image = Resources.Information;
                    break;

                case "Error":
                    picBox.Image = Resources.Error;
                    break;

                case "Exclamation":
                    picBox.Image = Resources.Exclamation;
                    break;

                case "Hand":
                    picBox.Image = Resources.Error;
                    break;

                case "Information":
                    picBox.Image = Resources.Information;
                    break;

                case "Question":
                    picBox.Image = Resources.Question;
                    break;

                case "Stop":
                    picBox.Image = Resources.Stop;
                    break;

                case "Warning":
                    picBox.Image = Resources.Warning;
                    break;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            CreateXLSFile("ErrorResult.xls", grdExcel, ExportMode.AllRows);
            // The form closes with OK whether the save dialog was accepted or cancelled, because
            // CreateXLSFile simply returns on cancel.
            btnOk_Click(null, null);
        }

        protected void CreateXLSFile(string XLSFileName, GridEX gridEX, ExportMode exportMode)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Excels";
            saveFileDialog.FileName = XLSFileName;
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.Cancel)
                return;
            // Any file already at the chosen path is deleted before the export stream is opened,
            // so the export always writes a new file.
            if (File.Exists(saveFileDialog.FileName))
                File.Delete(saveFileDialog.FileName);
            GridEXExporter gridEXExporter = new GridEXExporter();
            gridEXExporter.GridEX = gridEX;
            gridEXExporter.ExportMode = exportMode;
            using (Stream stream = saveFileDialog.OpenFile())
            {
                gridEXExporter.Export(stream);
            }
            // Starting a process on the .xls path hands the file to whatever program the system
            // associates with it.
            Process process = new Process();
            process.StartInfo.FileName = saveFileDialog.FileName;
            process.Start(); 
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a right-to-left form. The width is fixed at 508 because the minimum
        /// and maximum widths match, and the height can range from 117 to 679.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtShowText = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdExcel = new Janus.Windows.GridEX.GridEX();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // txtShowText
            // 
            this.txtShowText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtShowText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtShowText.ContextMenuStrip = this.contextMenuStrip1;
            this.txtShowText.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtShowText.Location = new System.Drawing.Point(78, 12);
            this.txtShowText.Multiline = true;
            this.txtShowText.Name = "txtShowText";
            this.txtShowText.ReadOnly = true;
            this.txtShowText.Size = new System.Drawing.Size(410, 60);
            this.txtShowText.TabIndex = 5;
            this.txtShowText.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // grdExcel
            // 
            this.grdExcel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdExcel.ColumnAutoResize = true;
            this.grdExcel.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            this.grdExcel.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.grdExcel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.grdExcel.GroupByBoxVisible = false;
            this.grdExcel.HeaderFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.grdExcel.Location = new System.Drawing.Point(12, 78);
            this.grdExcel.Name = "grdExcel";
            this.grdExcel.RecordNavigator = true;
            this.grdExcel.RowFormatStyle.BackColor = System.Drawing.SystemColors.Menu;
            this.grdExcel.RowFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdExcel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.grdExcel.Size = new System.Drawing.Size(476, 154);
            this.grdExcel.TabIndex = 23;
            this.grdExcel.TableHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.grdExcel.TableHeaderFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.grdExcel.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.Default;
            this.grdExcel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdExcel.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdExcel.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(12, 12);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(60, 60);
            this.picBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBox.TabIndex = 4;
            this.picBox.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.Image = global::DORSANEX.CommonLibrary.Properties.Resources.Ok_F2;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(159, 242);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "تایید";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExcel.Image = global::DORSANEX.CommonLibrary.Properties.Resources.Save_F2;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.Location = new System.Drawing.Point(252, 242);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(87, 25);
            this.btnExcel.TabIndex = 2;
            this.btnExcel.Text = "اکسل";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // FormMessageBoxWithGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 279);
            this.Controls.Add(this.grdExcel);
            this.Controls.Add(this.txtShowText);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnExcel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(508, 679);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(508, 117);
            this.Name = "FormMessageBoxWithGrid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grdExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
