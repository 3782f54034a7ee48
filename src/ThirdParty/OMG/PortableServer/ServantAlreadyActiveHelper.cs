namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class ServantAlreadyActiveHelper
	{
		public static System.String id()
		{
			System.String _id = "IDL:omg.org/PortableServer/POA/ServantAlreadyActive:1.0";
			return _id;
		}
	}
}
