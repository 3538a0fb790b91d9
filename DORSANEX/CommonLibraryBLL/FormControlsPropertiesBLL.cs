namespace DORSANEX.CommonLibraryBLL
{
	using System.Collections.Generic;
	using DORSANEX.CommonLibraryDAL;
	using DORSANEX.CommonLibraryModel;

	public class FormControlsPropertiesBLL
	{
		public List<FormControlsPropertiesModel> SelectByFormsPropertiesID(int formsPropertiesID)
		{
			return FormControlsPropertiesDAL.SelectByFormsPropertiesID(formsPropertiesID);
		}
	}
}
