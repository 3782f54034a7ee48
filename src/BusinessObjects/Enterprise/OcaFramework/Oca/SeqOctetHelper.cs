/*
 * Converts byte arrays to and from an aliased, unbounded octet sequence. The format is a ulong
 * count followed by the raw bytes in one block. write sends the whole array at once. read fills a
 * buffer in growing chunks instead of allocating the declared length up front. insert and extract
 * go through write and read with the typecode cached by type(). SeqOctetHolder uses the same
 * methods.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	internal class SeqOctetHelper
	{
		#region typecode / any conversion
		/// <summary>
		/// Null until type() first builds it, then reused by insert, extract and later type()
		/// calls.
		/// </summary>
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		public static void  insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, byte[] val)
		{
            BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
            write(out_Renamed, val);
            any.read_value(out_Renamed.create_input_stream(), type());
		}

		public static byte[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// A mismatched Any throws BAD_OPERATION before its stream is read.
			if (!any.type().equivalent(type()))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			return read(any.create_input_stream());
		}
		
		/// <summary>
		/// Return the OMG typecode for this class 
		/// </summary>
		/// <returns>The OMG typecode for this class</returns>
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
				{
				    BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
					typeCode_ = orb.create_alias_tc(
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHelper.id(),
						"SeqOctet",
						orb.create_sequence_tc(
							0,
							orb.get_primitive_tc(BusinessObjects.ThirdParty.OMG.CORBA.TCKind.tk_octet)));
				}
			return typeCode_;
		}
		#endregion
		
		#region read / write
		/// <summary>
		/// Return the CORBA repository id
		/// </summary>
		/// <returns>The repository id</returns>
		public static string  id()
		{
			return "IDL:img.galteto.com/OCA/SeqOctet:1.0";
		}
		
		public static byte[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			int _len0 = in_Renamed.read_ulong();
			// A negative count throws MARSHAL before any buffer is allocated.
			if (_len0 < 0)
				throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
			// The first buffer is at most 65536 bytes, so a large declared count is not allocated
			// in full until that much data has actually been read. For a count of 0, r is empty,
			// the loop is skipped and an empty array is returned.
			byte[] r = new byte[Math.Min(_len0, 65536)];
			int _done = 0;
			while (_done < _len0)
			{
				if (_done == r.Length)
					Array.Resize(ref r, (int)Math.Min((long)r.Length * 2, _len0));
				int _chunk = r.Length - _done;
				in_Renamed.read_octet_array(r, _done, _chunk);
				_done += _chunk;
			}
			return r;
		}
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, byte[] val)
		{
			out_Renamed.write_ulong(val.Length);
			// The bytes go out in one call, after the count that read relies on.
			out_Renamed.write_octet_array(val, 0, val.Length);
		}
		#endregion
	}
}
