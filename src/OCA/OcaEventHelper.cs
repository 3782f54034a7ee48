/*
 * Converts OcaEvent object references to and from CORBA streams and Any values, and narrows
 * generic CORBA objects to OcaEvent. The interface TypeCode is built on the first call to type()
 * and cached in a static field, which insert, extract and the holder class rely on. When a direct
 * cast fails, read and narrow both wrap the remote object's delegate in a new _OCAEventStub.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    using System;

    internal class OcaEventHelper {
	
		/// <summary>
		/// Cached interface TypeCode; it stays null until type() first runs.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, OcaEvent val)
		{
			// The reference is written to a fresh output stream, then read back into the Any
			// together with the TypeCode, so the Any carries both the value and its type.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static OcaEvent extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			OcaEvent result;
			// Only an Any whose TypeCode is equivalent to the OcaEvent interface type is decoded;
			// any other Any raises BAD_OPERATION.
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
				typeCode_ = init.create_interface_tc(id(), "OCAEvent");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:img.galteto.com/OCA/OCAEvent:3.2";
		}
		
		public static OcaEvent read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = istream.read_Object();
			OcaEvent result = null;
            // A null reference on the stream yields a null result rather than a stub.
            if (obj == null)
            {
                result = null;
            }
            else
            {
                try
                {
                    // An object that already implements OcaEvent is returned as is; otherwise the
                    // catch block builds a stub that shares the object's delegate, which requires
                    // obj to be an ObjectImpl.
                    result = (OcaEvent)obj;
                }
                catch (System.InvalidCastException)
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;
                    _OCAEventStub stub = new _OCAEventStub();
                    stub._set_delegate(impl._get_delegate());
                    result = stub;
                }
            }
			return result;
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, OcaEvent val)
		{
			ostream.write_Object(val);
		}
		
		public static OcaEvent narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
            if (val == null)
            {
                return null;
            }
            else
            {
                try
                {
                    return (OcaEvent)val;

                }
                catch (System.InvalidCastException)
                {
                    // Unlike read, narrow checks with _is_a that the object supports the OcaEvent
                    // repository id before wrapping it; an object that fails the check falls
                    // through to BAD_PARAM.
                    if (val._is_a(id()))
                    {
                        _OCAEventStub stub = new _OCAEventStub();
                        BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
                        stub._set_delegate(impl._get_delegate());
                        return stub;
                    }
                }
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
            }
		}
	}
}
