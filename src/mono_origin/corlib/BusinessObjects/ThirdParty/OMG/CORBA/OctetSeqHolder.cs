/*
 * Holds a byte array as an OctetSeq value. OctetSeqHelper writes it as a ulong length followed by
 * the raw octets and reads it back the same way.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : OctetSeq
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OctetSeqHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public byte[] value_Renamed;
		
		public OctetSeqHolder()
		{
		}
		
		public OctetSeqHolder(byte[] initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A negative length raises MARSHAL; otherwise bytes are read in chunks of up to 8192,
			// so a length of 20000 reads 8192, then 8192, then 3616.
			value_Renamed = OctetSeqHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// value_Renamed must be non-null, because its Length is written first.
			OctetSeqHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return OctetSeqHelper.type();
		}
		}
}
