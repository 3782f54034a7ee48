/*
 * Marshals the IOP ComponentId alias of unsigned long as a C# int. read and write pass the value
 * straight through the stream's ulong calls, and type() describes it as an alias TypeCode.
 */
namespace BusinessObjects.ThirdParty.OMG.IOP
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using	BusinessObjects.ThirdParty.OMG.CORBA.portable; 
	
	internal class ComponentIdHelper
	{
		
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.ORB orb;
			// The TypeCode is built from the ORB's ulong primitive on the first call, then reused
			// from the static field.
			if (typeCode_ == null)
			{
				orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_alias_tc("IDL:omg.org/IOP/ComponentId:1.0", "ComponentId", orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_ulong));
			}
			return typeCode_;
		}
		
		public static int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return in_Renamed.read_ulong();
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
		{
			out_Renamed.write_ulong(val);
		}
	}
}
