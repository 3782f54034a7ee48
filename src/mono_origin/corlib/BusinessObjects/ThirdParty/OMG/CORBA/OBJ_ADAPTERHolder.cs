/*
 * Holds an OBJ_ADAPTER exception so it can be streamed. OBJ_ADAPTERHelper marshals it as its
 * repository id, then the minor code and completion status as ulongs.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : OBJ_ADAPTER
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OBJ_ADAPTERHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OBJ_ADAPTER value_Renamed;
		
		public OBJ_ADAPTERHolder()
		{
		}
		
		public OBJ_ADAPTERHolder(OBJ_ADAPTER initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A stream whose first string is not the OBJ_ADAPTER id raises MARSHAL.
			value_Renamed = OBJ_ADAPTERHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Needs value_Renamed set beforehand, since the helper reads the value's fields
			// directly.
			OBJ_ADAPTERHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return OBJ_ADAPTERHelper.type();
		}
		}
}
