using System;
using BusinessObjects.Enterprise.Lib.Tracing;

//
// Class of static methods that are used to help do the encryption and decrption process.  This
// code implements algorithms which were in use on Dashboard enterprise, and so it is important
// that they match.
//

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	public class CryptoUtil
	{
		private static readonly ILogger LOG =
			TraceManager.getLogger(typeof(CryptoUtil).FullName);

		internal static bool isAscii4(char[] in_Renamed, int index)
		{
			// Fewer than 4 chars left means the group is not valid.
			if ((in_Renamed.Length - index) < 4)
			{
				return false;
			}
			// Subtracting 48 maps valid chars to 0..63. A char below 48 goes negative and one
			// above 111 exceeds 63, and both set a bit in 0xc0.
			for (int i = index; i < (index + 4); i++)
			{
				/* This is trick to quickly check case where
																				 Char < 48 or Char > 111 */
				if (((in_Renamed[i] - 48) & 0xc0) > 0)
				{
					return false;
				}
			}
			return true;
		} // isAscii4(char[],int)

		/// <summary>
		/// For example, 5 bytes gives (5+2)/3 = 2 groups, times 4 is 8, plus the 4-char header is
		/// 12. Zero bytes gives 4.
		/// </summary>
		internal static int lengthInAscii(int cbBin)
		{
			int cb = cbBin;
			cb += 2; /* to handle roundoff when dividing */
			cb /= 3;
			cb *= 4;
			cb += 4; /* to include length encoded in header */
			return cb;
		} // lengthInAscii(int)

		/// <summary>
		/// Spreads 3 bytes over 4 six-bit values, each offset by 48. Byte 0's low 6 bits go to char
		/// 0. Its top 2 bits and byte 1's low nibble go to char 1. Byte 1's high nibble and byte
		/// 2's top 2 bits go to char 2. Byte 2's low 6 bits go to char 3.
		/// </summary>
		internal static void pack4(char[] in_Renamed, int indexIn, char[] out_Renamed, int indexOut)
		{
			out_Renamed[indexOut++] = (Char)((in_Renamed[indexIn] & 0x3f) + (Char)48);
			out_Renamed[indexOut++] = (Char)
				(((in_Renamed[indexIn] & 0xc0) >> 2) + (in_Renamed[indexIn + 1] & 0xF) + (Char)48);
			out_Renamed[indexOut++] = (Char)(((in_Renamed[indexIn + 1] & 0xf0) >> 4) +
																			 ((in_Renamed[indexIn + 2] & 0xc0) >> 2) + (Char)48);
			out_Renamed[indexOut] = (Char)((in_Renamed[indexIn + 2] & 0x3f) + 48);
		} // pack4(char[],int,char[],int)

		/// <summary>
		/// Exact inverse of pack4. The 4 chars should pass isAscii4 first, or the rebuilt bytes are
		/// not meaningful.
		/// </summary>
		internal static void unpack3(char[] in_Renamed, int indexIn, char[] out_Renamed, int indexOut)
		{
			char[] tmp4 = new char[4];
			Array.Copy(in_Renamed, indexIn, tmp4, 0, 4);
			tmp4[0] -= (Char)48;
			tmp4[1] -= (Char)48;
			tmp4[2] -= (Char)48;
			tmp4[3] -= (Char)48;

			/* Makes sure that top bit isn't negative (on platforms where it
																	 apparently is).   */
			out_Renamed[indexOut++] = (Char)(tmp4[0] | ((tmp4[1] & 0x30) << 2));
			out_Renamed[indexOut++] = (Char)((tmp4[1] & 0xf) | ((tmp4[2] & 0xf) << 4));
			out_Renamed[indexOut] = (Char)(tmp4[3] | ((tmp4[2] & 0x30) << 2));
		} // unpack3(char[],int)

    /// <summary>
    /// Retrieve a little-endian long from a array of bytes beginning at index.
    /// </summary>
    public static long b2l(byte[] in_Renamed, int index)
    {
      return b2l(in_Renamed, index, 8);
    }

    public static void l2b(long in_Renamed, byte[] out_Renamed, int index)
    {
      l2b(in_Renamed, out_Renamed, index, 8);
    }

    /// <summary>
    /// Reads high byte first: {0,0,0,1} with bytes 4 gives 1. Too few bytes asserts and yields 0.
    /// </summary>
    public static long b2l(byte[] in_Renamed, int index, int bytes)
    {
      long l = 0;
      if ((in_Renamed.Length - index) < bytes)
      {
        LOG.assertLog (false, "Not enough bytes in input array");
        return 0;
      }
      for (int i = bytes - 1; i >= 0; i--)
      {
        l |= ((long)(in_Renamed[index++] & 0xff)) << (8*i);
      }
      return l;
    }

    /// <summary>
    /// Writes high byte first, keeping only the low 8*bytes bits. Too little room asserts and
    /// writes nothing.
    /// </summary>
    public static void l2b(long in_Renamed, byte[] out_Renamed, int index, int bytes)
    {
      if ((out_Renamed.Length - index) < bytes)
      {
        LOG.assertLog (false, "Not enough bytes in output array");
        return;
      }
      for (int i = bytes - 1; i >= 0; i--)
      {
        out_Renamed[index++] = ((byte) (in_Renamed >> (8*i)));
      }
    }

    /// <summary>
    /// Negative ints print as their 32-bit unsigned value, so -1 gives "4294967295".
    /// </summary>
    public static string toUnsignedString(int i)
    {
      if (i >= 0)
      {
        return System.Convert.ToString(i);
      }
      long L = i;
      L &= 0xffffffffL;
      return System.Convert.ToString(L);
    }
  } // class CryptoUtil
} // namespace BusinessObjects.Enterprise.Lib.Encryption
