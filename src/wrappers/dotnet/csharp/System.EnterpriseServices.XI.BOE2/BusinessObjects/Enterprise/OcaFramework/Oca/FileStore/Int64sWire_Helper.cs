/*
 * Converts Int64sWire values to and from CORBA streams and Any containers, and describes them with
 * a struct type code. write and read handle MS, then LS, as a long and an unsigned long. type()
 * declares the members in that same order, so these three methods must change together. The type
 * code is built once and cached.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of struct "Int64sWire"
	/// </summary>
	internal class Int64sWireHelper
	{
		/// <summary>
		/// Marshals val into a fresh stream from the Any, then loads that data back into the Any
		/// with type(), so the Any holds both the data and its type code.
		/// </summary>
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, Int64sWire val)
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		    write(out_Renamed, val);
		    any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static Int64sWire extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		    Int64sWire result_Renamed;
		    // Only an Any whose type code is equivalent to this struct's is decoded; any other Any
		    // raises BAD_OPERATION instead of being read with the wrong layout.
		    if (any.type().equivalent(type()))
		        result_Renamed = read(any.create_input_stream());
		    else
		        throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		    return result_Renamed;
		}
		
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
		    // Built on the first call and reused afterwards, including by the alias helper's type
		    // code.
		    if (typeCode_ == null)
		    {
		        BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
		        BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
		        _members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		        _members0[0].name = "MS";
		        _members0[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long);
		        _members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
		        _members0[1].name = "LS";
		        _members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
		        typeCode_ = orb.create_struct_tc(id(), "Int64sWire", _members0);
		    }
		    return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAfs/Int64sWire:1.0";
		}
		
		public static Int64sWire read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		    Int64sWire result = new Int64sWire();
		    result.MS = in_Renamed.read_long();
		    result.LS = in_Renamed.read_ulong();
		    return result;
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, Int64sWire val)
		{
			out_Renamed.write_long(val.MS);
			out_Renamed.write_ulong(val.LS);
		}
	}
}
