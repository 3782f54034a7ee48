/*
 * Supplies the repository id string of the POA ServantAlreadyActive exception.
 */
namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	class ServantAlreadyActiveHelper
	{
		public static System.String id()
		{
			return "IDL:omg.org/PortableServer/POA/ServantAlreadyActive:1.0";
		}
	}
}
