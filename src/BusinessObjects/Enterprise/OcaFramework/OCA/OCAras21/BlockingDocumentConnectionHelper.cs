/*
 * Marshals BlockingDocumentConnection object references for CORBA and converts generic references
 * to that interface. read and narrow first try a direct cast and otherwise wrap the reference's
 * delegate in a new _BlockingDocumentConnectionStub, so calls go through the same underlying
 * connection; narrow also checks the repository id first. type lazily caches an interface TypeCode
 * used by insert and extract.
 */
using System;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using TypeCode = BusinessObjects.ThirdParty.OMG.CORBA.TypeCode;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21
{
	internal struct BlockingDocumentConnection_Fields
	{
		/// <summary>
		/// Casting to short keeps only the low 16 bits, so the 223 shifted into the upper half is
		/// dropped and the value is 51.
		/// </summary>
		public static readonly short interface_num = unchecked((short) (((223) << 16) | 51));
	}

	internal class BlockingDocumentConnectionHelper
	{
		private static TypeCode typeCode_;

		public static void insert(Any any, BlockingDocumentConnection val)
		{
			OutputStream _out = any.create_output_stream();
			write(_out, val);
			any.read_value(_out.create_input_stream(), type());
		}

		public static BlockingDocumentConnection extract(Any any)
		{
			if (any.type().equivalent(type()))
			{
				InputStream _in = any.create_input_stream();
				return read(_in);
			}
			throw new BAD_OPERATION();
		}

		public static TypeCode type()
		{
			if (typeCode_ == null)
			{
				ORB orb = ORB.init();

				typeCode_ = orb.create_interface_tc(id(), "BlockingDocumentConnection");
			}
			return typeCode_;
		}

		public static String id()
		{
			return "IDL:OCA/OCAras21/BlockingDocumentConnection:1.0";
		}

		public static BlockingDocumentConnection read(InputStream in_Renamed)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object _obj = in_Renamed.read_Object();
			// A null reference on the stream yields null instead of a stub.
			if (_obj == null)
				return null;
			try
			{
				return (BlockingDocumentConnection) _obj;
			}
			catch (InvalidCastException)
			{
			}
			BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl _o = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) _obj;
			_BlockingDocumentConnectionStub _newStub = new _BlockingDocumentConnectionStub();
			_newStub._set_delegate(_o._get_delegate());
			return _newStub;
		}

		public static void write(OutputStream out_Renamed, BlockingDocumentConnection val)
		{
			out_Renamed.write_Object(val);
		}

		public static BlockingDocumentConnection narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (BlockingDocumentConnection) val;
				}
				catch (InvalidCastException)
				{
				}
				// _is_a asks the object whether it supports this repository id; one that does not
				// is rejected with BAD_PARAM.
				if (val._is_a(id()))
				{
					_BlockingDocumentConnectionStub _stub = new _BlockingDocumentConnectionStub();
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl _o = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) val;
					_stub._set_delegate(_o._get_delegate());
					return _stub;
				}
				throw new BAD_PARAM();
			}
			return null;
		}
	}
}
