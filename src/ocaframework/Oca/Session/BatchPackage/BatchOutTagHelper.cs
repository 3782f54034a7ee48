/*
 * Converts BatchOutTag values to and from CORBA streams and Any containers, sending each tag as
 * its integer code in an unsigned long. insert and extract go through write and read, attaching or
 * checking the enum TypeCode that type() builds from id() and the member names.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using Any = BusinessObjects.ThirdParty.OMG.CORBA.Any;
	using BAD_OPERATION = BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION;
	using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
	using ORB = BusinessObjects.ThirdParty.OMG.CORBA.ORB;
	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	/// <summary>
	/// Generated from IDL definition of enum "BatchOutTag" 
	/// </summary>
	internal class BatchOutTagHelper
	{
		/// <summary>
		/// Built on the first type() call and reused by every later call.
		/// </summary>
		private static TypeCode typeCode_ = null;
		public static void insert(Any any, BatchOutTag s)
		{
			OutputStream out_stream = any.create_output_stream();
			write(out_stream, s);
			// Loads the marshalled code into the Any under the enum TypeCode, so a later extract
			// passes its equivalence check.
			any.read_value(out_stream.create_input_stream(), type());
		}
		public static BatchOutTag extract(Any any)
		{
			// An Any holding any other type raises BAD_OPERATION instead of having its contents
			// decoded as a tag.
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// The names must stay in the same order as the BatchOutTag codes, because an enum
				// TypeCode gives member i the ordinal i.
				System.String[] members = new System.String[14];
				members[0] = "CallFailureOutTAG";
				members[1] = "RightInfoOutTAG";
				members[2] = "LoadCacheBoolOutTAG";
				members[3] = "LoadCacheDWordOutTAG";
				members[4] = "LoadCacheStringOutTAG";
				members[5] = "AdmRightInfoOutTAG";
				members[6] = "AdmLoadCacheBoolOutTAG";
				members[7] = "AdmLoadCacheDWordOutTAG";
				members[8] = "AdmLoadCacheStringOutTAG";
				members[9] = "PrincipalsOutTAG";
				members[10] = "ProgIdsWithCustomRightsOutTAG";
				members[11] = "CheckExplicitRightDenyOutTAG";
				members[12] = "AdmLoadCacheExplicitBoolOutTAG";
				members[13] = "AdmLoadCacheExplicitDWordOutTAG";
				typeCode_ = orb.create_enum_tc(id(), "BatchOutTag", members);
			}
			return typeCode_;
		}

		public static System.String id()
		{
			return "IDL:OCA/OCAs/Batch/BatchOutTag:1.0";
		}

		public static BatchOutTag read(InputStream _in)
		{
			// A code outside 0 to 13 read from the stream fails in from_int's array lookup.
			return BatchOutTag.from_int(_in.read_ulong());
		}

		public static void write(OutputStream _out, BatchOutTag s)
		{
			_out.write_ulong(s.value_Renamed());
		}
	}
}
