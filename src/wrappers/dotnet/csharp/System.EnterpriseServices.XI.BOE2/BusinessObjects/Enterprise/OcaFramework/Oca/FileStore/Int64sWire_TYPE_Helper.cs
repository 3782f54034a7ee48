/*
 * Handles the Int64sWire_TYPE alias, whose values are plain Int64sWire structs. Reading and
 * writing delegate to Int64sWireHelper, so the data bytes are identical to the struct's. Only the
 * type code differs: it is an alias wrapped around the struct's type code under its own repository
 * id.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of alias "Int64sWire_TYPE"
	/// </summary>
	internal class Int64sWire_TYPEHelper
	{
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, Int64sWire val)
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		    write(out_Renamed, val);
		    // The Any is tagged with the alias type code rather than the struct's, even though its
		    // data bytes match what Int64sWireHelper would write.
		    any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static Int64sWire extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		    Int64sWire result_Renamed;
		    if (any.type().equivalent(type()))
		        result_Renamed = read(any.create_input_stream());
		    else
		        throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		    return result_Renamed;
		}
		
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
		    if (typeCode_ == null)
		    {
		        BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
		        // Calls Int64sWireHelper.type(), which builds and caches the struct type code on
		        // its first use.
		        typeCode_ = orb.create_alias_tc(id(), "Int64sWire_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.Int64sWireHelper.type());
		    }
		    return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAfs/Int64sWire_TYPE:1.0";
		}
		
		public static Int64sWire read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		    return Int64sWireHelper.read(in_Renamed);
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, Int64sWire val)
		{
		    Int64sWireHelper.write(out_Renamed, val);
		}
	}
}
