/*
 * Exception carrying the AdapterNonExistent repository id as its base text. The reason form adds a
 * space and the reason, as in id + " " + "x".
 */
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAPackage
{
	
	internal class AdapterNonExistent:UserException
	{
		public AdapterNonExistent():base(AdapterNonExistentHelper.id())
		{
		}
		
		public AdapterNonExistent(System.String _reason):base(AdapterNonExistentHelper.id() + " " + _reason)
		{
		}
	}
}
