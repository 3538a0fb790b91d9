/*
 * Drives FMessageBox dialogs through handlers passed to Ui.WhenShown with the dialog's form name.
 * Each handler presses a button, so the Show call gets its result. The tests check button captions
 * and their order, the default button, and the grid dialog's column captions and saved
 * spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using Janus.Windows.GridEX;
using Xunit;

namespace Tests
{
    public class MessageBoxTests
    {
        [Fact]
        public void YesNoShowsTwoButtonsAndReturnsThePressedOne()
        {
            List<string> captions = new List<string>();
            Ui.WhenShown("frmMessageBox", form =>
            {
                Button no = null;
                // The predicate returns false for every button, only to record each caption in
                // order and keep the one captioned خیر.
                Ui.Find<Button>(form, b => { captions.Add(b.Text); if (b.Text == "خیر") no = b; return false; });
                no.PerformClick();
            });
            DialogResult result = FMessageBox.Show("حذف شود؟", "توجه", MessageBoxButtons.YesNo);
            Assert.Equal(DialogResult.No, result);
            Assert.Equal(new[] { "بله", "خیر" }, captions);
        }

        [Fact]
        public void DefaultButtonAcceptsEnterAndFallsBackToTheFirst()
        {
            Ui.WhenShown("frmMessageBox", form => ((Button)form.AcceptButton).PerformClick());
            // With three buttons, Button3 as the default makes the accept button Ignore.
            Assert.Equal(DialogResult.Ignore, FMessageBox.Show("?", "?", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3));
            Ui.WhenShown("frmMessageBox", form => ((Button)form.AcceptButton).PerformClick());
            // OK gives a single button, so the Button2 asked for is expected to fall back to that
            // first button.
            Assert.Equal(DialogResult.OK, FMessageBox.Show("!", "!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2));
        }

        [Fact]
        public void GridMessageShowsTheRowsUnderTheirCaptionsAndSavesThemToExcel()
        {
            List<ErrorEntity> errors = new List<ErrorEntity>();
            for (int i = 1; i <= 3; i++)
            {
                ErrorEntity error = new ErrorEntity();
                error.ECode = "E" + i;
                error.EName = "خطا " + i;
                error.EDesc = "شرح " + i;
                errors.Add(error);
            }
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            string[] captions = null;
            Ui.WhenShown("FormMessageBoxWithGrid", form =>
            {
                GridEX grid = Ui.Find<GridEX>(form, g => true);
                captions = grid.RootTable.Columns.Select(c => c.Caption).ToArray();
                // The target file is given before btnExcel is pressed.
                Ui.SaveAs(file);
                // Opening the saved file needs the desktop's shell, which Mono here cannot reach.
                try { Ui.Find<Button>(form, b => b.Name == "btnExcel").PerformClick(); }
                catch (System.ComponentModel.Win32Exception) { }
                // Pressing btnOk closes the dialog, and Show is expected to return OK.
                Ui.Find<Button>(form, b => b.Name == "btnOk").PerformClick();
            });
            Assert.Equal(DialogResult.OK, FMessageBox.Show("سه خطا", "خطا", MessageBoxIcon.Error, errors));
            // The captions stand for ECode, EName and EDesc, in that order.
            Assert.Equal(new[] { "کد", "نام", "شرح" }, captions);
            string text = File.ReadAllText(file);
            // Split gives one more piece than there are matches: 4 rows are one header row plus
            // three errors.
            Assert.Equal(4, text.Split(new[] { "<Row>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("شرح 3", text);
        }
    }
}
