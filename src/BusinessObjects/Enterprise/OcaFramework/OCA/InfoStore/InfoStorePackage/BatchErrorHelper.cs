/*
 * Converts BatchError records to and from CORBA streams and Any values. write emits each array as
 * an unsigned length followed by its elements, and read consumes them in the same order, so the
 * two must change together. insert and extract go through these stream methods, using the lazily
 * cached struct TypeCode from type.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;

using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;
#pragma warning disable 1591
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage
{

	internal class BatchErrorHelper
	{
		private static TypeCode typeCode_;

		public static void insert(Any any, BatchError val)
		{
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			// Reading the written bytes back into the Any stores the value and tags it with the
			// TypeCode that extract later checks.
			any.read_value(_out.create_input_stream(), type());
		}

		public static BatchError extract(Any any)
		{
			if (any.type().equivalent(type()))
			{
				InputStream _in = any.create_input_stream();
				return read(_in);
			}
			// An Any holding any other type is rejected rather than misread as three arrays.
			throw new BAD_OPERATION();
		}

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();

				StructMember[] _members = new StructMember[3];
				_members[0] = new StructMember();
				_members[0].name = "failedItems";
				// A sequence bound of 0 means unbounded in CORBA, so each array may have any
				// length.
				_members[0].type = orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_long));
				_members[1] = new StructMember();
				_members[1].name = "failureCodes";
				_members[1].type = orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_long));
				_members[2] = new StructMember();
				_members[2].name = "untriedItems";
				_members[2].type = orb.create_sequence_tc(0, orb.get_primitive_tc(TCKind.tk_long));

				typeCode_ = orb.create_struct_tc(id(), "BatchError", _members);
			}
			return typeCode_;
		}

		public static String id()
		{
			return "IDL:OCA/OCAi/InfoStore/BatchError:1.0";
		}

		public static BatchError read(InputStream in_Renamed)
		{
			BatchError _struct = new BatchError();
			// Each length prefix sizes a new array before its elements are read; a zero length
			// gives an empty array, not null.
			int _len0 = in_Renamed.read_ulong();
			_struct.failedItems = new int[_len0];
			in_Renamed.read_long_array(_struct.failedItems, 0, _len0);
			
			int _len1 = in_Renamed.read_ulong();
			_struct.failureCodes = new int[_len1];
			in_Renamed.read_long_array(_struct.failureCodes, 0, _len1);
			
			int _len2 = in_Renamed.read_ulong();
			_struct.untriedItems = new int[_len2];
			in_Renamed.read_long_array(_struct.untriedItems, 0, _len2);
			
			return _struct;
		}

		public static void write(OutputStream out_Renamed, BatchError val)
		{
			// Every array must be non-null, since its Length is read before anything is written.
			int _len0 = val.failedItems.Length;
			out_Renamed.write_ulong(_len0);
			out_Renamed.write_long_array(val.failedItems, 0, _len0);
			
			int _len1 = val.failureCodes.Length;
			out_Renamed.write_ulong(_len1);
			out_Renamed.write_long_array(val.failureCodes, 0, _len1);
			
			int _len2 = val.untriedItems.Length;
			out_Renamed.write_ulong(_len2);
			out_Renamed.write_long_array(val.untriedItems, 0, _len2);
			
		}
	}
}
#pragma warning restore 1591
