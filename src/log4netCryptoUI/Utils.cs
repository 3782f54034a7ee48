using System;
using System.Text;
namespace BusinessObjects.Enterprise.Lib.Misc
{
	///<summary>
	/// General Utilities
	///</summary>
	public class Utils
	{	
		///<summary>
		/// part of this class
		///</summary>
		public class Array
		{
			// Compares n bytes to see if they are the same
			public static bool CompareByteArrays(byte[] data1, byte[] data2, int length)
			{
				// Returns false rather than throwing when either array is shorter than length;
				// length 0 gives true for any two arrays.
				if (data1.Length < length || data2.Length < length)
					return false;
				for (int i = 0; i < length; i++)
				{
					if (data1[i] != data2[i])
						return false;
				}
				return true;
			}
			
			// Compares all bytes in the arrays
			public static bool CompareByteArrays(byte[] data1, byte[] data2)
			{
				// Two nulls count as equal; a single null does not.
				if (data1 == null && data2 == null)
					return true;
				if (data1 == null || data2 == null)
					return false;
				if (data1.Length != data2.Length)
					return false;
				return CompareByteArrays(data1, data2, data1.Length);
			}
		}
		
		///<summary>
		/// Heler class used for bin to hex encoding
		///</summary>
		public class HexAsciiConverter
		{
			///<summary>
			/// Convert object into a hex string REPRESENTING THE BYTES OF THE VALUE
			///</summary>
			public static string BinToHexString(object binValue)
			{
				return BinToHexWithSpaces(binValue, 0);
			}


			///<summary>
			/// A slight variation of "BinToHexString" that puts a space (' ') character after every N bytes.
			///</summary>
			public static string BinToHexWithSpaces(object binValue, int spacesEveryNBytes)
			{
				// Uppercase, two chars per byte; e.g. {0x1A, 0xFF} with spacesEveryNBytes 1 gives
				// "1A FF " including a trailing space, and 0 or less adds no spaces. binValue must
				// be a byte[], otherwise the cast throws.
				char[] hexchars = new char[]{'0','1','2','3','4','5','6','7','8','9','A','B','C','D','E','F'};
				
				byte[] bytes = (byte[]) binValue;
				StringBuilder buf = new StringBuilder();

				for (int i=0; i < bytes.Length; i++) 
				{
					byte b = bytes[i];
					buf.Append(System.Convert.ToString(hexchars[b >> 4]));
					buf.Append(System.Convert.ToString(hexchars[b & 0xF]));

					// Add space after selected number of characters
					if (spacesEveryNBytes > 0) 
					{
						if ((i+1) % spacesEveryNBytes == 0) 
						{
							buf.Append(' ');
						}
					}
				}
				return buf.ToString();
			}
		
			///<summary>
			/// Converts a hex string into the eight bytes it represents,
			/// skipping the two-character prefix.
			///</summary>
			public static object HexStringToBin(string strValue)
			{				
				// Takes exactly 16 hex digits after the first two chars, e.g. "0x0102030405060708"
				// gives bytes 1 to 8; a shorter string makes Substring throw.
				string usefulPart = strValue.Substring(2,16);

				byte b;
				int ibytes;
				int count = 0;
				byte [] result = new byte[8];
				
				for(int i = 0; i <= usefulPart.Length - 1; i++)
				{
					if (i%2 == 0)
					{
						ibytes = int.Parse(usefulPart.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
						b = Convert.ToByte(ibytes);
						result[count] = b;
						count++;
					}
				}
				return result;
			}
		}
	}
}
