/*
 * Marshals a set of batch-session structures to and from CORBA streams and Any values. Each helper
 * lazily builds and caches a struct type code on its first type() call, using the ORB from
 * ORBHelper.init(). Its write emits fields in a fixed order and its read consumes them in that
 * same order. insert writes a value into a stream and loads it back into an Any under that type
 * code, and extract checks the Any's type before reading. Each holder wraps one value and routes
 * the Streamable _read, _write and _type calls to its helper. BatchInChunk stores exactly one of
 * fifteen request structs, tagged by a numeric discriminator that its getters check.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{
	
	// ----------------------------------------
	// HELPER CLASSES
	// ----------------------------------------
	
	//
	// AdmLoadCacheInStructHelper
	//
	internal class AdmLoadCacheInStructHelper {
		/// <summary>
		/// Cached struct type code for AdmLoadCacheInStruct. It stays null until type() first runs,
		/// and that call's result is then shared by insert, extract and the holder's _type.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		//
		// Insert/Extract
		//
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdmLoadCacheInStruct val) {
			// The value is marshaled into a stream created by the Any itself. The Any then reads
			// that stream back with type(), so it ends up holding the encoded struct tagged with
			// this type code. A null val fails inside write when its fields are read.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str = any.create_output_stream();
			write(out_str, val);
			any.read_value(out_str.create_input_stream(), type());
		}
		
		public static AdmLoadCacheInStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			AdmLoadCacheInStruct result;
			// An Any whose type code is not equivalent to this struct's causes a BAD_OPERATION
			// throw, not a null or default result.
			if (any.type().equivalent(type()))
				result = read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			
			return result;
		}
		
		//
		// Type
		//
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
			if (typeCode_ == null) {
				// Members are declared in the same order that read and write use. Changing the
				// order in one place but not the others makes Any values decode into the wrong
				// fields.
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[4];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "RightID";
				// RightID takes its type code from RIGHTHelper, matching the RIGHTHelper.read and
				// RIGHTHelper.write calls. The remaining three members are wide strings.
				_members[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.type();
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "GroupID";
				_members[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "ObjectID";
				_members[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				_members[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[3].name = "ObjectType";
				_members[3].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_wstring);
				// The type code pairs the repository id from id() with the struct name and the
				// four members built above.
				typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheInStructHelper.id(), "AdmLoadCacheInStruct", _members);
			}
			return typeCode_;
		}
		
		//
		// Id
		//
		public static string id() {
			return _id;
		}
		
		/// <summary>
		/// Repository id embedded in the type code. extract's equivalence check compares against
		/// the type code that carries it.
		/// </summary>
		private const string _id = "IDL:OCA/OCAs/Batch/AdmLoadCacheInStruct:1.0";
		
		//
		// Read/Write
		//
		
		public static AdmLoadCacheInStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_str) {
			// Fields are read in the exact order write emits them: RightID, GroupID, ObjectID,
			// ObjectType. The stream carries no field names, so position alone links each value to
			// its field.
			AdmLoadCacheInStruct result = new AdmLoadCacheInStruct();
			result.RightID = BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.read(in_str);
			result.GroupID = in_str.read_wstring();
			result.ObjectID = in_str.read_wstring();
			result.ObjectType = in_str.read_wstring();
			return result;
		}
		
		/// <summary>
		/// Write order must mirror read and the member order in type(). val must be non-null
		/// because its fields are dereferenced directly.
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str, AdmLoadCacheInStruct val) {
			BusinessObjects.Enterprise.OcaFramework.Oca.Session.RIGHTHelper.write(out_str, val.RightID);
			out_str.write_wstring(val.GroupID);
			out_str.write_wstring(val.ObjectID);
			out_str.write_wstring(val.ObjectType);
		}
		
	}
	
	//
	// AdmLoadCacheInStructHolder
	//
	internal class AdmLoadCacheInStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		/// <summary>
		/// Wrapped value. It is null after the parameterless constructor until it is assigned or
		/// filled by _read.
		/// </summary>
		public AdmLoadCacheInStruct value_Renamed;
		
		public AdmLoadCacheInStructHolder() {
		}
		
		public AdmLoadCacheInStructHolder(AdmLoadCacheInStruct initial) {value_Renamed = initial;}
		
		/// <summary>
		/// Replaces the held value with a newly decoded struct instead of updating the old instance
		/// in place.
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = AdmLoadCacheInStructHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			AdmLoadCacheInStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
			return AdmLoadCacheInStructHelper.type();
		}
		
	}
	
	// ----------------------------------------
	// REGULAR CLASSES
	// ----------------------------------------
	
	//
	// AdmLoadCacheStringOutStruct
	//
	internal class AdmLoadCacheStringOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		/// <summary>
		/// On the wire this is two booleans followed by Right as a sequence handled by
		/// SeqNamesHelper, in the order of these declarations.
		/// </summary>
		public bool AggregateParentObject;
		public bool AggregateParentGroup;
		public string[] Right;
		
		public AdmLoadCacheStringOutStruct() {
		}
		
		public AdmLoadCacheStringOutStruct(bool AggregateParentObject, bool AggregateParentGroup, string[] Right) {
			this.AggregateParentObject = AggregateParentObject;
			this.AggregateParentGroup = AggregateParentGroup;
			this.Right = Right;
		}
	}
	
	//
	// AdmLoadCacheStringOutStructHelper
	//
	internal class AdmLoadCacheStringOutStructHelper {
		/// <summary>
		/// Cached type code for AdmLoadCacheStringOutStruct. It is built on the first type() call
		/// and reused afterwards.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		//
		// Insert/Extract
		//
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdmLoadCacheStringOutStruct val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str = any.create_output_stream();
			write(out_str, val);
			any.read_value(out_str.create_input_stream(), type());
		}
		
		public static AdmLoadCacheStringOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			AdmLoadCacheStringOutStruct result;
			// Same rule as the other helpers: a type mismatch throws BAD_OPERATION.
			if (any.type().equivalent(type()))
				result = read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			
			return result;
		}
		
		//
		// Type
		//
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "AggregateParentObject";
				_members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "AggregateParentGroup";
				_members[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "Right";
				// The Right member's type code comes from SeqNamesHelper, so it stays consistent
				// with the sequence marshaling in read and write.
				_members[2].type = BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.type();
				typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheStringOutStructHelper.id(), "AdmLoadCacheStringOutStruct", _members);
			}
			return typeCode_;
		}
		
		//
		// Id
		//
		public static string id() {
			return _id;
		}
		
		private const string _id = "IDL:OCA/OCAs/Batch/AdmLoadCacheStringOutStruct:1.0";
		
		//
		// Read/Write
		//
		
		public static AdmLoadCacheStringOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_str) {
			AdmLoadCacheStringOutStruct result = new AdmLoadCacheStringOutStruct();
			result.AggregateParentObject = in_str.read_boolean();
			result.AggregateParentGroup = in_str.read_boolean();
			// The sequence is decoded only after both booleans have been consumed, matching write.
			result.Right = BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(in_str);
			return result;
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str, AdmLoadCacheStringOutStruct val) {
			out_str.write_boolean(val.AggregateParentObject);
			out_str.write_boolean(val.AggregateParentGroup);
			// Right is handed to SeqNamesHelper as is, so its handling of a null or empty array
			// decides what is sent.
			BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(out_str, val.Right);
		}
		
	}
	
	//
	// AdmLoadCacheStringOutStructHolder
	//
	internal class AdmLoadCacheStringOutStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public AdmLoadCacheStringOutStruct value_Renamed;
		
		public AdmLoadCacheStringOutStructHolder() {
		}
		
		public AdmLoadCacheStringOutStructHolder(AdmLoadCacheStringOutStruct initial) {value_Renamed = initial;}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = AdmLoadCacheStringOutStructHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			AdmLoadCacheStringOutStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
			return AdmLoadCacheStringOutStructHelper.type();
		}
		
	}
	
	// ----------------------------------------
	// REGULAR CLASSES
	// ----------------------------------------
	
	//
	// AdmRightInfoOutStruct
	//
	internal class AdmRightInfoOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		public bool AggregateParentObject;
		public bool AggregateParentGroup;
		/// <summary>
		/// Reason is declared as tk_ulong in the type code and moved with read_ulong and
		/// write_ulong. All three places must change together if its width changes.
		/// </summary>
		public int Reason;
		
		public AdmRightInfoOutStruct() {
		}
		
		public AdmRightInfoOutStruct(bool AggregateParentObject, bool AggregateParentGroup, int Reason) {
			this.AggregateParentObject = AggregateParentObject;
			this.AggregateParentGroup = AggregateParentGroup;
			this.Reason = Reason;
		}
	}
	
	//
	// AdmRightInfoOutStructHelper
	//
	internal class AdmRightInfoOutStructHelper {
		/// <summary>
		/// Cached type code for AdmRightInfoOutStruct, built lazily by type().
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		//
		// Insert/Extract
		//
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, AdmRightInfoOutStruct val) {
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str = any.create_output_stream();
			write(out_str, val);
			any.read_value(out_str.create_input_stream(), type());
		}
		
		public static AdmRightInfoOutStruct extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any) {
			AdmRightInfoOutStruct result;
			if (any.type().equivalent(type()))
				result = read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			
			return result;
		}
		
		//
		// Type
		//
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
			if (typeCode_ == null) {
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[3];
				_members[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[0].name = "AggregateParentObject";
				_members[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
				_members[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[1].name = "AggregateParentGroup";
				_members[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_boolean);
				_members[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members[2].name = "Reason";
				// The unsigned long kind here matches the read_ulong and write_ulong calls used
				// for Reason.
				_members[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong);
				typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmRightInfoOutStructHelper.id(), "AdmRightInfoOutStruct", _members);
			}
			return typeCode_;
		}
		
		//
		// Id
		//
		public static string id() {
			return _id;
		}
		
		private const string _id = "IDL:OCA/OCAs/Batch/AdmRightInfoOutStruct:1.0";
		
		//
		// Read/Write
		//
		
		public static AdmRightInfoOutStruct read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_str) {
			AdmRightInfoOutStruct result = new AdmRightInfoOutStruct();
			result.AggregateParentObject = in_str.read_boolean();
			result.AggregateParentGroup = in_str.read_boolean();
			// Reason comes third, after both booleans, mirroring write.
			result.Reason = in_str.read_ulong();
			return result;
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_str, AdmRightInfoOutStruct val) {
			out_str.write_boolean(val.AggregateParentObject);
			out_str.write_boolean(val.AggregateParentGroup);
			out_str.write_ulong(val.Reason);
		}
		
	}
	
	//
	// AdmRightInfoOutStructHolder
	//
	internal class AdmRightInfoOutStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
		public AdmRightInfoOutStruct value_Renamed;
		
		public AdmRightInfoOutStructHolder() {
		}
		
		public AdmRightInfoOutStructHolder(AdmRightInfoOutStruct initial) {value_Renamed = initial;}
		
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed) {
			value_Renamed = AdmRightInfoOutStructHelper.read(in_Renamed);
		}
		
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed) {
			AdmRightInfoOutStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
			return AdmRightInfoOutStructHelper.type();
		}
		
	}
	
	// ----------------------------------------
	// REGULAR CLASSES
	// ----------------------------------------
	
	//
	// BatchInChunk
	//
	
	internal class BatchInChunk : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity {
		/// <summary>
		/// Union storage. _ob_v_ holds the payload as an object, _ob_i_ records whether any branch
		/// has been set, and _ob_d_ holds the branch number, from 0 to 14, written by the setters.
		/// </summary>
		internal object _ob_v_;
		internal bool _ob_i_;
		internal int _ob_d_;
		
		//
		// discriminator checking
		//
		
		internal static bool _OB_check(int d0, int d1) {
			// Branch test used by every getter. It is a plain equality between the stored
			// discriminator and the getter's own number.
			return ((d0 == d1));
		}
		
		public BatchInChunk() {
			// A new chunk has no branch. discriminator() and every getter throw BAD_OPERATION
			// until one of the setters has run.
			_ob_i_ = false;
		}
		
		//
		// discriminator check methods
		//
		
		public BatchInTag discriminator() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			// Converts the stored number into a BatchInTag through from_int, so the tag and the
			// setters' numbers must stay aligned.
			return BatchInTag.from_int(_ob_d_);
		}
		
		public LoadCacheInStruct LoadCacheBool() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			// Each getter follows the same pattern: confirm a branch is set, confirm it is this
			// getter's branch, then cast. For example, after AdmLoadCacheDWord(x) sets _ob_d_ to
			// 4, calling AdmLoadCacheBool() fails because 4 is not 3 and throws, while
			// AdmLoadCacheDWord() returns x.
			if (!_OB_check(_ob_d_, 0))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			// Branches 0, 1 and 2 all store a LoadCacheInStruct, so the discriminator alone tells
			// them apart. A successful cast does not prove the caller asked for the right branch.
			return (LoadCacheInStruct)_ob_v_;
		}
		
		public void LoadCacheBool(LoadCacheInStruct val) {
			// Every setter overwrites whichever branch was set before and drops the previous
			// payload.
			this._ob_i_ = true;
			this._ob_d_ = 0;
			// The value is stored without a null check, so a later getter for this branch returns
			// null.
			this._ob_v_ = val;
		}
		
		public LoadCacheInStruct LoadCacheDWord() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 1))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (LoadCacheInStruct)_ob_v_;
		}
		
		public void LoadCacheDWord(LoadCacheInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 1;
			this._ob_v_ = val;
		}
		
		public LoadCacheInStruct LoadCacheString() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 2))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (LoadCacheInStruct)_ob_v_;
		}
		
		public void LoadCacheString(LoadCacheInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 2;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branches 3, 4 and 5 share AdmLoadCacheInStruct, just as 0 to 2 share LoadCacheInStruct.
		/// </summary>
		public AdmLoadCacheInStruct AdmLoadCacheBool() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 3))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (AdmLoadCacheInStruct)_ob_v_;
		}
		
		public void AdmLoadCacheBool(AdmLoadCacheInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 3;
			this._ob_v_ = val;
		}
		
		public AdmLoadCacheInStruct AdmLoadCacheDWord() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 4))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (AdmLoadCacheInStruct)_ob_v_;
		}
		
		public void AdmLoadCacheDWord(AdmLoadCacheInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 4;
			this._ob_v_ = val;
		}
		
		public AdmLoadCacheInStruct AdmLoadCacheString() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 5))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (AdmLoadCacheInStruct)_ob_v_;
		}
		
		public void AdmLoadCacheString(AdmLoadCacheInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 5;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branches 6 to 8 each carry a distinct struct type, one per grant variant.
		/// </summary>
		public GrantRightBoolInStruct GrantRightBool() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 6))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (GrantRightBoolInStruct)_ob_v_;
		}
		
		public void GrantRightBool(GrantRightBoolInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 6;
			this._ob_v_ = val;
		}
		
		public GrantRightDWordInStruct GrantRightDWord() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 7))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (GrantRightDWordInStruct)_ob_v_;
		}
		
		public void GrantRightDWord(GrantRightDWordInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 7;
			this._ob_v_ = val;
		}
		
		public GrantRightStringInStruct GrantRightString() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 8))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (GrantRightStringInStruct)_ob_v_;
		}
		
		public void GrantRightString(GrantRightStringInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 8;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branch 9 is the only one that carries a RemoveRightInStruct.
		/// </summary>
		public RemoveRightInStruct RemoveRight() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 9))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (RemoveRightInStruct)_ob_v_;
		}
		
		public void RemoveRight(RemoveRightInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 9;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branch 10. Like the others, reading it after a different setter has run throws
		/// BAD_OPERATION.
		/// </summary>
		public PrincipalsInStruct GetPrincipals() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 10))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (PrincipalsInStruct)_ob_v_;
		}
		
		public void GetPrincipals(PrincipalsInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 10;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branch 11 holds a ProgIdsWithCustomRightsInStruct.
		/// </summary>
		public ProgIdsWithCustomRightsInStruct GetProgIdsWithCustomRights() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 11))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (ProgIdsWithCustomRightsInStruct)_ob_v_;
		}
		
		public void GetProgIdsWithCustomRights(ProgIdsWithCustomRightsInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 11;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branch 12 holds a CheckExplicitRightDenyInStruct.
		/// </summary>
		public CheckExplicitRightDenyInStruct CheckExplicitRightDeny() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 12))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (CheckExplicitRightDenyInStruct)_ob_v_;
		}
		
		public void CheckExplicitRightDeny(CheckExplicitRightDenyInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 12;
			this._ob_v_ = val;
		}
		
		/// <summary>
		/// Branches 13 and 14 share AdmLoadCacheExplicitInStruct and differ only by discriminator.
		/// </summary>
		public AdmLoadCacheExplicitInStruct AdmLoadCacheExplicitBool() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 13))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (AdmLoadCacheExplicitInStruct)_ob_v_;
		}
		
		public void AdmLoadCacheExplicitBool(AdmLoadCacheExplicitInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 13;
			this._ob_v_ = val;
		}
		
		public AdmLoadCacheExplicitInStruct AdmLoadCacheExplicitDWord() {
			if (!this._ob_i_)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			if (!_OB_check(_ob_d_, 14))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return (AdmLoadCacheExplicitInStruct)_ob_v_;
		}
		
		/// <summary>
		/// Highest branch number set by any setter here, so _ob_d_ always stays between 0 and 14
		/// once a setter has run.
		/// </summary>
		public void AdmLoadCacheExplicitDWord(AdmLoadCacheExplicitInStruct val) {
			this._ob_i_ = true;
			this._ob_d_ = 14;
			this._ob_v_ = val;
		}
	}
}
