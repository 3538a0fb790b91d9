using System;
using System.Windows.Forms;
using DORSANEX.CommonLibrary;
using DORSANEX.CommonLibraryDAL;

namespace ChequeExample
{
    /// <summary>
    /// A host program's part: it sets the company values and the current language, then shows
    /// one cheque window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            GlobalValue.CompanyNameFarsi = "شرکت نمونه";
            GlobalValue.TelNumber = "021-88776655";
            GlobalValue.FaxNumber = "021-88776656";
            GlobalValue.AdressFarsi = "تهران، خیابان آزادی";
            GlobalValue.ManagerNameFarsi = "علی رضایی";
            GlobalValue.ProgramCurrentLanguage = LanguageDAL.Select(1);
            Application.Run(new frmCheques());
        }
    }
}
