/*
 * Moves RequestEndTimePolicy object references between CORBA streams and Any values, and turns
 * plain object references into the typed interface. write and read do the stream work. insert and
 * extract build on them and tag the data with the TypeCode from type(). narrow uses the same
 * fallback as read: it wraps the reference's delegate in a _RequestEndTimePolicyStub. The TypeCode
 * is built once through the ORB and kept in a static field for later calls.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	#region RequestEndTimePolicyHelper Class
	/// <summary>
	/// The following IDL item was translated to C# class BusinessObjects.ThirdParty.OMG.Messaging.RequestEndTimePolicyHelper
	/// <br/>Derived from IDL:omg.org/Messaging/RequestEndTimePolicy:1.0
	/// </summary>
	internal class RequestEndTimePolicyHelper
	{
		#region Helper data member
		/// <summary>
		/// Stays null until the first call to type(), which fills it; later calls return the same
		/// instance.
		/// </summary>
		private static TypeCode typeCode_;
		#endregion
		public static void insert(Any any, RequestEndTimePolicy val)
		{
			OutputStream _outs = any.create_output_stream();
			write(_outs, val);
			// The Any reads the written data back under this TypeCode, so a later extract on it
			// passes the equivalence check.
			any.read_value(_outs.create_input_stream(), type());
		}
		
		public static RequestEndTimePolicy extract(Any any)
		{
			RequestEndTimePolicy _result;
			// A TypeCode that is not equivalent means the Any holds another type, which raises
			// BAD_OPERATION rather than being misread.
			if (any.type().equivalent(type()))
			{
				_result = read(any.create_input_stream());
			}
			else
			{
				throw new BAD_OPERATION();
			}
			return _result;
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "RequestEndTimePolicy");
			}
			
			return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:omg.org/Messaging/RequestEndTimePolicy:1.0";
		}

		public static RequestEndTimePolicy read(InputStream _in)
		{
			ThirdParty.OMG.CORBA.Object obj = _in.read_Object();
			// A nil reference on the stream comes back as null, not as a stub.
			if (obj == null) return null;
			try
			{
				return (RequestEndTimePolicy) obj;
			}
			catch (System.InvalidCastException)
			{}
			// If not in the drop through fails then we have to generate a helper
			// stub class for the required type
			ObjectImpl optr = (ObjectImpl) obj;
			// obj must be an ObjectImpl here, or the cast above throws. The stub shares its
			// delegate, so it stands for the same object, and unlike narrow no _is_a check is made
			// first.
			_RequestEndTimePolicyStub stub;
			stub = new _RequestEndTimePolicyStub();
			stub._set_delegate(optr._get_delegate());
			return stub;
		}
		
		public static void write(OutputStream out_Renamed, RequestEndTimePolicy val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static RequestEndTimePolicy narrow(ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (RequestEndTimePolicy) val;
				}
				catch (System.InvalidCastException)
				{}
				// When the direct cast fails, the object is asked whether it supports this
				// repository id; yes gives a stub sharing its delegate, no raises BAD_PARAM.
				if (val._is_a(id()))
				{
					_RequestEndTimePolicyStub stub;
					stub = new _RequestEndTimePolicyStub();
					ObjectImpl valImpl;
					valImpl = (ObjectImpl) val;
					stub._set_delegate(valImpl._get_delegate());
					return stub;
				}
				else
				{
					throw new BAD_PARAM();
				}
			}
			else
				return null;
		}
	} // RequestEndTimePolicyHelper class
	#endregion
}
