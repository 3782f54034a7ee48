/*
 * Plain IDL data record pairing an integer tag with a raw byte payload.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	public class TaggedComponent : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int tag;
		public byte[] component_data;
		
		
		public TaggedComponent()
		{
		}
		
		public TaggedComponent(int tag, byte[] component_data)
		{
			this.tag = tag;
			// Keeps the caller's array reference rather than a copy.
			this.component_data = component_data;
		}
	}
}
