/*
 * Marshals InfoStore values to and from CORBA streams and Any containers. It covers a nine-field
 * record in two wire forms (one with property sequences, one with strings), alias types over each
 * record, and unbounded sequences of those records, of 32-bit IDs and of ObjectID_Ex values. The
 * helpers here write and read values in one fixed order and build a TypeCode on first request,
 * which they keep in a static field. insert and extract use that TypeCode to load a value into an
 * Any and to refuse an Any of another type. The holders wrap one value in a public field and
 * forward the Streamable calls to a helper. Sequence helpers call element helpers, and alias
 * helpers call struct helpers, so each record's encoding lives in one place.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore {
	/// <summary>
	/// Wraps a single InfoStore reference for Streamable callers; all three members hand off to
	/// InfoStoreHelper, so the wire form is whatever that helper reads and writes.
	/// </summary>
	internal class InfoStoreHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		/// <summary>
		/// Null after the parameterless constructor; _read replaces it, and _write sends whatever
		/// it holds at the moment of the call.
		/// </summary>
		public InfoStore value_Renamed;
		public InfoStoreHolder () {
		}
		public InfoStoreHolder (InfoStore initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// Assigns a newly read value to the field instead of changing the object it held, so
			// other references to the previous value are not affected.
			value_Renamed = InfoStoreHelper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			InfoStoreHelper.write (out_Renamed, value_Renamed);
		}
		/// <summary>
		/// Reports the helper's TypeCode, so the holder and its helper describe the same type.
		/// </summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return InfoStoreHelper.type ();
		}
	}
	/// <summary>
	/// Marshals ObjectID_Ex arrays as an unbounded CORBA sequence under its own alias repository
	/// id; every element goes through ObjectIDExHelper.
	/// </summary>
	internal class InfoWireObjectIDExsHelper {
		/// <summary>
		/// Stays null until type() first runs, then is reused by insert, extract and later type()
		/// calls.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		/// <summary>
		/// Encodes val into a fresh output stream from the Any, then loads the Any from an input
		/// stream over those bytes together with this alias TypeCode, so the Any carries both value
		/// and type. val must not be null, because write reads val.Length.
		/// </summary>
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, ObjectID_Ex[] val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static ObjectID_Ex[] extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			ObjectID_Ex[] result__;
			// Only an Any whose TypeCode is equivalent to this alias is decoded; any other type
			// raises BAD_OPERATION before anything is read.
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			// Lazy creation: the first call builds the TypeCode and stores it, and later calls
			// return that same instance without touching the ORB.
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init ();
				// A sequence TypeCode with bound 0, which in CORBA marks an unbounded sequence, is
				// wrapped in an alias with id() and the name InfoWireObjectIDExs; the element
				// TypeCode comes from ObjectIDExHelper, so that helper must be able to build its
				// own first.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDExsHelper.id (), "InfoWireObjectIDExs", orb.create_sequence_tc (0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.type ()));
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/InfoWireObjectIDExs:1.0";
		}
		public static ObjectID_Ex[] read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			ObjectID_Ex[] result__;
			// The wire form is a ulong element count followed by the elements; the count sizes the
			// array, so an empty sequence yields a zero-length array and the loop body never runs.
			int length__ = in_Renamed.read_ulong ();
			result__ = new ObjectID_Ex[length__];
			// Elements are read in order from the same stream, each consuming what
			// ObjectIDExHelper reads for it; any mismatch there shifts every later element.
			for (int i__ = 0; i__ < length__; i__++) {
				result__[i__] = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.read(in_Renamed);
			}
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ObjectID_Ex[] val) {
			// Example: a three-element array writes the count 3 and then three encoded elements,
			// which read turns back into a three-element array in the same order.
			int length__ = val.Length;
			out_Renamed.write_ulong (length__);
			for (int i__ = 0; i__ < length__; i__++) {
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectIDExHelper.write(out_Renamed, val[i__]);
			}
		}
	}
	/// <summary>
	/// Streamable wrapper for an ObjectID_Ex array; _read replaces the whole array with the new one
	/// allocated by InfoWireObjectIDExsHelper.read.
	/// </summary>
	internal class InfoWireObjectIDExsHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public ObjectID_Ex[] value_Renamed;
		public InfoWireObjectIDExsHolder () {
		}
		public InfoWireObjectIDExsHolder (ObjectID_Ex[] initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = InfoWireObjectIDExsHelper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			InfoWireObjectIDExsHelper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return InfoWireObjectIDExsHelper.type ();
		}
	}
	/// <summary>
	/// Marshals int arrays as an unbounded sequence of CORBA ulong under the InfoWireObjectIDs
	/// alias; unlike the other sequence helpers here, it moves the elements with one bulk array
	/// call instead of a per-element loop.
	/// </summary>
	internal class InfoWireObjectIDsHelper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, int[] val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static int[] extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			int[] result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init ();
				// The element TypeCode is the ORB's primitive ulong, so the type describes
				// unsigned 32-bit values while the C# array holds signed ints of the same width.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDsHelper.id (), "InfoWireObjectIDs", orb.create_sequence_tc (0, orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong)));
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/InfoWireObjectIDs:1.0";
		}
		public static int[] read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			int[] result__;
			// Count first, then that many ulongs; read_ulong_array fills result__ from index 0 for
			// exactly length__ items, so a zero count gives an empty array.
			int length__ = in_Renamed.read_ulong ();
			result__ = new int[length__];
			in_Renamed.read_ulong_array (result__, 0, length__);
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int[] val) {
			// Example: {5, 9} is written as the count 2 followed by the ulongs 5 and 9. A null val
			// fails at val.Length before anything reaches the stream.
			int length__ = val.Length;
			out_Renamed.write_ulong (length__);
			out_Renamed.write_ulong_array (val, 0, length__);
		}
	}
	/// <summary>
	/// Streamable wrapper for an int ID array, forwarding all three members to
	/// InfoWireObjectIDsHelper.
	/// </summary>
	internal class InfoWireObjectIDsHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public int[] value_Renamed;
		public InfoWireObjectIDsHolder () {
		}
		public InfoWireObjectIDsHolder (int[] initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = InfoWireObjectIDsHelper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			InfoWireObjectIDsHelper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return InfoWireObjectIDsHelper.type ();
		}
	}
	/// <summary>
	/// Sequence helper for info_wire_ob3 records; elements are written and read through
	/// info_wire_ob3_TYPEHelper, so the sequence's element type is the alias rather than the bare
	/// struct.
	/// </summary>
	public sealed class InfoWireObjects3Helper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob3[] val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob3[] extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob3[] result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				// This helper takes its ORB from ORB.init() directly, while the internal helpers
				// here go through ORBHelper.init().
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init ();
				// The element TypeCode comes from info_wire_ob3_TYPEHelper, which wraps the struct
				// TypeCode of info_wire_ob3Helper, so a first call here may also build and cache
				// both of those.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjects3Helper.id (), "InfoWireObjects3", orb.create_sequence_tc (0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3_TYPEHelper.type ()));
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/InfoWireObjects3:1.0";
		}
		public static info_wire_ob3[] read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			info_wire_ob3[] result__;
			// Count-prefixed like the other sequences; each record is decoded in full, all nine
			// fields, before the next one starts.
			int length__ = in_Renamed.read_ulong ();
			result__ = new info_wire_ob3[length__];
			for (int i__ = 0; i__ < length__; i__++) {
				result__[i__] = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3_TYPEHelper.read(in_Renamed);
			}
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob3[] val) {
			// val must be non-null for val.Length, and each element is handed to the alias helper,
			// which passes it to the struct writer that reads its fields.
			int length__ = val.Length;
			out_Renamed.write_ulong (length__);
			for (int i__ = 0; i__ < length__; i__++) {
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3_TYPEHelper.write(out_Renamed, val[i__]);
			}
		}
	}
	/// <summary>
	/// Streamable wrapper for an info_wire_ob3 array; the parameterless constructor leaves the
	/// array null until _read runs or the caller sets it.
	/// </summary>
	public sealed class InfoWireObjects3Holder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public info_wire_ob3[] value_Renamed;
		public InfoWireObjects3Holder () {
		}
		public InfoWireObjects3Holder (info_wire_ob3[] initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = InfoWireObjects3Helper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			InfoWireObjects3Helper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return InfoWireObjects3Helper.type ();
		}
	}
	/// <summary>
	/// Sequence helper for info_wire_ob records, the form whose three info fields are property
	/// arrays; elements go through info_wire_ob_TYPEHelper.
	/// </summary>
	internal class InfoWireObjectsHelper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob[] val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob[] extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob[] result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init ();
				// The element TypeCode is the info_wire_ob_TYPE alias, so a first call can also
				// build the info_wire_ob struct TypeCode, which requests SeqPropertyHelper's
				// TypeCode for its property fields.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectsHelper.id (), "InfoWireObjects", orb.create_sequence_tc (0, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob_TYPEHelper.type ()));
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/InfoWireObjects:1.0";
		}
		public static info_wire_ob[] read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			info_wire_ob[] result__;
			// A zero count gives an empty array; otherwise each slot is filled by decoding one
			// whole record, including its three nested property arrays.
			int length__ = in_Renamed.read_ulong ();
			result__ = new info_wire_ob[length__];
			for (int i__ = 0; i__ < length__; i__++) {
				result__[i__] = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob_TYPEHelper.read(in_Renamed);
			}
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob[] val) {
			// Writes the count, then every record in array order; a null element fails once the
			// struct helper reads its first field.
			int length__ = val.Length;
			out_Renamed.write_ulong (length__);
			for (int i__ = 0; i__ < length__; i__++) {
				BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob_TYPEHelper.write(out_Renamed, val[i__]);
			}
		}
	}
	/// <summary>
	/// Streamable wrapper for an info_wire_ob array, delegating all three members to
	/// InfoWireObjectsHelper.
	/// </summary>
	internal class InfoWireObjectsHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public info_wire_ob[] value_Renamed;
		public InfoWireObjectsHolder () {
		}
		public InfoWireObjectsHolder (info_wire_ob[] initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = InfoWireObjectsHelper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			InfoWireObjectsHelper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return InfoWireObjectsHelper.type ();
		}
	}
	/// <summary>
	/// Plain data record filled and read by info_wire_obHelper; its fields map one-to-one, in
	/// declaration order, onto the nine members of the info_wire_ob struct TypeCode.
	/// </summary>
	public class info_wire_ob : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		public int uid;
		public int parentId;
		public string name;
		/// <summary>
		/// Holds the wire's unsigned 16-bit value in a signed short of the same width; options and
		/// lastTimeStamp likewise hold unsigned 32-bit wire values in signed ints.
		/// </summary>
		public short objType;
		public int options;
		public int lastTimeStamp;
		/// <summary>
		/// The parameterless constructor leaves these arrays null and the numbers zero; the wire
		/// form of each array is whatever SeqPropertyHelper reads and writes.
		/// </summary>
		public property[] propBag;
		public property[] scheduleInfo;
		public property[] processingInfo;
		public info_wire_ob () {
		}
		/// <summary>
		/// Copies each argument into the field of the same name without checks; arrays are stored
		/// by reference, so later changes to them show through the record.
		/// </summary>
		public info_wire_ob (int uid, int parentId, string name, short objType, int options, int lastTimeStamp, property[] propBag, property[] scheduleInfo, property[] processingInfo) {
			this.uid = uid;
			this.parentId = parentId;
			this.name = name;
			this.objType = objType;
			this.options = options;
			this.lastTimeStamp = lastTimeStamp;
			this.propBag = propBag;
			this.scheduleInfo = scheduleInfo;
			this.processingInfo = processingInfo;
		}
	}
	public sealed class info_wire_ob3 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		public int uid;
		public int parentId;
		public string name;
		public short objType;
		public int options;
		public int lastTimeStamp;
		/// <summary>
		/// Narrow strings on the wire (CORBA string), unlike name, which travels as a wide string.
		/// </summary>
		public string propBag;
		public string scheduleInfo;
		public string processingInfo;
		public info_wire_ob3 () {
		}
		/// <summary>
		/// Field-by-field copy with no validation; null strings are stored as given.
		/// </summary>
		public info_wire_ob3 (int uid, int parentId, string name, short objType, int options, int lastTimeStamp, string propBag, string scheduleInfo, string processingInfo) {
			this.uid = uid;
			this.parentId = parentId;
			this.name = name;
			this.objType = objType;
			this.options = options;
			this.lastTimeStamp = lastTimeStamp;
			this.propBag = propBag;
			this.scheduleInfo = scheduleInfo;
			this.processingInfo = processingInfo;
		}
	}
	/// <summary>
	/// Encodes and decodes one info_wire_ob3 struct; type(), read and write list the same nine
	/// fields in the same order, and the three must stay aligned.
	/// </summary>
	public sealed class info_wire_ob3Helper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob3 val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob3 extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob3 result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init ();
				// Exactly nine members, indexed 0 to 8 in wire order; adding a field means growing
				// this array and adding matching read and write steps at the same position.
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members__ = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [9];
				_members__[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[0].name = "uid";
				// uid and parentId take their TypeCode from UIDHelper rather than a primitive, and
				// read and write also go through UIDHelper for these two fields.
				_members__[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.type();
				_members__[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[1].name = "parentId";
				_members__[1].type = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.type();
				_members__[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[2].name = "name";
				// name is a wide string while the last three members are narrow strings, so the
				// same C# string type travels two different ways within this struct.
				_members__[2].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members__[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[3].name = "objType";
				_members__[3].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ushort);
				_members__[4] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[4].name = "options";
				_members__[4].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[5] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[5].name = "lastTimeStamp";
				_members__[5].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[6] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[6].name = "propBag";
				_members__[6].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_string);
				_members__[7] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[7].name = "scheduleInfo";
				_members__[7].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_string);
				_members__[8] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[8].name = "processingInfo";
				_members__[8].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_string);
				// The struct TypeCode gets the repository id from id() and the name info_wire_ob3;
				// once stored, later calls skip all of the member construction.
				typeCode_ = orb.create_struct_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3Helper.id (), "info_wire_ob3", _members__);
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/info_wire_ob3:1.0";
		}
		public static info_wire_ob3 read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// Starts from an empty record and fills it in the order the fields were written; the
			// stream carries no field tags, so position alone decides which value lands in which
			// field.
			info_wire_ob3 result__ = new info_wire_ob3 ();
			// Order traced: two UIDs, then the wide-string name, one ushort, two ulongs and three
			// narrow strings, nine reads in all.
			result__.uid = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.read(in_Renamed);
			result__.parentId = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.read(in_Renamed);
			result__.name = in_Renamed.read_wstring ();
			result__.objType = in_Renamed.read_ushort ();
			result__.options = in_Renamed.read_ulong ();
			result__.lastTimeStamp = in_Renamed.read_ulong ();
			result__.propBag = in_Renamed.read_string ();
			result__.scheduleInfo = in_Renamed.read_string ();
			result__.processingInfo = in_Renamed.read_string ();
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob3 val) {
			// Mirror of read, with the same nine steps in the same order; val must not be null,
			// since val.uid is read first.
			BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.write(out_Renamed, val.uid);
			BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.UIDHelper.write(out_Renamed, val.parentId);
			out_Renamed.write_wstring (val.name);
			out_Renamed.write_ushort (val.objType);
			out_Renamed.write_ulong (val.options);
			out_Renamed.write_ulong (val.lastTimeStamp);
			out_Renamed.write_string (val.propBag);
			out_Renamed.write_string (val.scheduleInfo);
			out_Renamed.write_string (val.processingInfo);
		}
	}
	/// <summary>
	/// Streamable wrapper around one info_wire_ob3 record, forwarding to info_wire_ob3Helper.
	/// </summary>
	public sealed class info_wire_ob3Holder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public info_wire_ob3 value_Renamed;
		public info_wire_ob3Holder () {
		}
		public info_wire_ob3Holder (info_wire_ob3 initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = info_wire_ob3Helper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			info_wire_ob3Helper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return info_wire_ob3Helper.type ();
		}
	}
	/// <summary>
	/// Alias helper for info_wire_ob3: read and write pass straight to info_wire_ob3Helper, so the
	/// bytes are identical, and only the TypeCode differs, naming the alias info_wire_ob3_TYPE over
	/// the struct.
	/// </summary>
	public sealed class info_wire_ob3_TYPEHelper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob3 val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob3 extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob3 result__;
			// Compares against the alias TypeCode, whereas info_wire_ob3Helper.extract compares
			// against the struct TypeCode.
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init ();
				// Wraps the struct TypeCode from info_wire_ob3Helper, which is built first if it
				// has not been cached yet.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3_TYPEHelper.id (), "info_wire_ob3_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3Helper.type ());
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/info_wire_ob3_TYPE:1.0";
		}
		public static info_wire_ob3 read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			return BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3Helper.read(in_Renamed);
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob3 val) {
			BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3Helper.write(out_Renamed, val);
		}
	}
	/// <summary>
	/// Encodes one info_wire_ob struct; unlike info_wire_ob3Helper, it writes uid and parentId as
	/// primitive ulongs and the three info fields as property arrays through SeqPropertyHelper.
	/// </summary>
	internal class info_wire_obHelper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init ();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members__ = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember [9];
				_members__[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[0].name = "uid";
				// A primitive ulong here, where the ob3 struct uses UIDHelper's TypeCode for the
				// same two members.
				_members__[0].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[1].name = "parentId";
				_members__[1].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[2].name = "name";
				_members__[2].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members__[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[3].name = "objType";
				_members__[3].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ushort);
				_members__[4] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[4].name = "options";
				_members__[4].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[5] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[5].name = "lastTimeStamp";
				_members__[5].type = orb.get_primitive_tc (BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				_members__[6] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[6].name = "propBag";
				// The three trailing members share SeqPropertyHelper's TypeCode, so building this
				// struct TypeCode depends on that helper building its own.
				_members__[6].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.type();
				_members__[7] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[7].name = "scheduleInfo";
				_members__[7].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.type();
				_members__[8] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember ();
				_members__[8].name = "processingInfo";
				_members__[8].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.type();
				// Stored under the id() repository id with the name info_wire_ob; later calls
				// return it directly.
				typeCode_ = orb.create_struct_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_obHelper.id (), "info_wire_ob", _members__);
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/info_wire_ob:1.0";
		}
		public static info_wire_ob read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// Reads the six scalar fields and then the three property arrays in TypeCode order;
			// how many bytes a record takes depends on what SeqPropertyHelper consumes for each
			// array.
			info_wire_ob result__ = new info_wire_ob ();
			result__.uid = in_Renamed.read_ulong ();
			result__.parentId = in_Renamed.read_ulong ();
			result__.name = in_Renamed.read_wstring ();
			result__.objType = in_Renamed.read_ushort ();
			result__.options = in_Renamed.read_ulong ();
			result__.lastTimeStamp = in_Renamed.read_ulong ();
			result__.propBag = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.read(in_Renamed);
			result__.scheduleInfo = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.read(in_Renamed);
			result__.processingInfo = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.read(in_Renamed);
			return result__;
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob val) {
			// Same order as read and as the TypeCode members; swapping any two steps here without
			// changing the others would make readers assign values to the wrong fields.
			out_Renamed.write_ulong (val.uid);
			out_Renamed.write_ulong (val.parentId);
			out_Renamed.write_wstring (val.name);
			out_Renamed.write_ushort (val.objType);
			out_Renamed.write_ulong (val.options);
			out_Renamed.write_ulong (val.lastTimeStamp);
			BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.write(out_Renamed, val.propBag);
			BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.write(out_Renamed, val.scheduleInfo);
			BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.write(out_Renamed, val.processingInfo);
		}
	}
	/// <summary>
	/// Streamable wrapper around one info_wire_ob record, delegating to info_wire_obHelper.
	/// </summary>
	internal class info_wire_obHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public info_wire_ob value_Renamed;
		public info_wire_obHolder () {
		}
		public info_wire_obHolder (info_wire_ob initial) {
			value_Renamed = initial;
		}
		public void _read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = info_wire_obHelper.read (in_Renamed);
		}
		public void _write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			info_wire_obHelper.write (out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type () {
			return info_wire_obHelper.type ();
		}
	}
	/// <summary>
	/// Alias helper over info_wire_ob; read and write delegate to info_wire_obHelper, and its
	/// TypeCode is what InfoWireObjectsHelper uses as the sequence element type.
	/// </summary>
	internal class info_wire_ob_TYPEHelper {
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void insert (BusinessObjects.ThirdParty.OMG.CORBA.Any any, info_wire_ob val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream ();
			write (out_Renamed, val);
			any.read_value (out_Renamed.create_input_stream (), type ());
		}
		public static info_wire_ob extract (BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			info_wire_ob result__;
			if (any.type ().equivalent (type ())) {
				result__ = read(any.create_input_stream ());
			}
			else {
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result__;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type () {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init ();
				// Built on the struct TypeCode from info_wire_obHelper, which that helper creates
				// and caches first if needed.
				typeCode_ = orb.create_alias_tc (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob_TYPEHelper.id (), "info_wire_ob_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_obHelper.type ());
			}
			return typeCode_;
		}
		public static string id () {
			return "IDL:OCA/OCAi/info_wire_ob_TYPE:1.0";
		}
		public static info_wire_ob read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			// Same bytes as info_wire_obHelper.read; the alias adds nothing to the stream.
			return BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_obHelper.read(in_Renamed);
		}
		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, info_wire_ob val) {
			BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_obHelper.write(out_Renamed, val);
		}
	}
}
