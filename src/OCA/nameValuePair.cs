/*
 * Plain IDL data type pairing a name string with a value string; the default constructor leaves
 * both public fields null.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class nameValuePair : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public string name;
		public string value_Renamed;
		public nameValuePair()
		{
		}
		
		public nameValuePair(string name, string value_Renamed)
		{
			this.name = name;
			this.value_Renamed = value_Renamed;
		}
	}
}
