namespace DORSANEX.CommonLibraryBLL
{
	using DORSANEX.CommonLibraryDAL;
	using DORSANEX.CommonLibraryModel;

	public class FormsPropertiesBLL
	{
		public FormsPropertiesModel SelectByName_LanguageID(string name, int languageID)
		{
			return FormsPropertiesDAL.SelectByName_LanguageID(name, languageID);
		}

		/// <summary>
		/// Saves the form row, then each control row under the form's id, then each grid column
		/// row under its control's id.
		/// </summary>
		public void Insert_Update(FormsPropertiesModel FormPropertiesM)
		{
			int formsPropertiesID = FormsPropertiesDAL.Inser_Update(FormPropertiesM);
			foreach (FormControlsPropertiesModel FormControlM in FormPropertiesM.lstFormControlsProperties)
			{
				FormControlM.FormsPropertiesID = formsPropertiesID;
				int formControlsPropertiesID = FormControlsPropertiesDAL.Insert_Update(FormControlM);
				foreach (FormGridPropertiesModel GridM in FormControlM.lstFormGridProperties)
				{
					GridM.FormControlsPropertiesID = formControlsPropertiesID;
					FormGridPropertiesDAL.Insert_Update(GridM);
				}
			}
		}
	}
}
