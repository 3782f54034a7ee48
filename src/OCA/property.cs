/*
 * IDL data type holding a property name, an Any value and an integer flag; the default constructor
 * leaves name and value null and flag zero.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	public class property : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public string name;
        public BusinessObjects.ThirdParty.OMG.CORBA.Any value_Renamed;
        public int flag;
        public property() { }

        public property(string name, BusinessObjects.ThirdParty.OMG.CORBA.Any value_Renamed, int flag)
		{
			this.name = name;
			this.value_Renamed = value_Renamed;
			this.flag = flag;
		}
	}
}
