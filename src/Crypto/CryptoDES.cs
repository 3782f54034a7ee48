using System;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using BusinessObjects.Enterprise.Lib.Tracing;

//
// Code for encrypting and decrypting data using Data Encryption Standard. Uses the current "Core"
// from DashBaord CryptD\ata.cpp  40-bit Key (truncated 56?) CBC Mode DES encryption.

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/*
	 * Legacy DES Algorithm.
	 *
	 * The legacy class can decrypt the reports created using DASHBOARD with 40bit key.  
	 * Therefore the implementation should note changed even if OS changed from 
	 * Win98 to XP/NT.  
	 */
	internal class CryptoDES : CryptoSystem, IDisposable
	{
		private static readonly ILogger LOG = 
			TraceManager.getLogger( MethodInfo.GetCurrentMethod().DeclaringType);

		private DES m_des = null;
		private bool bDisposed = false;
		private byte[] m_key;

		/// <summary>
		/// Single DES in CBC mode with no padding: 8-byte blocks and an 8-byte key. Inputs must be
		/// whole blocks, because SCrypt pads them itself.
		/// </summary>
		internal CryptoDES()
		{
			m_des = new DESCryptoServiceProvider();
			m_des.Mode = CipherMode.CBC;
			m_des.Padding = PaddingMode.None;
		} // CryptoDES()

		public virtual void decrypt (byte[] i_key, byte[] i_cyphertext, int i_cypheroffset,
																 long i_IV, byte[] o_cleartext, int i_clearoffset)
		{
			// The output from its offset must hold the whole remaining cyphertext.
			if (o_cleartext.Length - i_clearoffset < i_cyphertext.Length - i_cypheroffset)
			{
				throw new
					EncryptionException.OutputTooSmallException(i_cyphertext.Length - i_cypheroffset);
			}

			m_key = i_key;

			// The IV is the long's bytes in platform order and must match the value used to
			// encrypt.
			byte[] rgbIV = System.BitConverter.GetBytes(i_IV);

			using (ICryptoTransform decryptor = m_des.CreateDecryptor (m_key, rgbIV))
			{
				// Decrypt the data.
				int l_bytesToProcess = i_cyphertext.Length - i_cypheroffset;
				// The whole remainder goes through in one call, with no final block, because
				// padding is off.
				int l_processed = decryptor.TransformBlock (i_cyphertext, i_cypheroffset,
																										l_bytesToProcess, o_cleartext, i_clearoffset);
				// Throw away l_processed, for now.
				LOG.assertLog (l_processed > 0, "decrypt should produce bytes");
			}
		} // decrypt(byte[],byte[],int,long,byte[],int)

		public virtual void encrypt (byte[] i_key, byte[] i_cleartext, int i_clearoffset,
																 long i_IV, byte[] o_cyphertext, int i_cypheroffset)
		{
			if (o_cyphertext.Length - i_cypheroffset < i_cleartext.Length - i_clearoffset)
			{
				throw new
					EncryptionException.OutputTooSmallException(i_cleartext.Length - i_clearoffset);
			}

			m_key = i_key;

			byte[] rgbIV = System.BitConverter.GetBytes(i_IV);

			using (ICryptoTransform encryptor = m_des.CreateEncryptor (m_key, rgbIV))
			{
				// Encrypt the data.
				int l_bytesToProcess = i_cleartext.Length - i_clearoffset;
	
				int l_processed = encryptor.TransformBlock (i_cleartext, i_clearoffset,
																										l_bytesToProcess, o_cyphertext, i_cypheroffset);
				// Throw away l_processed, for now.
				LOG.assertLog (l_processed > 0, "encrypt should produce bytes");
			}
		} // encrypt(byte[],byte[],int,long,byte[],int)

		public virtual int BlockSize
		{
			get
			{
				return m_des.BlockSize / 8;
			}
		}

		public virtual int KeySize
		{
			get
			{
				return m_des.KeySize / 8;
			}
		}

		/// <summary>
		/// Shows the first 8 key bytes as hex, repeated. This needs a prior encrypt or decrypt call
		/// to set m_key with at least 8 bytes.
		/// </summary>
		public override String ToString()
		{
			StringBuilder l_buf = new StringBuilder();
			l_buf.Append("{");
			l_buf.Append(toHex(BitConverter.ToInt64(m_key, 0)));
			l_buf.Append(":");
			l_buf.Append(toHex(BitConverter.ToInt64(m_key, 0)));
			for (int i = 1; i < 16; i++)
			{
				l_buf.Append(" ");
				l_buf.Append(toHex(BitConverter.ToInt64(m_key, 0)));
			}
			l_buf.Append('}');
			return l_buf.ToString();
		}
		/// <summary>
		/// Left-pads to exactly 16 hex digits. For example, 255 gives "00000000000000ff", and
		/// negatives come out as 16 two's-complement digits.
		/// </summary>
		internal static String toHex(long l)
		{
			String padded = "0000000000000000" + System.Convert.ToString(l, 16);
			return padded.Substring(padded.Length - 16);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(!bDisposed)
			{
				if(disposing)
				{
					m_des.Dispose();
				}
				bDisposed = true;
			}
		}
	} // class CryptoDES
} // namespace BusinessObjects.Enterprise.Lib.Encryption
