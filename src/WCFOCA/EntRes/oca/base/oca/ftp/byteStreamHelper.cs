/*
 * Marshals byte arrays under the IDL alias byteStream, an alias of an octet sequence. read and
 * write hand straight off to SeqOctetHelper, so the wire form is a plain octet sequence; insert
 * and extract carry the value inside an Any tagged with the alias TypeCode, which type builds once
 * and caches.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Helper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Helper class for : byteStream
	/// </summary>

	internal class byteStreamHelper
	{

		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type;

		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, byte[] s)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out = any.create_output_stream ();
			write (_out, s);
			// Reading the freshly written stream back into the Any stores the bytes together with
			// the alias TypeCode that extract later checks.
			any.read_value (_out.create_input_stream (), type ());
		}

		public static byte[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			byte[] _result;
			if (any.type ().equivalent (type ()))
			{

				_result = read (any.create_input_stream ());
			}
			else
			{
				// An Any whose TypeCode does not match raises BAD_OPERATION rather than being
				// read.
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION ();
			}
			return _result;
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (_type == null)
			{
				ORB orb = ORBHelper.init ();
				_type = orb.create_alias_tc (id (), "byteStream", SeqOctetHelper.type());
			}
			return _type;
		}

		public static string id()
		{
			return "IDL:OCA/OCAftp/byteStream:1.0";
		}

		public static byte[] read (BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _in)
		{
			byte[] _result;
			byte[] _tmpResult;


			_tmpResult = SeqOctetHelper.read (_in);
			_result = _tmpResult;
			return _result;
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _out, byte[] _s)
		{

			SeqOctetHelper.write (_out, _s);

		}

	}
}
