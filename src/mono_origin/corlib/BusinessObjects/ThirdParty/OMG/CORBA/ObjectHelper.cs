namespace BusinessObjects.ThirdParty.OMG.CORBA

{

	/// <summary> Helper class for : Object
	/// 
	/// </summary>
	/// <version>  1.0
	/// </version>
	/// <see>  org.omg.CORBA.portable.Streamable
	/// </see>
	internal abstract class ObjectHelper
	{
		
		/// <summary>Inserts an instance of BusinessObjects.ThirdParty.OMG.CORBA.Object into an Any</summary>
		public static void  insert(Any any, Object obj)
		{
			// Uses the Any's own object-reference slot instead of marshalling through a stream as
			// the exception helpers do.
			any.insert_Object(obj);
		}
		
		/// <summary>Extracts an instance of BusinessObjects.ThirdParty.OMG.CORBA.Object from an Any</summary>
		public static Object extract(Any any)
		{
			return any.extract_Object();
		}
		
		/// <summary>Returns the TypeCode for this type</summary>
		public static TypeCode type()
		{
			// Not cached; every call asks ORB.init() for the primitive object-reference TypeCode.
			return ORB.init().get_primitive_tc(TCKind.tk_objref);
		}
		
		/// <summary>Returns the Type ID for this type</summary>
		public static System.String id()
		{
			return "IDL:omg.org/CORBA/Object:1.0";
		}
		
		/// <summary>Reads an instance of type BusinessObjects.ThirdParty.OMG.CORBA.Object from a Stream</summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.Object read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Unlike the exception helpers, no repository id is read or written; the stream
			// carries only the reference.
			return in_Renamed.read_Object();
		}
		
		/// <summary>Writes an instance of BusinessObjects.ThirdParty.OMG.CORBA.Object into a stream</summary>
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			out_Renamed.write_Object(val);
		}
	}
}
