/*
 * Exception built on AdapterInactiveHelper.id(). The reason form appends a space and the given
 * text, so AdapterInactive("x") passes the id plus " x" to the base.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAManagerPackage
{
	
	internal class AdapterInactive:UserException
	{
		public AdapterInactive():base(AdapterInactiveHelper.id())
		{
		}
		
		public AdapterInactive(System.String _reason):base(AdapterInactiveHelper.id() + " " + _reason)
		{
		}
	}
}
