/*
 * Marshals OCAAdministrator object references for the CORBA layer: insert and extract move a
 * reference in and out of an Any, read and write put it on a stream, and narrow converts a generic
 * CORBA object. insert writes the reference to the Any's own output stream and then loads it back
 * with the interface TypeCode, which extract later compares before reading. type builds that
 * TypeCode once from id and caches it in typeCode_. read and narrow return the object unchanged
 * when it already implements OCAAdministrator, and otherwise wrap its delegate in a new
 * _OCAAdministratorStub.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    internal class OCAAdministratorHelper
    {
  	/// <summary>
  	/// Null until the first type call; later calls reuse the same TypeCode.
  	/// </summary>
  	private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public OCAAdministratorHelper() 
        {
        }

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, OCAAdministrator val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream outStream = any.create_output_stream();
            write(outStream, val);
            any.read_value(outStream.create_input_stream(), type());
        }

        public static OCAAdministrator extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
	    OCAAdministrator result;
	
	    // A TypeCode that does not match throws BAD_OPERATION instead of reading bytes of another
	    // type.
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
          typeCode_ = orb.create_interface_tc(id(), "OCAAdministrator");
        }
        return typeCode_;
        }

        public static string id()
        {
            return "IDL:img.galteto.com/OCA/OCAa/OCAAdministrator:3.0";
        }

        public static OCAAdministrator read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
                BusinessObjects.ThirdParty.OMG.CORBA.Object tmp = input.read_Object();

                // A null reference on the stream yields null, never an empty stub.
                if (tmp == null) return null;

                try
                {
                    return (OCAAdministrator)tmp;
                }
                catch (System.InvalidCastException ex)
                {
                }

                // An object that is neither an OCAAdministrator nor an ObjectImpl throws
                // InvalidCastException here.
                BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)tmp;

                _OCAAdministratorStub stub = new _OCAAdministratorStub();
                stub._set_delegate(obj._get_delegate());

                return stub;
        }
 
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, OCAAdministrator value)
        {
            output.write_Object(value);
        }
        // This method is used by the implementation when
        // narrowing a CORBA.Object
	public static OCAAdministrator narrow( BusinessObjects.ThirdParty.OMG.CORBA.Object value )
	{
	    if ( value == null )
		return null;
            try
            {
                return (OCAAdministrator) value;
            }
            catch (System.InvalidCastException ex)
            {
            }
	    // Unlike read, narrow checks the repository id first, so an object of another interface
	    // throws BAD_PARAM rather than becoming a stub.
	    if ( value._is_a( id() ) )
	    {
		_OCAAdministratorStub stub = new _OCAAdministratorStub();

		BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)value;
		stub._set_delegate( obj._get_delegate() );
		return stub;
	    }
	    else
		throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
	}

    }
}
