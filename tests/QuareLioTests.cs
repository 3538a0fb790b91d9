/*
 * Tests QuareLio's cheque labels, its Persian date difference, and frmBase's report header,
 * layout, Enter-key handling and spreadsheet export. ChequeWindow subclasses frmBase only to call
 * its protected members from the tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Export;
using QuareLio;
using Xunit;

namespace Tests
{
    public class QuareLioTests
    {
        class ChequeWindow : frmBase
        {
            public List<DORSANEXParameter> Header() { return GetReportParameter(); }
            /// <summary>
            /// '\r' is the character that the Enter key produces.
            /// </summary>
            public void PressEnter() { OnKeyPress(new KeyPressEventArgs('\r')); }
            public void Export(GridEX grid) { CreateXLSFile("cheques.xls", grid, ExportMode.AllRows); }
        }

        [Fact]
        public void ChequeLabelsFollowTheirCodes()
        {
            CheckDetailModel cheque = new CheckDetailModel();
            // The status has a leading space and must still map to its label. An unknown status,
            // 8, gives an empty label.
            cheque.CheckStatus = " 3";
            cheque.PardakhtTypeCode = 2;
            Assert.Equal("ابطال شده", cheque.CheckStatusName2);
            Assert.Equal("نقدی", cheque.PardakhtTypeName);
            cheque.CheckStatus = "8";
            cheque.PardakhtTypeCode = 0;
            Assert.Equal("", cheque.CheckStatusName2);
            Assert.Equal("اسناد پرداختنی", cheque.PardakhtTypeName);
        }

        [Fact]
        public void DateDiffCountsDaysUpToTheChequeDate()
        {
            GlobalClass global = new GlobalClass();
            // Dates are year/month/day in the Persian calendar. The first month has 31 days, so
            // 1403/01/01 to 1403/02/01 is 31.
            Assert.Equal(31, global.GetDateDiff("1403/01/01", "1403/02/01"));
            // A cheque date before the first date gives 0, not a negative count. So does text that
            // is not a date.
            Assert.Equal(0, global.GetDateDiff("1403/02/01", "1403/01/01"));
            Assert.Equal(0, global.GetDateDiff("no date", "1403/01/01"));
        }

        [Fact]
        public void ReportHeaderHoldsTheCompanyValuesAndToday()
        {
            GlobalValue.CompanyNameFarsi = "شرکت نمونه";
            GlobalValue.TelNumber = "021-88776655";
            GlobalValue.FaxNumber = "021-88776656";
            GlobalValue.AdressFarsi = "تهران";
            GlobalValue.ManagerNameFarsi = "علی رضایی";
            PersianCalendar calendar = new PersianCalendar();
            DateTime now = DateTime.Now;
            // Today is written as a four-digit Persian year with two-digit month and day, matching
            // the header's date format.
            string today = string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(now), calendar.GetMonth(now), calendar.GetDayOfMonth(now));
            using (ChequeWindow window = new ChequeWindow())
            {
                List<DORSANEXParameter> header = window.Header();
                // The header must hold exactly these six parameters, in this order.
                Assert.Equal(new[] { "نام شرکت", "تلفن", "فکس", "آدرس", "تاریخ گزارش", "نام مدیر" }, header.Select(p => p.ParameterName));
                Assert.Equal(new[] { "شرکت نمونه", "021-88776655", "021-88776656", "تهران", today, "علی رضایی" }, header.Select(p => p.ParameterValue));
            }
        }

        [Fact]
        public void BaseWindowIsRightToLeftFixedCentredAndEnterMovesOn()
        {
            using (ChequeWindow window = new ChequeWindow())
            {
                TextBox first = new TextBox();
                TextBox second = new TextBox();
                // first keeps TabIndex 0, so second is the next control in tab order.
                second.TabIndex = 1;
                window.Controls.Add(first);
                window.Controls.Add(second);
                // The window is shown so that Focus and ActiveControl take effect.
                window.Show();
                first.Focus();
                window.PressEnter();
                Assert.Same(second, window.ActiveControl);
                Assert.Equal(RightToLeft.Yes, window.RightToLeft);
                Assert.Equal(FormBorderStyle.FixedSingle, window.FormBorderStyle);
                Assert.Equal(FormStartPosition.CenterScreen, window.StartPosition);
            }
        }

        [Fact]
        public void CreateXlsFileWritesTheGridToTheChosenFile()
        {
            DataTable cheques = new DataTable();
            cheques.Columns.Add("CheckSerial", typeof(int));
            cheques.Columns.Add("CheckStatusName2");
            cheques.Rows.Add(1001, "ثبت شده");
            cheques.Rows.Add(1002, "وصول شده");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (ChequeWindow window = new ChequeWindow())
            {
                GridEX grid = new GridEX();
                grid.DataSource = cheques;
                grid.RetrieveStructure();
                // The target file is given before the export asks for a name.
                Ui.SaveAs(file);
                Ui.WhenShown("خطا", form => form.Close());
                window.Export(grid);
            }
            // FileShare.None makes this throw if any handle on the file is still open, so it
            // checks that the export closed the file.
            File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            string text = File.ReadAllText(file);
            // 3 rows are the header plus the two cheques.
            Assert.Equal(3, text.Split(new[] { "<Row>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("وصول شده", text);
            // The int serial must appear as the bare cell text 1002, with no grouping or decimals.
            Assert.Contains(">1002<", text);
        }
    }
}
