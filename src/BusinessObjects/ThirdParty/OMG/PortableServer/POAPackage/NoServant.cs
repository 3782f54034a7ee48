/*
 * Exception whose base text is NoServantHelper.id(), followed by a space and the reason when one
 * is passed.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class NoServant:UserException
	{
		public NoServant():base(NoServantHelper.id())
		{
		}
		
		public NoServant(System.String _reason):base(NoServantHelper.id() + " " + _reason)
		{
		}
	}
}
