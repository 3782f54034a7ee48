/*
 * Defines a record of three booleans and the code that moves it through CORBA streams and Any
 * values. The helper writes and reads the fields as booleans in a fixed order, and it builds a
 * struct TypeCode once and then reuses it. The holder forwards its _read, _write and _type calls
 * to the helper, so the record can be passed as an out or inout argument. A second record holds
 * two booleans and two ints.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	/// <summary>
	/// Plain data carrier marked IDLEntity; the helper reads and writes its three public fields
	/// directly.
	/// </summary>
	internal class AdmLoadCacheBoolOutStruct:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		#region Constructors
		
		public AdmLoadCacheBoolOutStruct()
		{
		}
		
		
		public AdmLoadCacheBoolOutStruct(bool AggregateParentObject, bool AggregateParentGroup, bool Right)
		{
			this.AggregateParentObject = AggregateParentObject;
			this.AggregateParentGroup = AggregateParentGroup;
			this.Right = Right;
		}
		
		#endregion
		/// <summary>
		/// The order in which these fields are declared has no effect on the wire; the helper's
		/// read and write sequence fixes the wire order.
		/// </summary>
		public bool AggregateParentObject;
		public bool AggregateParentGroup;
		public bool Right;
	}
}

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	///<summary> This helper class can take a Any object containing
	///   the struct type and
	///   insert/extract the struct.
	///</summary>
	internal class AdmLoadCacheBoolOutStructHelper
	{
		#region Public Members
		
		/// <summary>
		/// Writes the value into a scratch stream created from the Any, then loads that stream back
		/// into the Any tagged with the struct TypeCode.
		/// </summary>
		public static void  insert(Any any, AdmLoadCacheBoolOutStruct val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static AdmLoadCacheBoolOutStruct extract(Any any)
		{
			// TypeCodes are compared for equivalence rather than identity, so an Any tagged with
			// any equivalent struct TypeCode extracts. Anything else throws BAD_OPERATION.
			if (any.type().equivalent(type()))
			{
				return read(any.create_input_stream());
			}
			throw new BAD_OPERATION();
		}

		public static TypeCode type()
		{
			// Built on first use and kept in typeCode_ for later calls. The member names and order
			// here must match read and write.
			if (typeCode_ == null)
			{
				ORB _ob_orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				StructMember[] _ob_ms = new StructMember[3];
				_ob_ms[0] = new StructMember();
				_ob_ms[0].name = "AggregateParentObject";
				_ob_ms[0].type = _ob_orb.get_primitive_tc(TCKind.tk_boolean);
				_ob_ms[1] = new StructMember();
				_ob_ms[1].name = "AggregateParentGroup";
				_ob_ms[1].type = _ob_orb.get_primitive_tc(TCKind.tk_boolean);
				_ob_ms[2] = new StructMember();
				_ob_ms[2].name = "Right";
				_ob_ms[2].type = _ob_orb.get_primitive_tc(TCKind.tk_boolean);
				typeCode_ = _ob_orb.create_struct_tc(id(), "AdmLoadCacheBoolOutStruct", _ob_ms);
			}
			return typeCode_;
		}

		public static string id()
		{
			return "IDL:OCA/OCAs/Batch/AdmLoadCacheBoolOutStruct:1.0";
		}

		/// <summary>
		/// Fields are read in the order write emits them: AggregateParentObject, then
		/// AggregateParentGroup, then Right.
		/// </summary>
		public static AdmLoadCacheBoolOutStruct read(InputStream in_Renamed)
		{
			AdmLoadCacheBoolOutStruct _ob_v = new AdmLoadCacheBoolOutStruct();
			_ob_v.AggregateParentObject = in_Renamed.read_boolean();
			_ob_v.AggregateParentGroup = in_Renamed.read_boolean();
			_ob_v.Right = in_Renamed.read_boolean();
			return _ob_v;
		}

		public static void write(OutputStream out_Renamed, AdmLoadCacheBoolOutStruct val)
		{
			out_Renamed.write_boolean(val.AggregateParentObject);
			out_Renamed.write_boolean(val.AggregateParentGroup);
			out_Renamed.write_boolean(val.Right);
		}
		
		#endregion
		
		#region Private Members
		private static TypeCode typeCode_;
		#endregion
	}
	
	
	///<summary> This class implements the CORBA Streamable interface
	///   for the CORBA struct. This streamable class can be used for
	///   struct,inout,out params of IDL struct type AdmLoadCacheBoolOutStruct.
	///</summary>
	internal class AdmLoadCacheBoolOutStructHolder:Streamable
	{
		#region Public Members
		#region Constructors
		
		/// <summary>
		/// value_Renamed stays null until it is set or read; calling _write while it is null makes
		/// the helper dereference null.
		/// </summary>
		public AdmLoadCacheBoolOutStructHolder()
		{
		}
		
		public AdmLoadCacheBoolOutStructHolder(AdmLoadCacheBoolOutStruct initial)
		{
			value_Renamed = initial;
		}
		
		#endregion
		public AdmLoadCacheBoolOutStruct value_Renamed;

		public void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheBoolOutStructHelper.read(in_Renamed);
		}

		public void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheBoolOutStructHelper.write(out_Renamed, value_Renamed);
		}

		public TypeCode _type()
		{
			return AdmLoadCacheBoolOutStructHelper.type();
		}
		#endregion
	}
}

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{

	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	/// <summary>
	/// Holds the same two aggregate flags as the boolean record, plus MinRight and MaxRight as
	/// ints.
	/// </summary>
	internal class AdmLoadCacheDWordOutStruct:BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		#region Public Members
		public bool AggregateParentObject;
		public bool AggregateParentGroup;
		public int MinRight;
		public int MaxRight;
		#endregion

		#region Constructors
		
		public AdmLoadCacheDWordOutStruct()
		{
		}
		
		
		public AdmLoadCacheDWordOutStruct(bool AggregateParentObject, bool AggregateParentGroup, int MinRight, int MaxRight)
		{
			this.AggregateParentObject = AggregateParentObject;
			this.AggregateParentGroup = AggregateParentGroup;
			this.MinRight = MinRight;
			this.MaxRight = MaxRight;
		}
		
		#endregion
	}
}
