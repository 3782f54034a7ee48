/*
 * Exception built on ServantAlreadyActiveHelper.id(). The reason form passes the id, a space and
 * the reason to the base, and the parameterless form passes just the id.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class ServantAlreadyActive:UserException
	{
		public ServantAlreadyActive():base(ServantAlreadyActiveHelper.id())
		{
		}
		
		public ServantAlreadyActive(System.String _reason):base(ServantAlreadyActiveHelper.id() + " " + _reason)
		{
		}
	}
}
