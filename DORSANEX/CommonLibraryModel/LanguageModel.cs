namespace DORSANEX.CommonLibraryModel
{
	public class LanguageModel
	{
		#region Private Member
		private int m_LanguageID;
		private string m_LanguageName;
		private string m_LanguageDirection;
		#endregion

		#region Public Method
		public int LanguageID
		{
			get { return m_LanguageID; }
			set { m_LanguageID = value; }
		}
		public string LanguageName
		{
			get { return m_LanguageName; }
			set { m_LanguageName = value; }
		}
		public string LanguageDirection
		{
			get { return m_LanguageDirection; }
			set { m_LanguageDirection = value; }
		}
		#endregion
	}
}
