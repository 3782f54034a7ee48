/*
 * Declares the FileProp record of three fields, CORBA marshalling support for the record, for its
 * sequence and for an alias of it, plus a set of short constants. Each helper writes fields to an
 * OutputStream and reads them back from an InputStream in one fixed order. It builds its TypeCode
 * lazily and moves values in and out of an Any by round-tripping through its own streams. Holder
 * classes wrap a value as Streamable by delegating to the helpers, and the sequence helper encodes
 * each element through the alias helper, which reuses the record's encoding.
 */
#region DataType
using System;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore {

	/// <summary>
	/// Plain record with public fields; the parameterless constructor leaves m_filename null and
	/// both integers 0.
	/// </summary>
	internal class FileProp : IDLEntity {
		public String m_filename;
		public int m_attr;
		public int m_size;

		public FileProp(){}

		public FileProp(String m_filename, int m_attr, int m_size) {
			this.m_filename = m_filename;
			this.m_attr = m_attr;
			this.m_size = m_size;
		}
	}

	/// <summary>
	/// Static marshalling for FileProp. read and write must keep the field order filename, attr,
	/// size, which is also the member order declared in type().
	/// </summary>
	internal class FilePropHelper {
		private static TypeCode typeCode_;
		
		/// <summary>
		/// Encodes val into a new stream from the Any, then has the Any read that encoding back
		/// under type(), so the Any ends up holding val's encoded form tagged with this TypeCode.
		/// </summary>
		public static void insert(Any any, FileProp val) {
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			any.read_value(_out.create_input_stream(), type());
		}
		
		public static FileProp extract(Any any) {
			FileProp _result;
			// An Any holding any other type throws BAD_OPERATION instead of being decoded.
			if (any.type().equivalent(type())) {
				_result = read(any.create_input_stream());
			}
			else {
				throw new BAD_OPERATION();
			}
			return _result;
		}
		
		public static TypeCode type()	{
			// Built on the first call and cached in typeCode_; later calls return the same
			// instance.
			if (typeCode_ == null) {
				ORB orb = ORBHelper.init();
				StructMember[] _members = new StructMember[3];
				_members[0] = new StructMember();
				_members[0].name = "m_filename";
				// wstring matches read_wstring and write_wstring below, and IDL long, a 32-bit
				// type, matches the int fields.
				_members[0].type = orb.get_primitive_tc(TCKind.tk_wstring);
				_members[1] = new StructMember();
				_members[1].name = "m_attr";
				_members[1].type = orb.get_primitive_tc(TCKind.tk_long);
				_members[2] = new StructMember();
				_members[2].name = "m_size";
				_members[2].type = orb.get_primitive_tc(TCKind.tk_long);
				typeCode_ = orb.create_struct_tc(id(), "FileProp", _members);
			}
			return typeCode_;
		}
		
		public static String id() {
			return "IDL:OCA/OCAfs/FileProp:1.0";
		}
		
		/// <summary>
		/// Each read consumes exactly what the matching write produced, in the same order.
		/// </summary>
		public static FileProp read(InputStream in_Renamed) {
			FileProp _result = new FileProp();
			_result.m_filename = in_Renamed.read_wstring();
			_result.m_attr = in_Renamed.read_long();
			_result.m_size = in_Renamed.read_long();
			return _result;
		}
		
		public static void write(OutputStream out_Renamed, FileProp val) {
			out_Renamed.write_wstring( val.m_filename);
			out_Renamed.write_long( val.m_attr);
			out_Renamed.write_long( val.m_size);
		}
	}
	
	/// <summary>
	/// Wraps a FileProp as Streamable; _read replaces value_Renamed with a newly decoded object.
	/// </summary>
	internal class FilePropHolder:Streamable {
		public FileProp value_Renamed;
		
		public FilePropHolder(){}

		public FilePropHolder(FileProp initial) {
			value_Renamed = initial;
		}
		
		public void _read(InputStream in_Renamed) {
			value_Renamed = FilePropHelper.read(in_Renamed);
		}
		
		public void _write(OutputStream out_Renamed) {
			FilePropHelper.write(out_Renamed,value_Renamed);
		}
		
		public TypeCode _type() {
			return FilePropHelper.type();
		}
	}

	/// <summary>
	/// Marshals FileProp arrays as a count followed by the elements.
	/// </summary>
	internal class FilePropSeqHelper {
		private static TypeCode typeCode_;
		
		public static void insert(Any any, FileProp[] val) {
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			any.read_value(_out.create_input_stream(), type());
		}
		
		public static FileProp[] extract(Any any) {
			FileProp[] _result;
			if (any.type().equivalent(type())) {
				_result = read(any.create_input_stream());
			}
			else {
				throw new BAD_OPERATION();
			}
			return _result;
		}
		
		public static TypeCode type()	{
			if (typeCode_ == null) {
				ORB orb = ORBHelper.init();
				// A bound of 0 makes the sequence unbounded; elements are typed by the
				// FileProp_TYPE alias rather than by the struct directly.
				typeCode_ = orb.create_alias_tc(id(), "FilePropSeq", orb.create_sequence_tc(0, FileProp_TYPEHelper.type()));
			}
			return typeCode_;
		}
		
		public static String id() {
			return "IDL:OCA/OCAfs/FilePropSeq:1.0";
		}
		
		public static FileProp[] read(InputStream in_Renamed) {
			FileProp[] _result;
			// The count comes first; for example, a count of 2 leads to two element reads, each of
			// a wstring followed by two longs.
			int _len0 = in_Renamed.read_ulong();
			_result = new FileProp[_len0];
			for (int _o1 = 0;_o1 < _result.Length; ++_o1) {
				_result[_o1] = FileProp_TYPEHelper.read(in_Renamed);
			}

			return _result;
		}
		
		public static void write(OutputStream out_Renamed, FileProp[] val) {
			// val must not be null, since val.Length would throw NullReferenceException; an empty
			// array writes only a zero count.
			out_Renamed.write_ulong(val.Length);
			for (int _i0 = 0;_i0 < val.Length; ++_i0) {
				FileProp_TYPEHelper.write(out_Renamed, val[_i0]);
			}
		}
	}
	
	/// <summary>
	/// Same holder pattern as FilePropHolder, for an array.
	/// </summary>
	internal class FilePropSeqHolder:Streamable {
		public FileProp[] value_Renamed;
		
		public FilePropSeqHolder(){}

		public FilePropSeqHolder(FileProp[] initial) {
			value_Renamed = initial;
		}
		
		public void _read(InputStream in_Renamed) {
			value_Renamed = FilePropSeqHelper.read(in_Renamed);
		}
		
		public void _write(OutputStream out_Renamed) {
			FilePropSeqHelper.write(out_Renamed,value_Renamed);
		}
		
		public TypeCode _type() {
			return FilePropSeqHelper.type();
		}
	}

	/// <summary>
	/// Alias helper: read and write delegate to FilePropHelper, so the alias and the struct share
	/// one wire format, while type() wraps the struct's TypeCode under its own id.
	/// </summary>
	internal class FileProp_TYPEHelper {
		private static TypeCode typeCode_;
		
		public static void insert(Any any, FileProp val) {
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			any.read_value(_out.create_input_stream(), type());
		}
		
		public static FileProp extract(Any any) {
			FileProp _result;
			if (any.type().equivalent(type())) {
				_result = read(any.create_input_stream());
			}
			else {
				throw new BAD_OPERATION();
			}
			return _result;
		}
		
		public static TypeCode type()	{
			if (typeCode_ == null) {
				ORB orb = ORBHelper.init();
				typeCode_ = orb.create_alias_tc(id(), "FileProp_TYPE", FilePropHelper.type());
			}
			return typeCode_;
		}
		
		public static String id() {
			return "IDL:OCA/OCAfs/FileProp_TYPE:1.0";
		}
		
		public static FileProp read(InputStream in_Renamed) {
			return FilePropHelper.read(in_Renamed);
		}
		
		public static void write(OutputStream out_Renamed, FileProp val) {
			FilePropHelper.write(out_Renamed,val);
		}
	}
	
	/// <summary>
	/// Each value is passed through SupportClassEBUS.Identity and then narrowed to short. Because
	/// the fields are static readonly rather than const, they are set during type initialization
	/// and cannot serve as switch case labels.
	/// </summary>
	internal struct FileStore_Fields {
		public static readonly short interface_num = (short) SupportClassEBUS.Identity(25L);
		public static readonly short ERR_UNDEFINED = (short) SupportClassEBUS.Identity(6400L);
		public static readonly short ERR_NO_DISK_SPACE = (short) SupportClassEBUS.Identity(6401L);
		public static readonly short ERR_FILE_NOT_FOUND = (short) SupportClassEBUS.Identity(6402L);
		public static readonly short ERR_BAD_FRSURL = (short) SupportClassEBUS.Identity(6403L);
		public static readonly short ERR_FILESYS_OP_ERROR = (short) SupportClassEBUS.Identity(6404L);
		public static readonly short ERR_NO_OVERWRITE = (short) SupportClassEBUS.Identity(6405L);
		public static readonly short ERR_FAIL_CREATE_DIR = (short) SupportClassEBUS.Identity(6406L);
		public static readonly short ERR_FAIL_CREATE_UNIQUE = (short) SupportClassEBUS.Identity(6407L);
		public static readonly short ERR_ACCESS_DENIED = (short) SupportClassEBUS.Identity(6408L);
		public static readonly short ERR_FAIL_COPY = (short) SupportClassEBUS.Identity(6409L);
		public static readonly short ERR_FAIL_INIT = (short) SupportClassEBUS.Identity(6416L);
		public static readonly short ERR_INTERNAL = (short) SupportClassEBUS.Identity(6417L);
		public static readonly short ERR_OUT_OF_MEMORY = (short) SupportClassEBUS.Identity(6418L);
		public static readonly short ERR_SERVICE_DISABLED = (short) SupportClassEBUS.Identity(6419L);
#endregion
	}
}
