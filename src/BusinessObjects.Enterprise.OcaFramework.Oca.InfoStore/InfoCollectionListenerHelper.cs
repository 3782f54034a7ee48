/*
 * Converts InfoCollectionListener object references to and from CORBA streams and Any values, and
 * narrows generic references to this interface. read and narrow both return the object itself when
 * it already implements the interface. Otherwise they wrap its delegate in a new
 * _InfoCollectionListenerStub, so calls go through the ORB. read skips any type check, while
 * narrow asks _is_a first and rejects a mismatch with BAD_PARAM. type() builds an interface
 * TypeCode on first use and caches it.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.Enterprise.OcaFramework.Helper;
    using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage;
	
	//
	// Generated from des InfoStore.idl
	//
	
	using System;
	
	internal class InfoCollectionListenerHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_ = null;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
            BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener result;
		    // The type codes must be equivalent, not the same instance; any other Any raises
		    // BAD_OPERATION.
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
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = ORBHelper.init();
				// An interface TypeCode carries only the id and name, with no members.
				typeCode_ = orb.create_interface_tc(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListenerHelper.id(), "InfoCollectionListener");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAi/InfoCollectionListener:3.0";
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener read(InputStream in_Renamed)
		{
			// A nil reference on the stream yields null rather than a stub.
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();

            if (obj == null)
            {
                return null;
            }

            try
            {
                // A local implementation is returned as it is; a failed cast falls through to
                // wrapping.
                return (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener)obj;
            }
            catch (System.InvalidCastException)
            {
            }

            // This cast needs the reference to be an ObjectImpl; any other Object type throws
            // InvalidCastException here.
            BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj1 = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;

            _InfoCollectionListenerStub stub = new _InfoCollectionListenerStub();

            // The stub shares obj's delegate, so both reach the same target object.
            stub._set_delegate(obj1._get_delegate());

            return stub;
        }
		
		public static void  write(OutputStream out_Renamed, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener val)
		{
			// Only the object reference is written, not any state of the object.
			out_Renamed.write_Object(val);
		}
		
		public static BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
            if (val == null)
            {
                return null;
            }

            try
            {
                return (BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoCollectionListener)val;
            }
            catch (System.InvalidCastException)
            {
            }
            
            // A false answer from the repository-id check raises BAD_PARAM instead of returning a
            // stub.
            if (val._is_a(InfoCollectionListenerHelper.id()))
            {
                _InfoCollectionListenerStub stub = new _InfoCollectionListenerStub();

                BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;

                stub._set_delegate(obj._get_delegate());

                return stub;
            }
            else
            {
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
            }
        }
	}
}
