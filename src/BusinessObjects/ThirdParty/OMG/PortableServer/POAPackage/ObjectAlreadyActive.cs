/*
 * Exception built on the ObjectAlreadyActive repository id. Passing a reason gives id + " " +
 * reason as the base text, and the parameterless form passes the bare id.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class ObjectAlreadyActive:UserException
	{
		public ObjectAlreadyActive():base(ObjectAlreadyActiveHelper.id())
		{
		}
		
		public ObjectAlreadyActive(System.String _reason):base(ObjectAlreadyActiveHelper.id() + " " + _reason)
		{
		}
	}
}
