using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Commponet.MRM;
using DORSANEX.CommonLibrary;
using DORSANEX.CommonLibraryBLL;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using QuareLio;

namespace ChequeExample
{
    /// <summary>
    /// Cheques with their status, payment type and the days left to their date.
    /// </summary>
    public class frmCheques : frmBase
    {
        private GridEX grdCheques;
        private Button btnExcel;
        private Button btnHeader;

        public frmCheques()
        {
            InitializeComponent();
        }

        private static CheckDetailModel NewCheque(int serial, string date, double price, string status, byte pardakhtType)
        {
            CheckDetailModel cheque = new CheckDetailModel();
            cheque.CheckSerial = serial;
            cheque.CheckDate = date;
            cheque.CheckPrice = price;
            cheque.CheckStatus = status;
            cheque.PardakhtTypeCode = pardakhtType;
            return cheque;
        }

        private void frmCheques_Load(object sender, EventArgs e)
        {
            List<CheckDetailModel> lstCheques = new List<CheckDetailModel>();
            lstCheques.Add(NewCheque(1001, "1405/10/15", 25000000, "1", 1));
            lstCheques.Add(NewCheque(1002, "1405/11/30", 12500000, "2", 2));
            lstCheques.Add(NewCheque(1003, "1406/01/20", 40000000, "10", 3));
            lstCheques.Add(NewCheque(1004, "1405/09/01", 8000000, "3", 1));

            DataTable dtCheques = new DataTable("Cheques");
            dtCheques.Columns.Add("CheckSerial", typeof(int));
            dtCheques.Columns.Add("CheckDate");
            dtCheques.Columns.Add("CheckPrice", typeof(double));
            dtCheques.Columns.Add("CheckStatusName2");
            dtCheques.Columns.Add("PardakhtTypeName");
            dtCheques.Columns.Add("Days", typeof(int));
            string today = CFormTools.GetCurrentDate();
            foreach (CheckDetailModel cheque in lstCheques)
                dtCheques.Rows.Add(cheque.CheckSerial, cheque.CheckDate, cheque.CheckPrice, cheque.CheckStatusName2, cheque.PardakhtTypeName,
                    new GlobalClass().GetDateDiff(today, cheque.CheckDate));

            grdCheques.DataSource = dtCheques;
            grdCheques.RetrieveStructure();
            string[] captions = { "شماره چک", "تاریخ", "مبلغ", "وضعیت", "نوع پرداخت", "روز تا سررسید" };
            for (int i = 0; i < captions.Length; i++)
                grdCheques.RootTable.Columns[i].Caption = captions[i];
            CommonClass.GridSetting(grdCheques, true);

            if (new FormsPropertiesBLL().SelectByName_LanguageID("ChequeExample." + Name, GlobalValue.ProgramCurrentLanguage.LanguageID) == null)
                CommonClass.SaveFormControlsProperties(this, "ChequeExample");
            CommonClass.SetControlsProperties(this, "ChequeExample");
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            CreateXLSFile("Cheques.xls", grdCheques, ExportMode.AllRows);
        }

        private void btnHeader_Click(object sender, EventArgs e)
        {
            FMessageBox.Show("سربرگ گزارش", Text, MessageBoxIcon.Information, GetReportParameter());
        }

        private void InitializeComponent()
        {
            this.grdCheques = new Janus.Windows.GridEX.GridEX();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnHeader = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // grdCheques
            // 
            this.grdCheques.Location = new System.Drawing.Point(8, 8);
            this.grdCheques.Name = "grdCheques";
            this.grdCheques.Size = new System.Drawing.Size(600, 380);
            this.grdCheques.TabIndex = 0;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(428, 400);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(180, 30);
            this.btnExcel.TabIndex = 1;
            this.btnExcel.Text = "خروجی اکسل";
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnHeader
            // 
            this.btnHeader.Location = new System.Drawing.Point(238, 400);
            this.btnHeader.Name = "btnHeader";
            this.btnHeader.Size = new System.Drawing.Size(180, 30);
            this.btnHeader.TabIndex = 2;
            this.btnHeader.Text = "سربرگ گزارش";
            this.btnHeader.Click += new System.EventHandler(this.btnHeader_Click);
            // 
            // frmCheques
            // 
            this.ClientSize = new System.Drawing.Size(617, 443);
            this.Controls.Add(this.grdCheques);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnHeader);
            this.Name = "frmCheques";
            this.ShowInTaskbar = true;
            this.Text = "چک‌ها";
            this.Load += new System.EventHandler(this.frmCheques_Load);
            this.ResumeLayout(false);
        }
    }
}
