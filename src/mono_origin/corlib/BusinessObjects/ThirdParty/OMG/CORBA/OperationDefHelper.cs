namespace BusinessObjects.ThirdParty.OMG.CORBA

{

	/// <summary> Helper class for : org.omg.CORBA.OperationDef
	/// 
	/// </summary>
	/// <version>     1.0
	/// </version>
	/// <seealso>     org.omg.CORBA.OperationDef
	/// </seealso>
	/// <see>         BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class OperationDefHelper
	{
		
		private static TypeCode typeCode_;
		
		/// <summary>Inserts a value into an Any</summary>
		public static void  insert(Any any, OperationDef val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		/// <summary>Extracts a value from an Any</summary>
		public static OperationDef extract(Any any)
		{
			OperationDef val;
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
				typeCode_ = orb.create_interface_tc(id(), "OperationDef");
			}
			return typeCode_;
		}
		
		/// <summary>Returns the type id associated with this type</summary>
		public static string id()
		{
			return "IDL:omg.org/CORBA/OperationDef:1.0";
		}
		
		/// <summary>Reads an instance of type OperationDef from a stream</summary>
		public static OperationDef read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			Object x = in_Renamed.read_Object();
			if (x == null)
			{
				return null;
			}
			if (x is OperationDef)
			{
				return (OperationDef)x;
			}
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) x;
			_OperationDefStub stub = new _OperationDefStub();
			stub._set_delegate(impl._get_delegate());
			return stub;
		}
		
		/// <summary>Writes an instance of OperationDef into a stream</summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, OperationDef val)
		{
			out_Renamed.write_Object(val);
		}
		
		/// <summary>Narrows a CORBA::Object to an object of type OperationDef</summary>
		public static OperationDef narrow(Object val)
		{
		    if (val == null)
		        return null;
		    if (val is OperationDef)
		        return (OperationDef)val;
		    if (val._is_a(id()))
		    {
		        _OperationDefStub stub = new _OperationDefStub();
		        stub._set_delegate(((BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val)._get_delegate());
		        return stub;
		    }
		    throw new BAD_PARAM();
		}
	}
}
