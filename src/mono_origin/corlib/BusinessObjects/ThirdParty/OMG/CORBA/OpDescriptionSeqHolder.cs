/*
 * Holds an OperationDescription array as a Streamable value. The helper writes a ulong count, then
 * each element through OperationDescriptionHelper, and reads them back in the same order.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	/// <summary> Holder class for : OpDescriptionSeq
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OpDescriptionSeqHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OperationDescription[] value_Renamed;
		
		public OpDescriptionSeqHolder()
		{
		}
		
		public OpDescriptionSeqHolder(OperationDescription[] initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A negative count raises MARSHAL; the list's starting capacity is capped at 1024, so
			// a count of 5000 still begins with room for 1024 elements.
			value_Renamed = OpDescriptionSeqHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			// value_Renamed must be non-null, since the helper takes its Length.
			OpDescriptionSeqHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return OpDescriptionSeqHelper.type();
		}
		}
}
