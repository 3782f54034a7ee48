/*
 * Wraps one NO_MEMORY exception as a Streamable value, and NO_MEMORYHelper does all the
 * marshalling. It writes the repository id, then the minor code, then the completion status, each
 * as a ulong after the id string.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : NO_MEMORY
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class NO_MEMORYHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public NO_MEMORY value_Renamed;
		
		public NO_MEMORYHolder()
		{
		}
		
		public NO_MEMORYHolder(NO_MEMORY initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Builds a new exception from the stream and throws MARSHAL if the leading id string
			// is not the NO_MEMORY one.
			value_Renamed = NO_MEMORYHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// value_Renamed must be set first, because the helper reads its minor and completed
			// fields.
			NO_MEMORYHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return NO_MEMORYHelper.type();
		}
		}
}
