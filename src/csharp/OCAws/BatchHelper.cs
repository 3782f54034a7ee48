/*
 * Marshals Batch object references and wraps them in the typed interface. read and narrow both
 * pass null through and return an object that already implements Batch unchanged. Otherwise they
 * give a new _BatchStub the object's delegate; narrow first confirms through _is_a that the object
 * supports this repository id and raises BAD_PARAM if not. The interface TypeCode, built from an
 * ORB obtained through ORBHelper.init, is cached after first use.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session {
	using BusinessObjects.Enterprise.OcaFramework.Helper;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	//
	// IDL:OCA/OCAs/Batch:3.0
	//
	// OCAs::Batch interface.
	class BatchHelper
	{
		private static TypeCode typeCode_;
		
		internal static void  insert(Any any, Batch val)
		{
			OutputStream output = any.create_output_stream();
			BatchHelper.write(output, val);
			// Writing the reference and then reading it back through a scratch stream stores it in
			// the Any together with the Batch TypeCode that extract compares against.
			any.read_value(output.create_input_stream(), BatchHelper.type());
		}
		
		internal static Batch extract(Any any)
		{
			if (any.type().equivalent(BatchHelper.type()))
				return BatchHelper.read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		internal static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORBHelper.init();
				typeCode_ = orb.create_interface_tc(id(), "Batch");
			}
			return typeCode_;
		}
		
		internal static System.String id()
		{
			return "IDL:OCA/OCAs/Batch:3.0";
		}

		internal static Batch read(InputStream in_Renamed)
		{	
            BusinessObjects.ThirdParty.OMG.CORBA.Object obj  = in_Renamed.read_Object();

            if (obj == null)
                return null;
            if (obj is Batch)
			    return (Batch) obj;
            else
            {
                _BatchStub stub = new _BatchStub();
                ObjectImpl impl = (ObjectImpl) obj;
                stub._set_delegate(impl._get_delegate());
                return stub;
            }
		}
		
		internal static void  write(OutputStream out_Renamed, Batch val)
		{
			out_Renamed.write_Object(val);
		}
		
		internal static Batch narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val == null)
				return null;
			if (val is Batch)
				return (Batch) val;
			else if (!val._is_a(id()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			_BatchStub stub = new _BatchStub();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
			stub._set_delegate(obj._get_delegate());
			return stub;
		}
	}
}
