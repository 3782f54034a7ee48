/*
 * Marshals CORBA IDL data types to and from ORB streams and Any values. For each type, a Helper of
 * static methods does the encoding. Its write and read put the fields on an OutputStream and take
 * them back from an InputStream in a fixed order. Its insert and extract wrap that encoding in an
 * Any tagged with the type's TypeCode, and its type method builds that TypeCode once through the
 * ORB from ORBHelper.init and caches it in a static field. Holders, where present, implement
 * Streamable by forwarding _read, _write and _type to their Helper. Enum classes keep one shared
 * instance per ordinal in a static table, and their Helper uses it to turn a wire ulong back into
 * an instance, while the _TYPE helpers reuse another helper's encoding under an alias TypeCode.
 */
namespace  BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage
{
	/// <summary>
	/// Streamable box around one connection_failure; the encoding itself is done by
	/// connection_failureHelper, so this class only stores the value and routes calls to it.
	/// </summary>
	internal  class connection_failureHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		/// <summary>
		/// Left null by the parameterless constructor until _read fills it or the caller assigns
		/// it; _write passes whatever is here straight to the helper.
		/// </summary>
		public BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure value_Renamed;
		public connection_failureHolder()
		{
		}
		public connection_failureHolder(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failure initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the held reference with a newly decoded object rather than updating the
			// previous one in place.
			value_Renamed = connection_failureHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			connection_failureHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			// Returns the helper's TypeCode, so the holder and the helper report the same type.
			return BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.connection_failureHelper.type();
		}
	}

	/// <summary>
	/// Encodes an unbounded sequence of generic CORBA object references as an element count
	/// followed by each reference in array order.
	/// </summary>
	internal  class SeqObjectsHelper
	{
		/// <summary>
		/// Built on the first call to type() and reused by every later call, including the ones
		/// made by insert and extract.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.CORBA.Object[] val)
		{
			// insert encodes val into a scratch stream created by the Any, then has the Any read
			// it back together with this type's TypeCode, so the Any ends up holding both the
			// encoded value and the type tag that extract later checks.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.Object[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object[] result;
			// A TypeCode that is not equivalent raises BAD_OPERATION before any bytes are decoded,
			// so a wrong Any never yields a partly read array.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				// The ORB is used here only as a factory for TypeCodes.
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// Bound 0 in create_sequence_tc makes the sequence unbounded; the alias wraps it
				// under this helper's id and the name SeqObjects, with the base Object interface
				// as element type.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.SeqObjectsHelper.id(), "SeqObjects", orb.create_sequence_tc(0, orb.create_interface_tc("IDL:omg.org/CORBA/Object:1.0", "Object")));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/ImplServ/OSCAFactory/SeqObjects:1.0";
		}
		/// <summary>
		/// Reads the element count as a ulong and then that many object references, in the order
		/// write produced them; a stream holding 3 followed by three references yields a
		/// three-element array, and a count of 0 yields an empty array.
		/// </summary>
		public static  BusinessObjects.ThirdParty.OMG.CORBA.Object[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object[] result;
			int _len0 = in_Renamed.read_ulong();
			// The ulong arrives in a signed int, so a count above int.MaxValue shows up as
			// negative and is rejected with MARSHAL instead of driving the loop.
			if (_len0 < 0)
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			}
			System.Collections.Generic.List<BusinessObjects.ThirdParty.OMG.CORBA.Object> _items = new System.Collections.Generic.List<BusinessObjects.ThirdParty.OMG.CORBA.Object>();
			int _o1;
			for (_o1 = 0; _o1 < _len0; _o1++)
			{
				_items.Add(in_Renamed.read_Object());
			}
			// Items are collected in a list and copied into an array once all have been read.
			result = _items.ToArray();
			return result;
		}
		/// <summary>
		/// val must be non-null because its Length is read first; the count goes out before the
		/// elements so read knows how many to take.
		/// </summary>
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.Object[] val)
		{
			int _len0 = val.Length;
			out_Renamed.write_ulong(_len0);
			for (int _i0 = 0; _i0 < _len0; _i0++)
			{
				out_Renamed.write_Object(val[_i0]);
			}
		}
	}

	/// <summary>
	/// Streamable box for an object-reference array; all encoding is delegated to SeqObjectsHelper.
	/// </summary>
	internal  class SeqObjectsHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BusinessObjects.ThirdParty.OMG.CORBA.Object[] value_Renamed;
		public SeqObjectsHolder()
		{
		}
		public SeqObjectsHolder(BusinessObjects.ThirdParty.OMG.CORBA.Object[] initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces the array reference with a newly decoded array.
			value_Renamed = SeqObjectsHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.SeqObjectsHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage.SeqObjectsHelper.type();
		}
	}
}
namespace  BusinessObjects.Enterprise.OcaFramework.Oca
{

	/// <summary>
	/// Typed enum: each of the four values is one shared instance created by the static fields
	/// below, and the int constants are their wire ordinals.
	/// </summary>
	public  class abort_reason : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public const int _ar_none = 0;
		public const int _ar_fatal = 1;
		public const int _ar_termremote = 2;
		public const int _ar_termconsole = 3;
		/// <summary>
		/// Stores the new instance in values_ under its ordinal; each static field below calls this
		/// once, which is how values_ gets filled.
		/// </summary>
		internal abort_reason(int value_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason.values_[value_Renamed] = this;
			this.value = value_Renamed;
		}
		/// <summary>
		/// Returns the ordinal that abort_reasonHelper.write puts on the wire.
		/// </summary>
		public  int value_Renamed()
		{
			return value;
		}
		/// <summary>
		/// Plain array lookup: from_int(2) returns ar_termremote, while any value outside 0 to 3
		/// throws IndexOutOfRangeException rather than a CORBA exception.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason from_int(int value_Renamed)
		{
			return values_[value_Renamed];
		}
		/// <summary>
		/// Must stay declared above the static instances, because static fields initialize in text
		/// order and each constructor call below stores into this array, which would still be null
		/// if it were declared later.
		/// </summary>
		private static BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason[] values_ = new BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason[4];
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason ar_none = new abort_reason(_ar_none);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason ar_fatal = new abort_reason(_ar_fatal);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason ar_termremote = new abort_reason(_ar_termremote);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason ar_termconsole = new abort_reason(_ar_termconsole);
		private int value;
	}

	/// <summary>
	/// Marshals abort_reason as its ordinal, with an enum TypeCode listing the four member names.
	/// </summary>
	internal  class abort_reasonHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason result;
			// Only an Any whose TypeCode is equivalent to this enum's is decoded; any other throws
			// BAD_OPERATION.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// Member names are listed by ordinal, so their positions must match the int
				// constants in abort_reason; index 3 holds ar_termconsole, matching
				// _ar_termconsole = 3.
				string[] _members0 = new string[4];
				_members0[0] = "ar_none";
				_members0[1] = "ar_fatal";
				_members0[2] = "ar_termremote";
				_members0[3] = "ar_termconsole";
				typeCode_ = orb.create_enum_tc(BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.id(), "abort_reason", _members0);
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/abort_reason:1.0";
		}
		/// <summary>
		/// Reads the ordinal as a ulong and maps it through from_int, so an ordinal with no
		/// instance in the table ends in IndexOutOfRangeException from the lookup.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason.from_int(in_Renamed.read_ulong());
		}
		/// <summary>
		/// Writes only the ordinal, so ar_fatal goes out as ulong 1; a null val throws when
		/// value_Renamed() is called on it.
		/// </summary>
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason val)
		{
			out_Renamed.write_ulong(val.value_Renamed());
		}
	}

	/// <summary>
	/// Streamable box for one abort_reason; reading replaces the held instance with the shared
	/// instance for the decoded ordinal.
	/// </summary>
	internal  class abort_reasonHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason value_Renamed;
		public abort_reasonHolder()
		{
		}
		public abort_reasonHolder(BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = abort_reasonHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.type();
		}
	}

	/// <summary>
	/// Alias of abort_reason: read and write defer to abort_reasonHelper, so the encoded bytes are
	/// identical and only the TypeCode and repository id differ.
	/// </summary>
	internal  class abort_reason_TYPEHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The Any is tagged with the alias TypeCode from this helper, not the plain enum
			// TypeCode from abort_reasonHelper.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// The alias TypeCode nests abort_reasonHelper.type(), so building this one also
				// builds and caches that one.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason_TYPEHelper.id(), "abort_reason_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.type());
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/abort_reason_TYPE:1.0";
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.read(in_Renamed);
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.abort_reason val)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.abort_reasonHelper.write(out_Renamed, val);
		}
	}

	/// <summary>
	/// Plain struct of four public fields with no validation; any shorts and int are accepted and
	/// sent unchanged.
	/// </summary>
	internal  class dateTime : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public short year;
		public short month;
		public short day;
		public int msInDay;
		public dateTime()
		{
		}
		public dateTime(short year, short month, short day, int msInDay)
		{
			this.year = year;
			this.month = month;
			this.day = day;
			this.msInDay = msInDay;
		}
	}

	/// <summary>
	/// Marshals dateTime as three shorts followed by one long, with a struct TypeCode that lists
	/// those four members.
	/// </summary>
	internal  class dateTimeHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.dateTime val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.dateTime extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.dateTime result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// The members must be listed as year, month, day, msInDay, the same order read and
				// write use, since the struct TypeCode describes the encoded layout field by
				// field.
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[4];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "year";
				_members0[0].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short);
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "month";
				_members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short);
				_members0[2] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[2].name = "day";
				_members0[2].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short);
				_members0[3] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[3].name = "msInDay";
				// msInDay is a 32-bit IDL long, matching the C# int field; the other three members
				// are 16-bit shorts.
				_members0[3].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long);
				typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.id(), "dateTime", _members0);
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/dateTime:1.0";
		}
		/// <summary>
		/// Creates a new dateTime and fills its fields in wire order: three shorts, then one long.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.dateTime read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.dateTime result = new BusinessObjects.Enterprise.OcaFramework.Oca.dateTime();
			result.year = in_Renamed.read_short();
			result.month = in_Renamed.read_short();
			result.day = in_Renamed.read_short();
			result.msInDay = in_Renamed.read_long();
			return result;
		}
		/// <summary>
		/// val must be non-null; fields are written with no range checks, so a month of 13 goes out
		/// unchanged.
		/// </summary>
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.dateTime val)
		{
			out_Renamed.write_short(val.year);
			out_Renamed.write_short(val.month);
			out_Renamed.write_short(val.day);
			out_Renamed.write_long(val.msInDay);
		}
	}

	/// <summary>
	/// Streamable box for one dateTime; _write needs value_Renamed to be set, since
	/// dateTimeHelper.write reads its fields.
	/// </summary>
	internal  class dateTimeHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BusinessObjects.Enterprise.OcaFramework.Oca.dateTime value_Renamed;
		public dateTimeHolder()
		{
		}
		public dateTimeHolder(BusinessObjects.Enterprise.OcaFramework.Oca.dateTime initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = dateTimeHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.type();
		}
	}

	/// <summary>
	/// Alias of dateTime: read and write defer to dateTimeHelper, so only the TypeCode and
	/// repository id set this helper apart.
	/// </summary>
	internal  class dateTime_TYPEHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.dateTime val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.dateTime extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.dateTime result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// Nests dateTimeHelper.type(), so the struct TypeCode is built first if it is not
				// yet cached.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.dateTime_TYPEHelper.id(), "dateTime_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.type());
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/dateTime_TYPE:1.0";
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.dateTime read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.read(in_Renamed);
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.dateTime val)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.dateTimeHelper.write(out_Renamed, val);
		}
	}

	/// <summary>
	/// Typedef helper: the value is a bare int written as a 32-bit IDL long, and the TypeCode is an
	/// alias of long named err_msgid.
	/// </summary>
	internal  class err_msgidHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			int result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// Wraps the primitive long TypeCode in an alias so that an Any carrying this value
				// is tagged err_msgid rather than plain long.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.err_msgidHelper.id(), "err_msgid", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/err_msgid:1.0";
		}
		public static  int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return in_Renamed.read_long();
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
		{
			out_Renamed.write_long(val);
		}
	}

	/// <summary>
	/// Same pattern as err_msgidHelper, but for a short alias, so the Any carries a 16-bit value.
	/// </summary>
	internal  class err_numHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, short val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  short extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			short result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.err_numHelper.id(), "err_num", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/err_num:1.0";
		}
		/// <summary>
		/// Reads exactly one 16-bit short; no other bytes are consumed.
		/// </summary>
		public static  short read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return in_Renamed.read_short();
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, short val)
		{
			out_Renamed.write_short(val);
		}
	}

	/// <summary>
	/// Alias of IDL long for an int value; its encoding is the same as that of hREQUESTHelper and
	/// err_msgidHelper, and the three differ only in their TypeCode name and id.
	/// </summary>
	internal  class hQUERYHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			int result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.hQUERYHelper.id(), "hQUERY", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/hQUERY:1.0";
		}
		public static  int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return in_Renamed.read_long();
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
		{
			out_Renamed.write_long(val);
		}
	}

	/// <summary>
	/// Alias of IDL long named hREQUEST; the value travels as a 32-bit long.
	/// </summary>
	internal  class hREQUESTHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			int result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.hREQUESTHelper.id(), "hREQUEST", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_long));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/hREQUEST:1.0";
		}
		public static  int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return in_Renamed.read_long();
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
		{
			out_Renamed.write_long(val);
		}
	}

	/// <summary>
	/// Unbounded sequence of message_union values, each encoded by message_unionHelper in turn
	/// after a leading count.
	/// </summary>
	internal  class MessageSeqHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				// The element TypeCode comes from message_unionHelper.type(), so that type is
				// obtained the first time this alias is built.
				typeCode_ = orb.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.id(), "MessageSeq", orb.create_sequence_tc(0, BusinessObjects.Enterprise.OcaFramework.Oca.message_unionHelper.type()));
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/MessageSeq:1.0";
		}
		/// <summary>
		/// Reads a ulong count, then that many message_union values through
		/// message_unionHelper.read; a count of 2 yields a two-element array and a count of 0 an
		/// empty one.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] result;
			int _len0 = in_Renamed.read_ulong();
			// A count above int.MaxValue arrives as a negative int and is rejected with MARSHAL.
			if (_len0 < 0)
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			}
			System.Collections.Generic.List<BusinessObjects.Enterprise.OcaFramework.Oca.message_union> _items = new System.Collections.Generic.List<BusinessObjects.Enterprise.OcaFramework.Oca.message_union>();
			int _o1;
			for (_o1 = 0; _o1 < _len0; _o1++)
			{
				_items.Add(Enterprise.OcaFramework.Oca.message_unionHelper.read(in_Renamed));
			}
			result = _items.ToArray();
			return result;
		}
		/// <summary>
		/// Writes the count, then each element through message_unionHelper.write; an empty array
		/// produces just the count 0, and a null array throws when its Length is read.
		/// </summary>
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] val)
		{
			int _len0 = val.Length;
			out_Renamed.write_ulong(_len0);
			for (int _i0 = 0; _i0 < _len0; _i0++)
			{
				Enterprise.OcaFramework.Oca.message_unionHelper.write(out_Renamed, val[_i0]);
			}
		}
	}

	/// <summary>
	/// Streamable box for a message_union array; all encoding is delegated to MessageSeqHelper.
	/// </summary>
	internal  class MessageSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] value_Renamed;
		public MessageSeqHolder()
		{
		}
		public MessageSeqHolder(BusinessObjects.Enterprise.OcaFramework.Oca.message_union[] initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.MessageSeqHelper.type();
		}
	}

	/// <summary>
	/// Pairs msgId with num_strings; num_strings is carried as an IDL short, so it holds only
	/// values from -32768 to 32767.
	/// </summary>
	public  class message_id : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int msgId;
		public short num_strings;
		public message_id()
		{
		}
		public message_id(int msgId, short num_strings)
		{
			this.msgId = msgId;
			this.num_strings = num_strings;
		}
	}

	internal  class message_idHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static  void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.message_id val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.message_id extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_id result;
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
			return result;
		}
		public static  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				BusinessObjects.ThirdParty.OMG.CORBA.StructMember[] _members0 = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember[2];
				_members0[0] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[0].name = "msgId";
				// msgId is typed as the err_msgid alias rather than a raw long, so the struct
				// TypeCode nests err_msgidHelper's TypeCode.
				_members0[0].type = BusinessObjects.Enterprise.OcaFramework.Oca.err_msgidHelper.type();
				_members0[1] = new BusinessObjects.ThirdParty.OMG.CORBA.StructMember();
				_members0[1].name = "num_strings";
				_members0[1].type = orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_short);
				typeCode_ = orb.create_struct_tc(BusinessObjects.Enterprise.OcaFramework.Oca.message_idHelper.id(), "message_id", _members0);
			}
			return typeCode_;
		}
		public static  string id()
		{
			return "IDL:img.galteto.com/OCA/message_id:1.0";
		}
		/// <summary>
		/// Reads msgId through err_msgidHelper, then num_strings as a short; write uses the same
		/// order, so msgId 5 with num_strings 2 goes out as long 5 followed by short 2.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.message_id read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_id result = new BusinessObjects.Enterprise.OcaFramework.Oca.message_id();
			result.msgId = Enterprise.OcaFramework.Oca.err_msgidHelper.read(in_Renamed);
			result.num_strings = in_Renamed.read_short();
			return result;
		}
		public static  void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.message_id val)
		{
			Enterprise.OcaFramework.Oca.err_msgidHelper.write(out_Renamed, val.msgId);
			out_Renamed.write_short(val.num_strings);
		}
	}

	/// <summary>
	/// Streamable box for one message_id; reading replaces the held object with a new one.
	/// </summary>
	internal  class message_idHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public BusinessObjects.Enterprise.OcaFramework.Oca.message_id value_Renamed;
		public message_idHolder()
		{
		}
		public message_idHolder(BusinessObjects.Enterprise.OcaFramework.Oca.message_id initial)
		{
			value_Renamed = initial;
		}
		public  void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.message_idHelper.read(in_Renamed);
		}
		public  void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_idHelper.write(out_Renamed, value_Renamed);
		}
		public  BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return BusinessObjects.Enterprise.OcaFramework.Oca.message_idHelper.type();
		}
	}

	/// <summary>
	/// Two-valued typed enum built like abort_reason: mt_id is ordinal 0 and mt_string ordinal 1,
	/// and each is one shared instance.
	/// </summary>
	public  class message_type : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public const int _mt_id = 0;
		public const int _mt_string = 1;
		private int value;
		internal message_type(int value_Renamed)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.message_type.values_[value_Renamed] = this;
			this.value = value_Renamed;
		}
		public  int value_Renamed()
		{
			return value;
		}
		/// <summary>
		/// from_int(1) returns mt_string; any value other than 0 or 1 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static  BusinessObjects.Enterprise.OcaFramework.Oca.message_type from_int(int value_Renamed)
		{
			return values_[value_Renamed];
		}
		/// <summary>
		/// Declared above mt_id and mt_string so the array exists before their constructors store
		/// into it; static fields initialize in text order.
		/// </summary>
		private static BusinessObjects.Enterprise.OcaFramework.Oca.message_type[] values_ = new BusinessObjects.Enterprise.OcaFramework.Oca.message_type[2];
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.message_type mt_id = new message_type(_mt_id);
		public static readonly BusinessObjects.Enterprise.OcaFramework.Oca.message_type mt_string = new message_type(_mt_string);
	}
}
