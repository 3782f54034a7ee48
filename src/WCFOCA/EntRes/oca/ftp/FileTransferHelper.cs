/*
 * Converts FileTransfer object references to and from CORBA streams and Any values. write puts the
 * reference on the stream with write_Object; read and narrow produce a FileTransfer either by
 * casting an object that already implements it or by wrapping the object's delegate in a fresh
 * _FileTransferStub, so calls on the result travel through the ORB. insert and extract go through
 * write and read using the interface TypeCode, which is made on the first call and then reused.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Class FileTransferHelper
	/// a data element helper
	/// </summary>

	internal class FileTransferHelper
	{

		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type;

		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer s)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream ();
			write (_out, s);
			any.read_value (_out.create_input_stream (), type ());
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer result;
			// An Any whose TypeCode is not equivalent to the FileTransfer interface TypeCode
			// raises BAD_OPERATION instead of being read.
			if (any.type ().equivalent (type ()))
			{

				result = read (any.create_input_stream ());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return result;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (_type == null)
			{
				ORB orb = ORBHelper.init();
				_type = orb.create_interface_tc( id(), "FileTransfer" );
			}
			return _type;
		}

		public static string id()
		{
			return "IDL:OCA/OCAftp/FileTransfer:3.0";
		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream istream)
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer result;
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = istream.read_Object ();
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl;

			// A nil reference read from the stream is returned as null.
			if (obj == null )
				result = null;
			else
			{
				try
				{
					result = (BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer) obj;
				}
				catch (InvalidCastException)
				{
					// The new stub shares the received reference's delegate, so both reach the
					// same remote object; read skips _is_a, and an object that is not an
					// ObjectImpl makes this cast throw InvalidCastException out of the catch
					// block.
					impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;

					BusinessObjects.Enterprise.OcaFramework.Oca.Ftp._FileTransferStub stub = new BusinessObjects.Enterprise.OcaFramework.Oca.Ftp._FileTransferStub ();
					stub._set_delegate(impl._get_delegate());
					result = stub;
				}

			}
			return result;

		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream ostream, BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer s)
		{

			ostream.write_Object (s);

		}

		public static BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl impl;
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp._FileTransferStub stub;
			BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer result;
			if (obj != null)
			{
				try
				{
					result = (BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileTransfer) obj;
				}
				catch (InvalidCastException)
				{
					// Before wrapping, narrow checks that the object supports the FileTransfer
					// repository id, which may mean a remote call, and raises BAD_PARAM otherwise.
					if (obj._is_a (id ()))
					{
						stub = new _FileTransferStub ();
						impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) obj;
						stub._set_delegate(impl._get_delegate());
						result = stub;
					}
					else
					{
						throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM ();
					}
				}
			}
			else
				result = null;

			return result;
		}
	}
}
