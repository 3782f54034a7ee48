/*
 * Marshals OCAListener object references: insert and extract move one through an Any, read and
 * write move it through a stream, and narrow converts a generic CORBA object. insert stores the
 * reference with the interface TypeCode that extract checks, and extract throws BAD_OPERATION when
 * they differ. type builds that TypeCode from id on first use and caches it. read and narrow hand
 * back the object itself when it already implements OCAListener, and otherwise copy its delegate
 * into a new _OCAListenerStub.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    class OCAListenerHelper
    {
  	/// <summary>
  	/// Cached by type; null until the first call.
  	/// </summary>
  	private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, OCAListener val)
        {
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream outStream = any.create_output_stream();
            write(outStream, val);
            any.read_value(outStream.create_input_stream(), type());
        }

        public static OCAListener extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
	    OCAListener result;
	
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
          typeCode_ = orb.create_interface_tc(id(), "OCAListener");
        }
        return typeCode_;
        }

        public static string id()
        {
            return "IDL:img.galteto.com/OCA/OCAa/OCAListener:3.0";
        }

        public static OCAListener read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
                BusinessObjects.ThirdParty.OMG.CORBA.Object tmp = input.read_Object();

                // A null reference read from the stream comes back as null.
                if (tmp == null) return null;

                try
                {
                    return (OCAListener)tmp;
                }
                catch (System.InvalidCastException ex)
                {
                }

                BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)tmp;

                _OCAListenerStub stub = new _OCAListenerStub();
                // The stub takes over the object's delegate, so its calls travel the same way as
                // those on the original reference.
                stub._set_delegate(obj._get_delegate());

                return stub;
        }
 
        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output, OCAListener value)
        {
            output.write_Object(value);
        }
        // This method is used by the implementation when
        // narrowing a CORBA.Object
	public static OCAListener narrow( BusinessObjects.ThirdParty.OMG.CORBA.Object value )
	{
            try
            {
                // There is no explicit null check, but a null argument still returns null here
                // because casting null succeeds.
                return (OCAListener)value;
            }
            catch (System.InvalidCastException ex)
            {
            }
	    // Only an object that reports support for the repository id from id is wrapped; any other
	    // throws BAD_PARAM.
	    if ( value._is_a( id() ) )
	    {
		_OCAListenerStub stub = new _OCAListenerStub();

		BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)value;
		stub._set_delegate( obj._get_delegate() );
		return stub;
	    }
	    else
		throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
	}

    }
}
