/*
 * Converts FileStore object references to and from CORBA streams and Any containers, and narrows
 * generic CORBA objects to FileStore. read and narrow may get a reference that is not already a
 * FileStore. In that case they wrap its delegate in a new _FileStoreStub, so the stub shares the
 * original reference's delegate. The interface type code is built lazily and cached. extract
 * accepts only an Any whose type code is equivalent to it.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Generated from IDL definition of interface "FileStore:3.0"
	/// </summary>
	internal class FileStoreHelper
	{
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, FileStore val)
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
		    write(out_Renamed, val);
		    any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static FileStore extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
		    FileStore result;
		    if (any.type().equivalent(type()))
		        result = read(any.create_input_stream());
		    else
		        throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		    return result;
		}
		
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
		    if (typeCode_ == null)
		    {
		        BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
		        typeCode_ = orb.create_interface_tc(id(), "FileStore");
		    }
		    return typeCode_;
		}
		
		public static string id()
		{
			return "IDL:OCA/OCAfs/FileStore:3.0";
		}
		
		public static FileStore read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = in_Renamed.read_Object();
			
		    // A null reference from the stream is returned as null rather than wrapped in a stub.
		    if (obj == null) return null;
		    else
		    {
		        try
		        {
		            return (FileStore) obj;
		        }
		        catch (System.InvalidCastException)
		        {
		            // If obj is neither a FileStore nor an ObjectImpl, this cast throws
		            // InvalidCastException out of read.
		            BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
					_FileStoreStub stub = new _FileStoreStub();
		            stub._set_delegate(impl._get_delegate());
		            return stub;
		        }
		    }
		}

		public static void write (BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, FileStore val)
		{
			out_Renamed.write_Object(val);
		}

		public static FileStore narrow (BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			// A null argument returns null. A non-null one is cast directly, wrapped in a stub
			// once _is_a confirms it, or rejected with BAD_PARAM.
			if (val != null)
			{
				try
				{
                    return (FileStore) val;
				}
				catch (InvalidCastException)
				{
                    // The check uses the id ending in 3.0, so an object that does not report
                    // support for that exact id falls through to BAD_PARAM.
                    if (val._is_a (id()))
                    {
                        _FileStoreStub stub = new _FileStoreStub();
                        BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
                        stub._set_delegate(impl._get_delegate());
                        return stub;
                    }
				}
			 }
			else return null;
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
		}

	}
}
