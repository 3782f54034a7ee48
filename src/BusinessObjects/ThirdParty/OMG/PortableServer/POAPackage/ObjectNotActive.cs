/*
 * Exception whose base text is ObjectNotActiveHelper.id(). When a reason is given, the text is the
 * id, a space, then the reason.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class ObjectNotActive:UserException
	{
		public ObjectNotActive():base(ObjectNotActiveHelper.id())
		{
		}
		
		public ObjectNotActive(System.String _reason):base(ObjectNotActiveHelper.id() + " " + _reason)
		{
		}
	}
}
