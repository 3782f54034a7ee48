/*
 * Boxes a TaggedComponent array for reading from or writing to a CORBA portable stream, with
 * TaggedComponentSeqHelper doing the encoding and supplying the type code.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedComponentSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public TaggedComponent[] value_Renamed;
		
		public TaggedComponentSeqHolder()
		{
		}
		
		public TaggedComponentSeqHolder(TaggedComponent[] initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Swaps in the array reference the helper returns; other references to the old array
			// are unaffected.
			value_Renamed = TaggedComponentSeqHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			TaggedComponentSeqHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return TaggedComponentSeqHelper.type();
		}
	}
}
