/*
 * Marshals InfoObjectWireIterator object references to and from CORBA streams and Any values, and
 * narrows a generic CORBA object to that interface. read and write handle the stream. insert and
 * extract use them together with type(), whose TypeCode is created once and cached in typeCode_.
 * insert labels an Any with that TypeCode, and extract refuses any Any that is not labelled
 * equivalently.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoObjectWireIteratorHelper
	{
		/// <summary>
		/// Null until type() first runs; after that it is reused for every call.
		/// </summary>
		private static TypeCode typeCode_;
		
		public static void  insert(Any any, InfoObjectWireIterator val)
		{
			OutputStream out_stream = any.create_output_stream();
			write(out_stream, val);
			// Reading the written stream back into the Any stores the value along with this
			// TypeCode.
			any.read_value(out_stream.create_input_stream(), type());
		}
		
		public static InfoObjectWireIterator extract(Any any)
		{
			InfoObjectWireIterator result;
			// An Any of another type raises BAD_OPERATION, and nothing is read from it.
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
				// The ORB comes from ORBHelper.init(); its only use here is to build the interface
				// TypeCode from id().
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "InfoObjectWireIterator");
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:OCA/OCAi/InfoObjectWireIterator:1.0";
		}
		
		public static InfoObjectWireIterator read(InputStream in_Renamed)
		{
			InfoObjectWireIterator result;
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
			{
				// A null object on the wire yields null, so callers must handle a null iterator.
				return null;
			}
			
			try
			{
				result = (InfoObjectWireIterator) obj;
			}
			catch (System.InvalidCastException)
			{
				// When the object is not already an InfoObjectWireIterator, a new stub takes over
				// its delegate. The ObjectImpl cast throws InvalidCastException for anything else.
				ObjectImpl impl = (ObjectImpl) obj;
				_InfoObjectWireIteratorStub stub = new _InfoObjectWireIteratorStub();
				stub._set_delegate(impl._get_delegate());
				result = stub;
			}
			
			return result;
		}
		
		public static void  write(OutputStream out_Renamed, InfoObjectWireIterator val)
		{
			out_Renamed.write_Object(val);
		}
		
		public static InfoObjectWireIterator narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			InfoObjectWireIterator result;
			if (val == null)
			{
				return null;
			}
			
			try
			{
				result = (InfoObjectWireIterator) val;
			}
			catch (System.InvalidCastException)
			{
				// Wrapping happens only if _is_a confirms this repository id; otherwise BAD_PARAM
				// is thrown.
				if (val._is_a(id()))
				{
					_InfoObjectWireIteratorStub stub = new _InfoObjectWireIteratorStub();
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
