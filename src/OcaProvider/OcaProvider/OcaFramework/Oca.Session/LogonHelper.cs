/*
 * Moves Logon object references between CORBA streams, Any values and generic references. type()
 * builds the interface TypeCode for id() once and caches it. insert and extract check that
 * TypeCode around write and read. read and narrow hand back a reference that is already a Logon.
 * Any other reference gets a _LogonStub bound to its delegate, and narrow first confirms support
 * for id() with _is_a.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class LogonHelper
	{
		/// <summary>
		/// Static cache shared by every caller of type().
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, Logon val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			// The Any is refilled from its own output stream, so it carries the value tagged with
			// this TypeCode.
			any.read_value(input, type());
		}
		public static Logon extract(Any any)
		{
			Logon result;
			// equivalent compares the Any's TypeCode with the cached one; on mismatch
			// BAD_OPERATION is thrown.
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
				typeCode_ = orb.create_interface_tc(id(), "Logon");
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/Logon:3.0";
		}
		public static Logon read(InputStream in_Renamed)
		{
			Logon result;
			Object obj = in_Renamed.read_Object();
			ObjectImpl objectImpl;
			_LogonStub stub;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				// A reference that already implements Logon returns early, and no stub is made.
				if (obj is Logon)
				{
					result = (Logon)obj;
					return result;
				}
				objectImpl = (ObjectImpl)obj;
				stub = new _LogonStub();
				stub._set_delegate(objectImpl._get_delegate());
				result = stub;
			}
			return result;
		}
		public static void write(OutputStream out_Renamed, Logon val)
		{
			out_Renamed.write_Object(val);
		}
		public static Logon narrow(Object val)
		{
			ObjectImpl objectImpl;
			_LogonStub stub;
			Logon result;
			if (val != null)
			{
				// Three cases: null gives null, a Logon is cast directly, and an object confirming
				// id() through _is_a is wrapped in a stub. Any other object throws BAD_PARAM.
				if (val is Logon)
				{
					result = (Logon)val;
				}
				else if (val._is_a(id()))
				{
					stub = new _LogonStub();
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
