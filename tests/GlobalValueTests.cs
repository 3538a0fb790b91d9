/*
 * Tests GlobalValue's keyboard-layout switching and its static fax queue. Layouts are read back as
 * strings, and the Farsi and English helpers of CommonClass, GridExHelper and GlobalValue must
 * each leave the expected layout.
 */
using DORSANEX.CommonLibrary;
using Xunit;

namespace Tests
{
    public class GlobalValueTests
    {
        [Fact]
        public void KeyboardSwitchesAreReadBack()
        {
            // A layout set directly by its id string must be read back unchanged.
            GlobalValue.SwitchKeyboard("00000407");
            Assert.Equal("00000407", GlobalValue.GetKeyboardLayout());
            CommonClass.SwitchKeyboardToFarsi();
            Assert.Equal("00000429", GlobalValue.GetKeyboardLayout());
            GridExHelper.SwitchKeyboardToEnglish();
            Assert.Equal("00000409", GlobalValue.GetKeyboardLayout());
            GlobalValue.SwitchKeyboardToFarsi();
            Assert.Equal("00000429", GlobalValue.GetKeyboardLayout());
        }

        [Fact]
        public void SendFaxQueuesFaxesWithANumber()
        {
            // lstFax is static and outlives a single test, so it is cleared first to make the
            // counts start at zero.
            GlobalValue.lstFax.Clear();
            // SendFax returns the queue length after adding: 1, then 2.
            Assert.Equal(1, GlobalValue.SendFax("Invoice 12", "/tmp/inv12.pdf", "Ali Rezaei", "02188776655"));
            Assert.Equal(2, GlobalValue.SendFax("Invoice 13", "/tmp/inv13.pdf", "Sara Ahmadi", "02188776656"));
            // An empty fax number returns 0 and queues nothing, so the count stays at 2.
            Assert.Equal(0, GlobalValue.SendFax("Invoice 14", "/tmp/inv14.pdf", "Nobody", ""));
            Assert.Equal(2, GlobalValue.lstFax.Count);
            FaxModel first = GlobalValue.lstFax[0];
            Assert.Equal(new[] { "Invoice 12", "/tmp/inv12.pdf", "Ali Rezaei", "02188776655" }, new[] { first.DocumentName, first.FileName, first.RecipientName, first.FaxNumber });
            Assert.Equal("Sara Ahmadi", GlobalValue.lstFax[1].RecipientName);
        }
    }
}
