/*
 * Converts BlockingDocumentConnectionRepository object references to and from CORBA streams and
 * Any values, and narrows generic object references to the typed interface. Both read and narrow
 * return an instance unchanged when it already implements the interface. Otherwise they give a new
 * _BlockingDocumentConnectionRepositoryStub the object's delegate, so calls go through the same
 * ORB connection. The interface TypeCode is built once and cached for insert, extract and the
 * Holder's _type.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class BlockingDocumentConnectionRepositoryHelper
	{
		private static TypeCode typeCode_;
		
		internal static void  insert(Any any, BlockingDocumentConnectionRepository val)
		{
			// Marshals the reference into a scratch stream and reads it back, so the Any stores
			// both the value and this interface's TypeCode.
			OutputStream output = any.create_output_stream();
			BlockingDocumentConnectionRepositoryHelper.write(output, val);
			any.read_value(output.create_input_stream(), BlockingDocumentConnectionRepositoryHelper.type());
		}
		
		internal static BlockingDocumentConnectionRepository extract(Any any)
		{
			if (any.type().equivalent(BlockingDocumentConnectionRepositoryHelper.type()))
				return BlockingDocumentConnectionRepositoryHelper.read(any.create_input_stream());
			else
				throw new BAD_OPERATION();
		}
		
		internal static TypeCode type()
		{
			// Built lazily on the first call and reused afterwards.
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();
				typeCode_ = orb.create_interface_tc(BlockingDocumentConnectionRepositoryHelper.id(), "BlockingDocumentConnectionRepository");
			}
			return typeCode_;
		}
		
		internal static System.String id()
		{
			return "IDL:OCA/OCAras21/BlockingDocumentConnectionRepository:1.0";
		}
		
		internal static BlockingDocumentConnectionRepository read(InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			if (obj == null)
				return null;
			if (obj is BlockingDocumentConnectionRepository)
				return (BlockingDocumentConnectionRepository) obj;
			_BlockingDocumentConnectionRepositoryStub stub = new _BlockingDocumentConnectionRepositoryStub();
			ObjectImpl impl = (ObjectImpl) obj;
			stub._set_delegate(impl._get_delegate());
			return stub;
		}
		
		internal static void  write(OutputStream out_Renamed, BlockingDocumentConnectionRepository val)
		{
			out_Renamed.write_Object(val);
		}
		
		internal static BlockingDocumentConnectionRepository narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val == null)
				return null;
			// Unlike read, narrow asks the object through _is_a whether it supports this
			// repository id, and rejects a mismatch with BAD_PARAM.
			if (val is BlockingDocumentConnectionRepository)
				return (BlockingDocumentConnectionRepository) val;
			else if (!val._is_a(BlockingDocumentConnectionRepositoryHelper.id()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			_BlockingDocumentConnectionRepositoryStub stub = new _BlockingDocumentConnectionRepositoryStub();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
			stub._set_delegate(obj._get_delegate());
			return stub;
		}
	}
}
