/*
 * Moves Session object references between CORBA streams, Any values and generic references. insert
 * and extract wrap write and read with the Any's stream and check the interface TypeCode that
 * type() builds once for id(). read and narrow return a Session as is. Otherwise they make a
 * _SessionStub that shares the incoming reference's delegate, and narrow first confirms the id
 * with _is_a.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class SessionHelper
	{
		/// <summary>
		/// Static and lazily set by type().
		/// </summary>
		private static TypeCode typeCode_;
		public static void insert(Any any, Session val)
		{
			OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			InputStream input = out_Renamed.create_input_stream();
			// Storing through the Any's stream attaches the TypeCode that extract later compares.
			any.read_value(input, type());
		}
		public static Session extract(Any any)
		{
			Session result;
			// A mismatched TypeCode throws BAD_OPERATION.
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
				typeCode_ = orb.create_interface_tc(id(), "Session");
			}
			return typeCode_;
		}
		public static string id()
		{
			return "IDL:OCA/OCAs/Session:3.0";
		}
		public static Session read(InputStream in_Renamed)
		{
			Session result;
			Object obj = in_Renamed.read_Object();
			ObjectImpl objectImpl;
			_SessionStub stub;
			if (obj == null)
			{
				result = null;
			}
			else
			{
				// Returns early when the reference already implements Session, so no wrapping is
				// done.
				if (obj is Session)
				{
					result = (Session)obj;
					return result;
				}
				objectImpl = (ObjectImpl)obj;
				stub = new _SessionStub();
				stub._set_delegate(objectImpl._get_delegate());
				result = stub;
			}
			return result;
		}
		public static void write(OutputStream out_Renamed, Session val)
		{
			out_Renamed.write_Object(val);
		}
		public static Session narrow(Object val)
		{
			ObjectImpl objectImpl;
			_SessionStub stub;
			Session result;
			// Null stays null; an object that is not a Session and fails _is_a(id()) throws
			// BAD_PARAM.
			if (val != null)
			{
				if (val is Session)
				{
					result = (Session)val;
				}
				else if (val._is_a(id()))
				{
					stub = new _SessionStub();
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
