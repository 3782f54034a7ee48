/*
 * Boxes one TaggedComponent for reading from or writing to a CORBA portable stream, with
 * TaggedComponentHelper doing the encoding and supplying the type code.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedComponentHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public TaggedComponent value_Renamed;
		
		public TaggedComponentHolder()
		{
		}
		
		public TaggedComponentHolder(TaggedComponent initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = TaggedComponentHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Hands the current value straight to the helper; after the default constructor it is
			// still null.
			TaggedComponentHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return TaggedComponentHelper.type();
		}
	}
}
