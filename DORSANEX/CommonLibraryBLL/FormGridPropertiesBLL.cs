namespace DORSANEX.CommonLibraryBLL
{
	using System.Collections.Generic;
	using DORSANEX.CommonLibraryDAL;
	using DORSANEX.CommonLibraryModel;

	public class FormGridPropertiesBLL
	{
		public List<FormGridPropertiesModel> SelectByFormControlsPropertiesID(int formControlsPropertiesID)
		{
			return FormGridPropertiesDAL.SelectByFormControlsPropertiesID(formControlsPropertiesID);
		}
	}
}
