/*
 * Boxes one TaggedProfile for reading from or writing to a CORBA portable stream, with
 * TaggedProfileHelper doing the encoding and supplying the type code.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class TaggedProfileHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Public and mutable so callers read the decoded result or set the value to send directly.
		/// </summary>
		public TaggedProfile value_Renamed;
		
		public TaggedProfileHolder()
		{
		}
		
		public TaggedProfileHolder(TaggedProfile initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = TaggedProfileHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			TaggedProfileHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return TaggedProfileHelper.type();
		}
	}
}
