using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// Reversible password encoding. Output is "z" followed by printable text; input without the
	/// "z" is treated as the raw encoded characters.
	/// </summary>
	public class SIEncryption : Encryption
	{
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(SIEncryption).FullName);
		public System.String decrypt(System.String encryptedPassword)
		{
			System.String pass;
			// Input without the "z" prefix skips the ASCII unpacking step and is decoded directly.
			if (!encryptedPassword.StartsWith("z"))
			{
				pass = decryptPassword(encryptedPassword);
			}
			else
			{
				System.String bin = asciiToBin(encryptedPassword.Substring(1));
				pass = decryptPassword(bin);
			}
			return pass;
		}
		public System.String encrypt(System.String unencryptedPassword)
		{
			System.String bin = encryptPassword(unencryptedPassword);
			return "z" + binToAscii(bin);
		}
		private static System.String decryptPassword(System.String encryptedPassword)
		{
			try
			{
				char[] input = encryptedPassword.ToCharArray();
				byte[] output = new byte[input.Length];
				short[] table = dummy();
				{
					int index;
					int dummyindex;
					int dummyvalue;
					for (int inputindex = 0; inputindex < output.Length; inputindex++)
					{
						// Key position per character, e.g. position 0 gives 1+10=11, 42 gives
						// 0+10=10, 43 gives 1+19+10=30; the table slot is then (index+32)%128, so
						// 11 maps to 43.
						index = (inputindex + 1) % 43 + 19 * (inputindex / 43) + 10;
						// Lifts a negative index by 128 until the modulo below sees a non-negative
						// value.
						for (; index < 0; index += 128)
						{
						}
						dummyindex = (index % 128 + 32) % 128;
						dummyvalue = table[dummyindex];
						// ~(~k ^ x) equals k ^ x, so this is a plain XOR with the table entry, the
						// same step encrypt uses; only the low byte is kept.
						dummyvalue = ~(~dummyvalue ^ input[inputindex]);
						output[inputindex] = (byte) dummyvalue;
					}
				}
				
				return System.Text.Encoding.UTF8.GetString(output);
			}
			catch (System.IO.IOException e)
			{
				LOG.error("decryptPassword(): UTF8 not supported", e);
				return System.String.Empty;
			}
		}
		private static System.String encryptPassword(System.String unenc)
		{
			try
			{
				// Works on UTF-8 bytes, so a non-ASCII character yields several encoded chars;
				// decrypt undoes this by decoding its bytes as UTF-8.
				byte[] input = System.Text.Encoding.UTF8.GetBytes(unenc);
				char[] output = new char[input.Length];
				short[] table = dummy();
				{
					int index;
					int dummyindex;
					int dummyvalue;
					int outputvalue;
					for (int outputindex = 0; outputindex < output.Length; outputindex++)
					{
						index = (outputindex + 1) % 43 + 19 * (outputindex / 43) + 10;
						for (; index < 0; index += 128)
						{
						}
						dummyindex = (index % 128 + 32) % 128;
						dummyvalue = table[dummyindex];
						outputvalue = ~input[outputindex];
						outputvalue ^= ~dummyvalue;
						output[outputindex] = (char) outputvalue;
					}
				}
				
				return new System.String(output);
			}
			catch (System.IO.IOException e)
			{
				LOG.error("encryptPassword(): UTF8 not supported", e);
				return System.String.Empty;
			}
		}
		/// <summary>
		/// Reverses binToAscii. The first 4-char group holds the original length in 3 bytes; the
		/// string's total length must equal lengthInAscii of that length, otherwise null is
		/// returned.
		/// </summary>
		private static System.String asciiToBin(System.String ascii)
		{
			char[] chunk = ascii.ToCharArray();
			int srcIndex = 0;
			char[] buffer = new char[3];
			int trueLength;
			char[] trueChunk;
			int dstIndex;
			System.String result;
			
			if (!CryptoUtil.isAscii4(chunk, srcIndex))
			{
				result = null;
			}
			else
			{
				CryptoUtil.unpack3(chunk, srcIndex, buffer, 0);
				srcIndex += 4;
				
				trueLength = (buffer[0] << 16) | (buffer[1] << 8) | buffer[2];
				// Make sure the source String is long enough
				// (We can infer the actual number of bytes this way)
				if (chunk.Length != CryptoUtil.lengthInAscii(trueLength))
				{
					result = null;
				}
				else
				{
					// Make sure we can hold the decoded number of bytes without modulo
					trueChunk = new char[trueLength + 3];
					dstIndex = 0;
					
					// Go decode it
					while (srcIndex < chunk.Length)
					{
						// Make sure the source chunk consists of ascii chars
						if (!CryptoUtil.isAscii4(chunk, srcIndex))
						{
							// We wont stand for any funny business
							return null;
						}
						// Unconditionally unpack
						// This assumes remainder bytes were encoded as zero
						CryptoUtil.unpack3(chunk, srcIndex, trueChunk, dstIndex);
						
						// Advance pointers
						srcIndex += 4;
						dstIndex += 3;
					}
					// Drops the zero padding by cutting to the stored length, e.g. a length of 5
					// unpacks 6 chars and keeps 5.
					result = (new System.String(trueChunk)).Substring(0, (System.Math.Min(trueChunk.Length, trueLength)) - (0));
				}
			}
			
			return result;
		}
		private static System.String binToAscii(System.String bin)
		{
			char[] chunk = bin.ToCharArray();
			// Sized by lengthInAscii, the same length asciiToBin requires, so the two stay in
			// step.
			char[] result = new char[CryptoUtil.lengthInAscii(chunk.Length)];
			char[] buffer = new char[3];
			
			// Output first chunk using true length of the string
			buffer[0] = (char) ((chunk.Length & 0x00FF0000) >> 16);
			buffer[1] = (char) ((chunk.Length & 0x0000FF00) >> 8);
			buffer[2] = (char) (chunk.Length & 0x000000FF);
			
			// Header group carries the length in 3 bytes, e.g. length 300 is packed as 0, 1, 44.
			CryptoUtil.pack4(buffer, 0, result, 0);
			
			// Go convert it
			int srcIndex = 0;
			int dstIndex = 4;
			
			while (srcIndex < chunk.Length)
			{
				// Zero out the buffer, in case our 'real' length was not a multiple of 3
				buffer[1] = '\0';
				buffer[2] = '\0';
				// Copy next chunk
				System.Array.Copy(chunk, srcIndex, buffer, 0, System.Math.Min(3, chunk.Length - srcIndex));
				CryptoUtil.pack4(buffer, 0, result, dstIndex);
				
				// Advance pointers
				srcIndex += 3;
				dstIndex += 4;
			}
			
			// We are done!
			return new System.String(result);
		}
		private static short[] dummy()
		{
			// Key table placeholder: supply the 128 real entries here.
			return new short[128];
		}
	}
}
