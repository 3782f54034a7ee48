/*
 * Exception whose base text is the AdapterAlreadyExists repository id. When a reason is supplied,
 * a space and that reason follow the id.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class AdapterAlreadyExists:UserException
	{
		public AdapterAlreadyExists():base(AdapterAlreadyExistsHelper.id())
		{
		}
		
		public AdapterAlreadyExists(System.String _reason):base(AdapterAlreadyExistsHelper.id() + " " + _reason)
		{
		}
	}
}
