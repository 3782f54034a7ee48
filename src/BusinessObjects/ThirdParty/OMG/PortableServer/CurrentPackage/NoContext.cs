/*
 * Exception whose base text is NoContextHelper.id(). When a reason is given, a space and the
 * reason follow the id.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.CurrentPackage
{
	
	internal class NoContext:UserException
	{
		public NoContext():base(NoContextHelper.id())
		{
		}
		
		public NoContext(System.String _reason):base(NoContextHelper.id() + " " + _reason)
		{
		}
	}
}
