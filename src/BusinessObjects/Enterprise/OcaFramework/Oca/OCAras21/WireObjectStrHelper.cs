/*
 * Marshals WireObjectStr, an alias of the CORBA string type. It carries the first argument of post
 * and getBlockingDocumentConnection and the first out value of post. Values travel as narrow
 * strings through read_string and write_string, unlike post's second argument, which uses wide
 * strings, so both ends must use this helper for these slots. The alias TypeCode is created once
 * and cached.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class WireObjectStrHelper
	{
		private static TypeCode typeCode_;
		
		internal static void  insert(Any any, System.String val)
		{
			OutputStream output = any.create_output_stream();
			WireObjectStrHelper.write(output, val);
			any.read_value(output.create_input_stream(), WireObjectStrHelper.type());
		}
		
		internal static System.String extract(Any any)
		{
			if (any.type().equivalent(WireObjectStrHelper.type()))
				return WireObjectStrHelper.read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		internal static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_alias_tc(WireObjectStrHelper.id(), "WireObjectStr", orb.get_primitive_tc(TCKind.tk_string));
			}
			return typeCode_;
		}
		
		internal static System.String id()
		{
			return "IDL:OCA/OCAras21/WireObjectStr:1.0";
		}
		
		internal static System.String read(InputStream in_Renamed)
		{
			System.String result;
			// Type System.String
			result = in_Renamed.read_string();
			return result;
		}
		
		internal static void  write(OutputStream out_Renamed, System.String val)
		{
			out_Renamed.write_string(val);
		}
	}
}
