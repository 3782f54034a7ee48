/*
 * A serializable CORBA user exception whose message is the helper's id, optionally followed by a
 * space and a reason.
 */
namespace BusinessObjects.ThirdParty.OMG.PortableInterceptor
{
	
	using UserException				= BusinessObjects.ThirdParty.OMG.CORBA.UserException;
	
	[System.Serializable]
	internal class InvalidSlot:UserException
	{
		public InvalidSlot():base(InvalidSlotHelper.id())
		{
		}
		
		public InvalidSlot(System.String _reason):base(InvalidSlotHelper.id() + " " + _reason)
		{
		}
	}
}
