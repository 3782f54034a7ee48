/*
 * Marshals arrays of OCAServiceAdmin as a CORBA sequence: write sends the element count as a ulong
 * and then each element through OCAServiceAdminHelper, and read rebuilds the array in the same
 * order. insert and extract carry such an array in an Any, guarded by the TypeCode from type. That
 * TypeCode is an alias named SeqOCAServiceAdmin over a sequence of the element type.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    class SeqOCAServiceAdminHelper
    {
  	private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, OCAServiceAdmin[] val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream outStream = any.create_output_stream();
            write(outStream, val);
            any.read_value(outStream.create_input_stream(), type());
        }

        public static OCAServiceAdmin[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
	    OCAServiceAdmin[] result;
	
	    if ( any.type().equivalent( type() ) )
		result = read( any.create_input_stream() );
	    else
		throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
	   
  	    return result;
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
        if (typeCode_ == null)
        {
          BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
          // Bound 0 makes the sequence unbounded, so arrays of any length match this TypeCode.
          typeCode_ = orb.create_alias_tc(id(), "SeqOCAServiceAdmin", 
                              orb.create_sequence_tc(0, OCAServiceAdminHelper.type()));
        }
        return typeCode_;
        }

        public static string id()
        {
            return "IDL:img.galteto.com/OCA/OCAa/SeqOCAServiceAdmin:1.0";
        }

        public static OCAServiceAdmin[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
                OCAServiceAdmin[]	result;
		// The count sizes the array up front; for example, a count of 2 reads exactly two
		// references after it.
		int _ob_l = input.read_ulong();
		result = new OCAServiceAdmin[_ob_l];
		for (int _ob_i=0; _ob_i < _ob_l; ++_ob_i)
		    result[_ob_i] = OCAServiceAdminHelper.read(input);
               return result;
        }
 
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, OCAServiceAdmin[] value)
        {
		// A null array throws NullReferenceException here; an empty array writes just a zero
		// count.
		int _ob_n = value.Length;
		output.write_ulong(_ob_n);
		for (int _ob_i=0; _ob_i < _ob_n; ++_ob_i)
		    OCAServiceAdminHelper.write(output, value[_ob_i]);
  	}
    }
}
