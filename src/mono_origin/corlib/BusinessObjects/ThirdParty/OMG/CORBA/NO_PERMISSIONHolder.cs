/*
 * Carries a NO_PERMISSION exception as a Streamable value by passing each of _read, _write and
 * _type to NO_PERMISSIONHelper, which marshals an id string followed by two ulongs.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : NO_PERMISSION
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class NO_PERMISSIONHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public NO_PERMISSION value_Renamed;
		
		public NO_PERMISSIONHolder()
		{
		}
		
		public NO_PERMISSIONHolder(NO_PERMISSION initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held value with a freshly built instance; a leading id other than the
			// NO_PERMISSION one raises MARSHAL.
			value_Renamed = NO_PERMISSIONHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// Needs a non-null value_Renamed, since its fields are written directly.
			NO_PERMISSIONHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return NO_PERMISSIONHelper.type();
		}
		}
}
