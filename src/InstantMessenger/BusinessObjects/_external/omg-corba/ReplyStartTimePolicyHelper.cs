/*
 * Moves ReplyStartTimePolicy references between CORBA Any values, marshaling streams and typed
 * references. insert marshals with write and then loads the Any under type(); extract accepts only
 * an Any whose type code is equivalent to it and then unmarshals with read. read and narrow return
 * the object itself when it already implements the interface. Otherwise they build a
 * _ReplyStartTimePolicyStub that reuses the object's delegate. One lazily created type code, held
 * in a static field, serves every call.
 */
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
    internal class ReplyStartTimePolicyHelper
	{
		/// <summary>
		/// Stays null until the first call to type() fills it.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ReplyStartTimePolicy val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// Tagging the reloaded bytes with type() lets a later extract on this Any pass its
			// equivalence check.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static ReplyStartTimePolicy extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			// Any whose type code is not equivalent to this interface's is refused with
			// BAD_OPERATION.
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			// On first use the type code is made from id() and the interface name through a
			// default ORB, then cached.
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "ReplyStartTimePolicy");
			}
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:omg.org/Messaging/ReplyStartTimePolicy:1.0";
		}
		
		public static ReplyStartTimePolicy read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl;
	        _ReplyStartTimePolicyStub stub;
	        ReplyStartTimePolicy result;

            try 
            {
                // A local implementation passes the cast and is returned as is.
                result = (ReplyStartTimePolicy) obj;
            } 
            catch (System.InvalidCastException) 
            {
				// When the cast fails, the object is treated as an ObjectImpl, and a fresh stub
				// takes over its delegate with no _is_a check.
				impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
				stub = new _ReplyStartTimePolicyStub();
				stub._set_delegate(impl._get_delegate());
				result = stub;
		    }
			return result;
		}
		
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ReplyStartTimePolicy val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static ReplyStartTimePolicy narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl;
			_ReplyStartTimePolicyStub stub;
			ReplyStartTimePolicy result;

            try
            {
				result = (ReplyStartTimePolicy) val;
            }
            catch (System.InvalidCastException)
            {
				// Only objects that report support for id() are wrapped; others cause BAD_PARAM.
				if(val._is_a(id())) 
				{
					stub = new _ReplyStartTimePolicyStub();
					impl= (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
					stub._set_delegate(impl._get_delegate());
					result = stub;
				}
				else
					throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			}
			return result;
		}
	}
}
