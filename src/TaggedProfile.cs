/*
 * Plain IDL data record pairing an integer profile tag with a raw byte payload.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	public class TaggedProfile : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int tag;
		public byte[] profile_data;
		
		
		public TaggedProfile()
		{
		}
		
		public TaggedProfile(int tag, byte[] profile_data)
		{
			this.tag = tag;
			// Keeps the caller's array reference, not a copy.
			this.profile_data = profile_data;
		}
	}
}
