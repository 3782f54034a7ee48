/*
 * Converts InfoStoreEx object references between CORBA streams, Any values and the typed
 * interface, and narrows generic CORBA objects to it. write and read handle the stream. insert and
 * extract build on them with the TypeCode from type(), which is created once from id() and kept in
 * typeCode_.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreExHelper
	{
		/// <summary>
		/// Set on the first type() call and reused thereafter.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, InfoStoreEx val)
		{
			OutputStream out_stream = any.create_output_stream();
			write(out_stream, val);
			// Reading the stream back gives the Any the value together with this TypeCode.
			any.read_value(out_stream.create_input_stream(), type());
		}
		
		public static InfoStoreEx extract(Any any)
		{
			InfoStoreEx result;
			// An Any holding another type is refused with BAD_OPERATION.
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
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "InfoStoreEx");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			// This full string, version suffix included, is what narrow's _is_a call checks.
			return "IDL:OCA/OCAi/InfoStoreEx:3.0";
		}
		
		public static InfoStoreEx read(InputStream in_Renamed)
		{
			InfoStoreEx result;
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
			{
				// A null reference stays null rather than becoming a stub.
				return null;
			}
			
			try
			{
				result = (InfoStoreEx) obj;
			}
			catch (System.InvalidCastException)
			{
				// A non-InfoStoreEx object is wrapped in a fresh stub that is given its delegate.
				// A non-ObjectImpl makes the cast throw InvalidCastException.
				ObjectImpl impl = (ObjectImpl) obj;
				_InfoStoreExStub stub = new _InfoStoreExStub();
				stub._set_delegate(impl._get_delegate());
				result = stub;
			}
			
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, InfoStoreEx val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static InfoStoreEx narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			InfoStoreEx result;
			if (val == null)
			{
				return null;
			}
			
			try
			{
				result = (InfoStoreEx) val;
			}
			
			catch(System.InvalidCastException) {
				// An object is wrapped only when _is_a accepts this id; otherwise BAD_PARAM is
				// thrown.
				if (val._is_a(id()))
				{
					_InfoStoreExStub stub = new _InfoStoreExStub();
					ObjectImpl impl = (ObjectImpl)val;
					stub._set_delegate(impl._get_delegate());
					result = stub;
				} else {
					throw new BAD_PARAM();
				}
			}
			return result;
		}
	}
}
