/*
 * Holds an OperationDef reference as a Streamable value. OperationDefHelper writes it as a plain
 * object reference and, on reading, turns a generic reference into an OperationDef.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : OperationDef
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OperationDefHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public OperationDef value_Renamed;
		
		public OperationDefHolder()
		{
		}
		
		public OperationDefHolder(OperationDef initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// A null reference stays null and an existing OperationDef is kept as is; any other
			// reference is wrapped in a new _OperationDefStub that shares its delegate.
			value_Renamed = OperationDefHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			OperationDefHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			return OperationDefHelper.type();
		}
		}
}
