namespace BusinessObjects.ThirdParty.OMG.CORBA

{
	using System;
	/// <summary> Helper class for : org.omg.CORBA.OBJ_ADAPTER
	/// 
	/// </summary>
	/// <version>     1.0
	/// </version>
	/// <seealso>     org.omg.CORBA.OBJ_ADAPTER
	/// </seealso>
	/// <see>         BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OBJ_ADAPTERHelper
	{
		
		private static TypeCode typeCode_;
		
		/// <summary>Inserts a value into an Any</summary>
		public static void  insert(Any any, OBJ_ADAPTER val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>Extracts a value from an Any</summary>
		public static OBJ_ADAPTER extract(Any any)
		{
			OBJ_ADAPTER val;
			if (any.type().equivalent(type()))
			{
				val = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return val;
		}
		
		/// <summary>Returns the TypeCode associated with this type</summary>
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				StructMember[] _members = new StructMember[2];
				_members[0] = new StructMember();
				_members[0].name = "minor";
				_members[0].type = orb.get_primitive_tc(TCKind.tk_ulong);
				_members[1] = new StructMember();
				_members[1].name = "completed";
				_members[1].type = CompletionStatusHelper.type();
				typeCode_ = orb.create_exception_tc(id(), "OBJ_ADAPTER", _members);
			}
			return typeCode_;
		}
		
		/// <summary>Returns the type id associated with this type</summary>
		public static string id()
		{
			return "IDL:omg.org/CORBA/OBJ_ADAPTER:1.0";
		}
		
		/// <summary>Reads an instance of type OBJ_ADAPTER from a stream</summary>
		public static OBJ_ADAPTER read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			if (!id().Equals(in_Renamed.read_string()))
				throw new MARSHAL();
			OBJ_ADAPTER result = new OBJ_ADAPTER();
			result.minor = in_Renamed.read_ulong();
			result.completed = CompletionStatus.from_int(in_Renamed.read_ulong());
			return result;
		}
		
		/// <summary>Writes an instance of OBJ_ADAPTER into a stream</summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, OBJ_ADAPTER val)
		{
			out_Renamed.write_string(id());
			out_Renamed.write_ulong(val.minor);
			out_Renamed.write_ulong(val.completed.value_Renamed());
		}
	}
}
