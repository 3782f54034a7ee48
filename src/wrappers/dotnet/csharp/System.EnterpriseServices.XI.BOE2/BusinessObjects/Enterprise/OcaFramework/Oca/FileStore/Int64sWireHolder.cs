/*
 * Wraps one Int64sWire struct as a CORBA Streamable, handing reading, writing and the TypeCode to
 * Int64sWireHelper. Its only state is value_Renamed, which stays null after the parameterless
 * constructor until it is assigned or read.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of struct "Int64sWire"
	/// </summary>
	internal class Int64sWireHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public Int64sWire value_Renamed;
		public Int64sWireHolder()
		{
		}
		public Int64sWireHolder(Int64sWire initial)
		{
			value_Renamed = initial;
		}
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held value with whatever the helper decodes.
			value_Renamed = Int64sWireHelper.read(in_Renamed);
		}
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			Int64sWireHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return Int64sWireHelper.type();
		}
	}
}
