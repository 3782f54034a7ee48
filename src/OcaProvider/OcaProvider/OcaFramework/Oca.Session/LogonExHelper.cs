/*
 * Moves LogonEx object references between CORBA streams, Any values and generic references. insert
 * and extract pair the Any's stream with write and read and check the interface TypeCode that
 * type() builds once from id(). read and narrow pass through a reference that already implements
 * LogonEx. Any other reference is wrapped by giving its delegate to a fresh _LogonExStub, so
 * remote objects are reached through the stub's operations.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonExHelper
	{
		/// <summary>
		/// Cached interface TypeCode; null until type() first runs.
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, LogonEx val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			// The value is round-tripped through the Any's own stream, so the Any ends up holding
			// it under the TypeCode from type().
			any.read_value(input, type());
		}
		public static LogonEx extract(Any any)
		{
			LogonEx result;
			// A mismatched TypeCode throws BAD_OPERATION, so an Any holding some other type is
			// never decoded as LogonEx.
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

				typeCode_ = ORBHelper.init().create_interface_tc(id(), "LogonEx");
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/LogonEx:3.0";
		}
		public static LogonEx read(InputStream in_Renamed)
		{
			LogonEx result;
			Object obj = in_Renamed.read_Object();
			ObjectImpl objectImpl;
			_LogonExStub stub;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				if (obj is LogonEx)
				{
					result = (LogonEx)obj;
					return result;
				}
				// The object is assumed to be an ObjectImpl; its delegate is shared, not copied,
				// by the stub.
				objectImpl = (ObjectImpl)obj;
				stub = new _LogonExStub();
				stub._set_delegate(objectImpl._get_delegate());
				result = stub;
			}
			return result;
		}
		public static void write(OutputStream out_Renamed, LogonEx val)
		{
			out_Renamed.write_Object(val);
		}
		public static LogonEx narrow(Object val)
		{
			ObjectImpl objectImpl;
			_LogonExStub stub;
			LogonEx result;
			if (val != null)
			{
				// Order matters: a local LogonEx is returned as is, and only other objects are
				// asked _is_a, which may need to reach the object.
				bool flag = val is LogonEx;
				if (flag)
				{
					result = (LogonEx)val;
				}
				else
				{
					bool flag2 = val._is_a(id());
					if (flag2)
					{
						stub = new _LogonExStub();
						objectImpl = (ObjectImpl)val;
						stub._set_delegate(objectImpl._get_delegate());
						result = stub;
					}
					else
					{
						// Raised when the object reports it does not support id(); null input
						// instead returns null.
						throw new BAD_PARAM();
					}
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
