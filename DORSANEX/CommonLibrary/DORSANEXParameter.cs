/*
 * Pairs a parameter name with its value; both properties read and write their backing fields
 * directly, with no checks, and start as null.
 */
namespace DORSANEX.CommonLibrary
{
	/// <summary>
	/// One named value of a report header.
	/// </summary>
	public class DORSANEXParameter
	{
		#region Private Member
		private string m_ParameterName;
		private string m_ParameterValue;
		#endregion

		#region Public Method
		public string ParameterName
		{
			get { return m_ParameterName; }
			set { m_ParameterName = value; }
		}
		public string ParameterValue
		{
			get { return m_ParameterValue; }
			set { m_ParameterValue = value; }
		}
		#endregion
	}
}
