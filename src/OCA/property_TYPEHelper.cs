/*
 * Helper for property_TYPE, an alias of the property struct whose alias TypeCode wraps
 * propertyHelper's and is built once, then cached. read and write forward straight to
 * propertyHelper, so the alias and the plain struct share one wire format. Only the TypeCode
 * differs, and that is what extract's equivalence check sees.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    using System;

    internal class property_TYPEHelper {
	
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, property val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static property extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			property result;
			// An Any filled by insert here carries the alias TypeCode; extract accepts an Any
			// whose TypeCode is equivalent to it and throws BAD_OPERATION otherwise.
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
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
            BusinessObjects.ThirdParty.OMG.CORBA.ORB init = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = init.create_alias_tc(BusinessObjects.Enterprise.OcaFramework.Oca.property_TYPEHelper.id(), "property_TYPE", BusinessObjects.Enterprise.OcaFramework.Oca.propertyHelper.type());
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.dalvetiasoftware.com/OCA/property_TYPE:1.0";
		}
		
		public static property read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			return propertyHelper.read(istream);
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, property val)
		{
			propertyHelper.write(ostream, val);
		}
	}
}
