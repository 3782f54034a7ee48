/*
 * Converts AdmLoadCacheDWordOutStruct values to and from CORBA streams and Any containers. The
 * write and read methods handle the four fields in one fixed order: two booleans, then two
 * unsigned longs. The insert and extract methods are built on them, and type() describes the same
 * members in the same order. The type code is built once and kept in a shared static field.
 */
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;


namespace  BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{


	/// <summary> Helper class for : AdmLoadCacheDWordOutStruct
	/// </summary>
	internal class AdmLoadCacheDWordOutStructHelper
	{
		/// <summary>
		/// Encodes val through write into a stream made by the Any, then loads those bytes back
		/// into the Any tagged with type(), so the Any carries both the value and its type code.
		/// </summary>
		public static void  insert(Any any, AdmLoadCacheDWordOutStruct val)
		{
			OutputStream os = any.create_output_stream();
			write(os, val);
			any.read_value(os.create_input_stream(), type());
		}
				
		public static AdmLoadCacheDWordOutStruct extract(Any any)
		{
			AdmLoadCacheDWordOutStruct result;
			// Only an Any whose type code is equivalent to this struct's is decoded; any other
			// raises BAD_OPERATION instead of reading the bytes as this layout.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		
		private static TypeCode typeCode_;
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = Helper.ORBHelper.init();
				StructMember[] _members = new StructMember[4];
				_members[0] = new StructMember();
				_members[0].name = "AggregateParentObject";
				_members[0].type = orb.get_primitive_tc(TCKind.tk_boolean);
				_members[1] = new StructMember();
				_members[1].name = "AggregateParentGroup";
				_members[1].type = orb.get_primitive_tc(TCKind.tk_boolean);
				_members[2] = new StructMember();
				_members[2].name = "MinRight";
				_members[2].type = orb.get_primitive_tc(TCKind.tk_ulong);
				_members[3] = new StructMember();
				_members[3].name = "MaxRight";
				_members[3].type = orb.get_primitive_tc(TCKind.tk_ulong);
				typeCode_ = orb.create_struct_tc(id(), "AdmLoadCacheDWordOutStruct", _members);
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAs/Batch/AdmLoadCacheDWordOutStruct:1.0";
		}
		
		public static AdmLoadCacheDWordOutStruct read(InputStream in_Renamed)
		{
			AdmLoadCacheDWordOutStruct result = new AdmLoadCacheDWordOutStruct();
			result.AggregateParentObject = in_Renamed.read_boolean();
			result.AggregateParentGroup = in_Renamed.read_boolean();
			result.MinRight = in_Renamed.read_ulong();
			result.MaxRight = in_Renamed.read_ulong();
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, AdmLoadCacheDWordOutStruct val)
		{	
			// Field order must mirror read exactly, since the stream carries no field names, only
			// values in sequence.
			out_Renamed.write_boolean(val.AggregateParentObject);
			out_Renamed.write_boolean(val.AggregateParentGroup);
			out_Renamed.write_ulong(val.MinRight);
			out_Renamed.write_ulong(val.MaxRight);
		}
	}
}
