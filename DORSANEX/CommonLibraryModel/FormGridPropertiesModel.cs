namespace DORSANEX.CommonLibraryModel
{
	public class FormGridPropertiesModel
	{
		#region Private Member
		private int m_FormGridPropertiesID;
		private int m_FormControlsPropertiesID;
		private string m_ColumnName;
		private string m_ColumnText;
		private int m_LanguageID;
		#endregion

		#region Public Method
		public int FormGridPropertiesID
		{
			get { return m_FormGridPropertiesID; }
			set { m_FormGridPropertiesID = value; }
		}
		public int FormControlsPropertiesID
		{
			get { return m_FormControlsPropertiesID; }
			set { m_FormControlsPropertiesID = value; }
		}
		public string ColumnName
		{
			get { return m_ColumnName; }
			set { m_ColumnName = value; }
		}
		public string ColumnText
		{
			get { return m_ColumnText; }
			set { m_ColumnText = value; }
		}
		public int LanguageID
		{
			get { return m_LanguageID; }
			set { m_LanguageID = value; }
		}
		#endregion
	}
}
