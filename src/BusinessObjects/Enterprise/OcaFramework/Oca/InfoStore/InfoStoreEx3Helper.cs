/*
 * Serialises InfoStoreEx3 object references to and from CORBA streams and Any values, and narrows
 * a generic CORBA object to InfoStoreEx3. insert and extract work through write and read. type()
 * builds the TypeCode once, caches it in typeCode_, and both Any methods use it.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreEx3Helper
	{
		/// <summary>
		/// Null until type() first runs.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, InfoStoreEx3 val)
		{
			OutputStream out_stream = any.create_output_stream();
			write(out_stream, val);
			// After this read the Any carries both the reference and this interface's TypeCode.
			any.read_value(out_stream.create_input_stream(), type());
		}
		
		public static InfoStoreEx3 extract(Any any)
		{
			InfoStoreEx3 result;
			// A mismatched TypeCode raises BAD_OPERATION and nothing is read.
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
				// The TypeCode is built with an ORB from ORB.init() rather than ORBHelper.init().
				ORB orb = ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "InfoStoreEx3");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAi/InfoStoreEx3:3.0";
		}
		
		public static InfoStoreEx3 read(InputStream in_Renamed)
		{
			InfoStoreEx3 result;
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
			{
				// A null reference is passed back as null.
				return null;
			}
			
			try
			{
				result = (InfoStoreEx3) obj;
			}
			catch (System.InvalidCastException)
			{
				// An object that is not an InfoStoreEx3 gets a new stub that is given its
				// delegate. The ObjectImpl cast throws InvalidCastException otherwise.
				ObjectImpl impl = (ObjectImpl) obj;
				_InfoStoreEx3Stub stub = new _InfoStoreEx3Stub();
				stub._set_delegate(impl._get_delegate());
				result = stub;
			}
			
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, InfoStoreEx3 val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static InfoStoreEx3 narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			InfoStoreEx3 result;
			if (val == null)
			{
				return null;
			}
			
			try
			{
				result = (InfoStoreEx3) val;
			}
			catch (System.InvalidCastException)
			{
				// Before wrapping, _is_a must accept this repository id; otherwise BAD_PARAM is
				// thrown.
				if (val._is_a(id()))
				{
					_InfoStoreEx3Stub stub = new _InfoStoreEx3Stub();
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
