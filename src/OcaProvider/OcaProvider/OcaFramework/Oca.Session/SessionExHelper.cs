/*
 * Moves SessionEx object references between CORBA streams, Any values and generic references.
 * type() lazily builds the interface TypeCode from id(), and insert and extract use it to tag and
 * check an Any around write and read. read and narrow return a reference that already implements
 * SessionEx. Other references are bound to a new _SessionExStub through their delegate.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class SessionExHelper
	{
		/// <summary>
		/// Filled on the first type() call, then reused.
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, SessionEx val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			// Round-trips the value through the Any's stream so the Any holds it with the
			// SessionEx TypeCode.
			any.read_value(input, type());
		}
		public static SessionEx extract(Any any)
		{
			SessionEx result;
			// If the TypeCode is not equivalent to type(), BAD_OPERATION is thrown instead of
			// reading.
			if (any.type().equivalent(type()))
			{
				result = read(any.create_input_stream());

			}
			else
			{
				throw new BAD_OPERATION();
			}
			return result;
		}
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				var orb = ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "SessionEx");
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/SessionEx:3.0";
		}
		public static SessionEx read(InputStream in_Renamed)
		{
			SessionEx result;
			Object obj = in_Renamed.read_Object();
			ObjectImpl objectImpl;
			_SessionExStub stub;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				if (obj is SessionEx)
				{
					result = (SessionEx)obj;
					return result;
				}
				// This path assumes an ObjectImpl, and the stub forwards calls through the same
				// delegate.
				objectImpl = (ObjectImpl)obj;
				stub = new _SessionExStub();
				stub._set_delegate(objectImpl._get_delegate());
				result = stub;
			}
			return result;
		}
		public static void write(OutputStream out_Renamed, SessionEx val)
		{
			out_Renamed.write_Object(val);
		}
		public static SessionEx narrow(Object val)
		{
			ObjectImpl objectImpl;
			_SessionExStub stub;
			SessionEx result;
			// narrow gives null for null, casts an existing SessionEx, and wraps an object only
			// when _is_a confirms id(). Anything else throws BAD_PARAM.
			if (val != null)
			{
				if (val is SessionEx)
				{
					result = (SessionEx)val;
				}
				else if (val._is_a(id()))
				{
					stub = new _SessionExStub();
					objectImpl = (ObjectImpl)val;
					stub._set_delegate(objectImpl._get_delegate());
					result = stub;
				}
				else
				{
					throw new BAD_PARAM();
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
	}
}
