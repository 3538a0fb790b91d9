namespace DORSANEX.CommonLibraryModel
{
	using System.Collections.Generic;

	public class FormsPropertiesModel
	{
		#region Private Member
		private int m_FormsPropertiesID;
		private string m_FormName;
		private string m_Text;
		private int m_Width;
		private int m_Height;
		private int m_LanguageID;
		private string m_LanguageDirection;
		private List<FormControlsPropertiesModel> m_lstFormControlsProperties = new List<FormControlsPropertiesModel>();
		#endregion

		#region Public Method
		public int FormsPropertiesID
		{
			get { return m_FormsPropertiesID; }
			set { m_FormsPropertiesID = value; }
		}
		public string FormName
		{
			get { return m_FormName; }
			set { m_FormName = value; }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		public int Width
		{
			get { return m_Width; }
			set { m_Width = value; }
		}
		public int Height
		{
			get { return m_Height; }
			set { m_Height = value; }
		}
		public int LanguageID
		{
			get { return m_LanguageID; }
			set { m_LanguageID = value; }
		}
		public string LanguageDirection
		{
			get { return m_LanguageDirection; }
			set { m_LanguageDirection = value; }
		}
		public List<FormControlsPropertiesModel> lstFormControlsProperties
		{
			get { return m_lstFormControlsProperties; }
			set { m_lstFormControlsProperties = value; }
		}
		#endregion
	}
}
