namespace DORSANEX.CommonLibraryModel
{
	using System.Collections.Generic;

	public class FormControlsPropertiesModel
	{
		#region Private Member
		private int m_FormControlsPropertiesID;
		private string m_ControlName;
		private string m_Text;
		private int m_LocationLeft;
		private int m_LocationTop;
		private int m_LanguageID;
		private int m_FormsPropertiesID;
		private int m_Width;
		private int m_Height;
		private string m_ControlType;
		private List<FormGridPropertiesModel> m_lstFormGridProperties = new List<FormGridPropertiesModel>();
		#endregion

		#region Public Method
		public int FormControlsPropertiesID
		{
			get { return m_FormControlsPropertiesID; }
			set { m_FormControlsPropertiesID = value; }
		}
		public string ControlName
		{
			get { return m_ControlName; }
			set { m_ControlName = value; }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		public int LocationLeft
		{
			get { return m_LocationLeft; }
			set { m_LocationLeft = value; }
		}
		public int LocationTop
		{
			get { return m_LocationTop; }
			set { m_LocationTop = value; }
		}
		public int LanguageID
		{
			get { return m_LanguageID; }
			set { m_LanguageID = value; }
		}
		public int FormsPropertiesID
		{
			get { return m_FormsPropertiesID; }
			set { m_FormsPropertiesID = value; }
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
		public string ControlType
		{
			get { return m_ControlType; }
			set { m_ControlType = value; }
		}
		public List<FormGridPropertiesModel> lstFormGridProperties
		{
			get { return m_lstFormGridProperties; }
			set { m_lstFormGridProperties = value; }
		}
		#endregion
	}
}
