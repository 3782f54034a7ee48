/*
 * Wraps an OBJECT_NOT_EXIST exception as a Streamable value. Its read, write and type-code
 * operations all go to OBJECT_NOT_EXISTHelper, which uses an id string followed by two ulong
 * fields.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : OBJECT_NOT_EXIST
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OBJECT_NOT_EXISTHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OBJECT_NOT_EXIST value_Renamed;
		
		public OBJECT_NOT_EXISTHolder()
		{
		}
		
		public OBJECT_NOT_EXISTHolder(OBJECT_NOT_EXIST initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Reading checks the leading id first and throws MARSHAL on a mismatch before the
			// minor code and status are read.
			value_Renamed = OBJECT_NOT_EXISTHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			OBJECT_NOT_EXISTHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			// Returns the helper's lazily built exception type code, the same object on every call
			// once it has been created.
			return OBJECT_NOT_EXISTHelper.type();
		}
		}
}
