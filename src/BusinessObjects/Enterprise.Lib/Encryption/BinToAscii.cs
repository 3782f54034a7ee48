/*
 * Converts bytes to a printable string and back, four characters per three bytes. ToAscii writes a
 * four-character header packing the byte count into 24 bits, then packs the data in 3-byte groups
 * with CryptoUtil.pack4. ToBin reverses this with CryptoUtil.unpack3, returning null when a group
 * holds a character outside 48–111 or the total length disagrees with the header.
 */
using System;

/// <summary>
/// Binary encoding into ASCII bytes.
/// </summary>
namespace BusinessObjects.Enterprise.Lib.Encryption
{
    public class BinToAscii
    {
        public static byte[] ToBin(string ascii)
        {
            char[] in_Renamed = ascii.ToCharArray();

            int index = 0;
            char[] tmp3 = new char[3];

            if (CryptoUtil.isAscii4(in_Renamed, index))
            {
                CryptoUtil.unpack3(in_Renamed, index, tmp3, 0);
            }
            else
            {
                return null;
            }
            index += 4;

            // Rebuild the byte count from the header, high byte first.
            int cbBin = (tmp3[0] << 16) | (tmp3[1] << 8) | tmp3[2];
            // For 5 bytes, lengthInAscii gives (5+2)/3*4+4 = 12 characters; any other input length
            // is rejected.
            if (in_Renamed.Length != CryptoUtil.lengthInAscii(cbBin))
            {
                return null;
            }

            // Three spare slots because the last group always unpacks three chars, even when only
            // one or two carry data.
            char[] answer = new char[cbBin + 3];

            /* core unpacking loop */
            int ib = 0;
            while (index < in_Renamed.Length)
            {
                if (CryptoUtil.isAscii4(in_Renamed, index))
                {
                    CryptoUtil.unpack3(in_Renamed, index, answer, ib);
                }
                else
                {
                    return null;
                }
                index += 4;
                ib += 3;
            }
            byte[] ret = new byte[cbBin];
            for (int i = 0; i < cbBin; i++)
            {
                ret[i] = (byte)answer[i];
            }

            return ret;
        }


        public static String ToAscii(byte[] in_Renamed)
        {
            char[] out_Renamed = new char[CryptoUtil.lengthInAscii(in_Renamed.Length)];
            char[] tmp3 = new char[3];

            tmp3[0] = (char)((in_Renamed.Length & 0xff0000) >> 16);
            tmp3[1] = (char)((in_Renamed.Length & 0x00ff00) >> 8);
            tmp3[2] = (char)(in_Renamed.Length & 0x0000ff);
            CryptoUtil.pack4(tmp3, 0, out_Renamed, 0);

            int tmp_index = 0;
            int tmp_out_index = 4;
            int i;
            while (tmp_index < in_Renamed.Length)
            {
                // Zero the tail so a short final group packs zeros; tmp3[0] is always overwritten
                // since at least one byte remains.
                tmp3[1] = (char)0;
                tmp3[2] = (char)0;
                for (i = 0; i < Math.Min(3, in_Renamed.Length - tmp_index); i++)
                {
                    tmp3[i] = (char)(in_Renamed[tmp_index + i]);
                }
                CryptoUtil.pack4(tmp3, 0, out_Renamed, tmp_out_index);
                tmp_index += 3;
                tmp_out_index += 4;
            }

            return new String(out_Renamed);
        }
    }
}
