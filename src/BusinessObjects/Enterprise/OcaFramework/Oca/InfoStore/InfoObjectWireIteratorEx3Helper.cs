/*
 * Converts InfoObjectWireIteratorEx3 object references to and from CORBA streams and Any values,
 * and narrows a generic CORBA object to this interface. write and read do the stream work, and
 * insert and extract go through them. type() builds the interface TypeCode on its first call and
 * keeps it in typeCode_. insert attaches that TypeCode to the Any, and extract checks the Any's
 * type against it.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoObjectWireIteratorEx3Helper
	{
		/// <summary>
		/// Stays null until the first call to type(), which then fills it and returns the same
		/// instance on every later call.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, InfoObjectWireIteratorEx3 val)
		{
			OutputStream out_stream = any.create_output_stream();
			write(out_stream, val);
			// The Any reads the marshalled reference back, so it ends up holding both the value
			// and this interface's TypeCode.
			any.read_value(out_stream.create_input_stream(), type());
		}
		
		public static InfoObjectWireIteratorEx3 extract(Any any)
		{
			InfoObjectWireIteratorEx3 result;
			// An Any whose TypeCode is not equivalent to this interface's is rejected with
			// BAD_OPERATION before its stream is read.
			if (!any.type().equivalent(type()))
			{
				throw new BAD_OPERATION();
			}
			result = read(any.create_input_stream());
			return result;
		}
		
		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				// This helper gets its ORB from ORB.init(), while the non-Ex3 helpers use
				// ORBHelper.init().
				ORB orb = ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "InfoObjectWireIteratorEx3");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAi/InfoObjectWireIteratorEx3:1.0";
		}
		
		public static InfoObjectWireIteratorEx3 read(InputStream in_Renamed)
		{
			InfoObjectWireIteratorEx3 result;
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			// A null reference read from the stream is returned as null, not wrapped in a stub.
			if (obj == null)
			{
				return null;
			}
			
			try
			{
				result = (InfoObjectWireIteratorEx3) obj;
			}
			catch (System.InvalidCastException)
			{
				// An object that does not implement the interface is wrapped in a new stub that is
				// given the same delegate. The cast to ObjectImpl throws InvalidCastException if
				// obj is not one.
				ObjectImpl impl = (ObjectImpl) obj;
				_InfoObjectWireIteratorEx3Stub stub = new _InfoObjectWireIteratorEx3Stub();
				stub._set_delegate(impl._get_delegate());
				result = stub;
			}
			
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, InfoObjectWireIteratorEx3 val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static InfoObjectWireIteratorEx3 narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			InfoObjectWireIteratorEx3 result;
			if (val == null)
			{
				return null;
			}
			
			try
			{
				result = (InfoObjectWireIteratorEx3) val;
			}
			catch (System.InvalidCastException)
			{
				// Unlike read, narrow checks the repository id with _is_a before wrapping, and
				// throws BAD_PARAM for an object of another type.
				if (val._is_a(id()))
				{
					_InfoObjectWireIteratorEx3Stub stub = new _InfoObjectWireIteratorEx3Stub();
					ObjectImpl impl = (ObjectImpl) val;
					stub._set_delegate(impl._get_delegate());
					result = stub;
				}
				else
				{
					throw new BAD_PARAM();
				}
			}
			
			return result;
		}
	}
}
