/*
 * Plain IDL data record pairing an integer context identifier with a raw byte payload.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	public class ServiceContext : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int context_id;
		public byte[] context_data;
		
		
		public ServiceContext()
		{
		}
		
		public ServiceContext(int context_id, byte[] context_data)
		{
			this.context_id = context_id;
			// Stores the array reference itself, so later changes by the caller show through.
			this.context_data = context_data;
		}
	}
}
