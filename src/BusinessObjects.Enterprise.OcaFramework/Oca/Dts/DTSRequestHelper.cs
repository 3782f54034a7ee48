/*
 * Moves DTSRequest object references to and from CORBA streams and Anys, and narrows generic CORBA
 * objects to DTSRequest. A reference that is not already a DTSRequest is wrapped in a
 * _DTSRequestStub that shares the original object's delegate, so calls on the stub reach the same
 * target. type() lazily creates and caches an interface TypeCode keyed by id(), and extract checks
 * against it before reading.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal sealed class DTSRequestHelper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static DTSRequest extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any.type().equivalent(type()))
				return read(any.create_input_stream());
			else
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static System.String id()
		{
			return "IDL:img.galteto.com/OCA/OCAsa/DTSRequest:2.0";
		}
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, DTSRequest val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		public static DTSRequest narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			// A null reference narrows to null instead of failing.
			if (val != null)
			{
				try
				{
					return (DTSRequest) val;
				}
				catch (System.InvalidCastException)
				{
				}
				// The remote type is asked through _is_a only after the direct cast fails; a
				// negative answer raises BAD_PARAM.
				if (val._is_a(id()))
				{
					_DTSRequestStub stub = new _DTSRequestStub();
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl valImpl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
					stub._set_delegate(valImpl._get_delegate());
					return stub;
				}
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			}
			return null;
		}
		public static DTSRequest read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = istream.read_Object();
			// A null reference in the stream decodes to null.
			if (obj == null)
				return null;
			try
			{
				return (DTSRequest) obj;
			}
			catch (System.InvalidCastException)
			{
			}
			// Unlike narrow, read makes no _is_a check: any non-null object that is not already a
			// DTSRequest is wrapped in a stub.
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)obj;
			_DTSRequestStub stub = new _DTSRequestStub();
			stub._set_delegate(impl._get_delegate());
			return stub;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_interface_tc(id(), "DTSRequest");
			}
			return typeCode_;
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, DTSRequest value_Renamed)
		{
			// The reference is handed to write_Object as is, so a null value is left to the stream
			// to encode.
			ostream.write_Object(value_Renamed);
		}
	}
}
