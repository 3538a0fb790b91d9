namespace DORSANEX.CommonLibrary
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// All members are static, so every screen in the process reads and writes the same values; a
	/// change made by one form is seen by all the others.
	/// </summary>
	public class GlobalValue
	{
		#region کد مربوط به تغيير زبان
		/// <summary>
		/// Makes the loaded layout active as well as loaded, so typing switches language at once.
		/// </summary>
		const UInt32 KLF_ACTIVATE = 0x00000001;
		/// <summary>
		/// A layout name is eight hex characters, plus one for the terminating null that the native
		/// call writes into the buffer.
		/// </summary>
		const int KL_NAMELENGTH = 9;
		[DllImport("user32.dll")]
		static extern Int64 GetKeyboardLayoutName(StringBuilder pwszKLID);
		[DllImport("user32.dll")]
		static extern Int64 LoadKeyboardLayout(string pwszKLID, UInt32 Flags);
		#endregion

		/// <summary>
		/// کد سیستم
		/// </summary>
		public static string SystemCode = "0001";	
		/// <summary>
		/// نام شرکت به پارسی
		/// </summary>
		public static string CompanyNameFarsi;
		/// <summary>
		/// نام شرکت به انگليسی
		/// </summary>
		public static string CompanyNameLatin;
		/// <summary>
		/// نام مدیر عامل به پارسی
		/// </summary>
		public static string ManagerNameFarsi;
		/// <summary>
		/// نام مدیر عامل به انگليسی
		/// </summary>
		public static string ManagerNameLatin;
		/// <summary>
		/// آدرس به پارسی
		/// </summary>
		public static string AdressFarsi;
		/// <summary>
		/// آدرس به انگليسی
		/// </summary>
		public static string AdressLatin;
		/// <summary>
		/// شماره تلفن
		/// </summary>
		public static string TelNumber;
		/// <summary>
		/// شماره فكس
		/// </summary>
		public static string FaxNumber;
		/// <summary>
		/// شناسه کاربر
		/// </summary>
		public static string UserCode;
		/// <summary>
		/// آدرس سرور بانك
		/// </summary>
		public static string ConStr;

		/// <summary>
		/// Starts as an empty model rather than null, so code that reads the current language
		/// before one is chosen gets a model with default values.
		/// </summary>
		public static DORSANEX.CommonLibraryModel.LanguageModel ProgramCurrentLanguage = new DORSANEX.CommonLibraryModel.LanguageModel();
		
		/// <summary>
		/// نوع منو
		/// </summary>
		public static byte MenuType;

		/// <summary>
		/// کد شهر محل شركت جهت خوداری
		/// </summary>
		public static int LocalCityID;
		/// <summary>
		/// آدرس پست الکترونيكی
		/// </summary>
		public static string Email;
		/// <summary>
		/// آدرس وب سايت
		/// </summary>
		public static string WebSite;
		public static string NameSpace;
		public static List<FaxModel> lstFax = new List<FaxModel>();

		/// <summary>
		/// ارسال پیام فکس.
		/// </summary>
		public static int SendFax(string DocumentName, string FileName, string RecipientName, string FaxNumber)
		{
			int ReturnValue = 0;
			if (FaxNumber != "")
			{
				try
				{
					FaxModel Fax = new FaxModel();
					Fax.DocumentName = DocumentName;
					Fax.FileName = FileName;
					Fax.RecipientName = RecipientName;
					Fax.FaxNumber = FaxNumber;
					lstFax.Add(Fax);
					ReturnValue = lstFax.Count;
				}
				catch (Exception Ex)
				{
					// The user sees the error here before it is rethrown, so callers that catch it
					// should not show it again.
					FMessageBox.Show(Ex.Message, "خطا در  ارسال فكس ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					throw Ex;
				}
			}
			return ReturnValue;
		}

		/// <summary>
		/// تغيير صفحه كليدی به فارسی
		/// </summary>
		public static void SwitchKeyboardToFarsi()
		{
			LoadKeyboardLayout("00000429", KLF_ACTIVATE);
		}

		/// <summary>
		/// تغيير صفحه كليدی به انگليسی
		/// </summary>
		public static void SwitchKeyboardToEnglish()
		{
			LoadKeyboardLayout("00000409", KLF_ACTIVATE);
		}

		/// <summary>
		/// تغيير صفحه كليدی به زبان دلخواه
		/// </summary>
		/// <param name="pwszKLID">مقدار صفحه كليد
		/// 00000429  :   حالت فارسی
		/// 00000409  :   حالت انگليسی
		/// 00000407  :   حالت آلمانی
		/// 00000809  :   حالت انگليسی بريتانيايی
		/// 0000040C  :   حالت فرانسوی
		/// 0000040A  :   حالت اسپانيايی
		/// </param>
		public static void SwitchKeyboard(string pwszKLID)
		{
			// Loads and activates the given layout in one call, like the two fixed helpers above;
			// the ID is passed to the native call as given.
			LoadKeyboardLayout(pwszKLID, KLF_ACTIVATE);
		}
		
		/// <summary>
		/// بازيابی کد صفحه کلید فعلی
		/// </summary>
		/// <returns></returns>
		public static string GetKeyboardLayout()
		{
			// The native call fills this buffer in place, so the string is read only after it
			// returns.
			StringBuilder stbLayoutName = new StringBuilder(KL_NAMELENGTH);
			GetKeyboardLayoutName(stbLayoutName);
			return stbLayoutName.ToString();
		}
	}

	public class FaxModel
	{
		#region Private Member
		private string m_DocumentName;
		private string m_FileName;
		private string m_RecipientName;
		private string m_FaxNumber;
		#endregion

		#region Public Method
		public string DocumentName
		{
			get { return m_DocumentName; }
			set { m_DocumentName = value; }
		}
		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}
		public string RecipientName
		{
			get { return m_RecipientName; }
			set { m_RecipientName = value; }
		}
		public string FaxNumber
		{
			get { return m_FaxNumber; }
			set { m_FaxNumber = value; }
		}
		#endregion
	}
}
