/*
 * Moves LogonEx3 object references between CORBA streams, Any values and generic object
 * references. insert and extract place a reference in an Any or take it out, using read and write
 * together with the interface TypeCode that type() builds for the repository id from id(). read
 * and narrow return a reference unchanged when it already implements LogonEx3. Otherwise they wrap
 * its delegate in a new _LogonEx3Stub, so callers always receive something typed as LogonEx3.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonEx3Helper
	{
		/// <summary>
		/// Created on the first call to type() and returned unchanged after that.
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, LogonEx3 val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			// Writing the value and then reading it back under type() puts both the reference and
			// its TypeCode into the Any, and extract checks that TypeCode later.
			any.read_value(input, type());
		}
		public static LogonEx3 extract(Any any)
		{
			LogonEx3 result;
			// Only an Any whose TypeCode is equivalent to type() is read; anything else throws
			// BAD_OPERATION rather than misreading the stream.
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

				typeCode_ = ORB.init().create_interface_tc(id(), "LogonEx3");
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/LogonEx3:3.0";
		}
		public static LogonEx3 read(InputStream in_Renamed)
		{
			LogonEx3 result;
			Object obj = in_Renamed.read_Object();
			ObjectImpl objectImpl;
			_LogonEx3Stub stub;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				if (obj is LogonEx3)
				{
					result = (LogonEx3)obj;
					return result;
				}
				// No _is_a check is made here, unlike narrow: the reference is cast to ObjectImpl
				// and the new stub shares its delegate.
				objectImpl = (ObjectImpl)obj;
				stub = new _LogonEx3Stub();
				stub._set_delegate(objectImpl._get_delegate());
				result = stub;
			}
			return result;
		}
		public static void write(OutputStream out_Renamed, LogonEx3 val)
		{
			out_Renamed.write_Object(val);
		}
		public static LogonEx3 narrow(Object val)
		{
			ObjectImpl objectImpl;
			_LogonEx3Stub stub;
			LogonEx3 result;
			// A null reference narrows to null, and so does a null from read. A reference that is
			// neither a LogonEx3 nor reports support for id() through _is_a throws BAD_PARAM.
			if (val != null)
			{
				if (val is LogonEx3)
				{
					result = (LogonEx3)val;
				}
				else if (val._is_a(id()))
				{
					stub = new _LogonEx3Stub();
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
