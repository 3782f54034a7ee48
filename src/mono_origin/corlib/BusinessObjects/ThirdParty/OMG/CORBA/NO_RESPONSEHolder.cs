/*
 * Holds a NO_RESPONSE exception for stream transfer. NO_RESPONSEHelper reads and writes it as the
 * repository id, the minor code and the completed status, in that order.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : NO_RESPONSE
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class NO_RESPONSEHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public NO_RESPONSE value_Renamed;
		
		public NO_RESPONSEHolder()
		{
		}
		
		public NO_RESPONSEHolder(NO_RESPONSE initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Any id other than the NO_RESPONSE one at the start of the stream raises MARSHAL
			// instead of producing a value.
			value_Renamed = NO_RESPONSEHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// value_Renamed must not be null, because the helper reads its minor and completed
			// fields.
			NO_RESPONSEHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return NO_RESPONSEHelper.type();
		}
		}
}
