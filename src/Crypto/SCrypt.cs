using System;
using System.Text;
using System.Security.Cryptography;
using BusinessObjects.Enterprise.Lib.Tracing;

//
// Class for emulating the crypto functionality that was available in Dashboard Enterprise.
// This is called the SCrypt class because it was a SmallCrypt class.  It just does basic
// encryption, decryption, and key creation.
//
// The basic encryption/decryption turns a String into a cyphertext String or a cyphertext
// String back into a String.  Also, you can use this class to turn a key String into a key
// for encrypting and decrpting.

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// Version 1 bytes hold the version 1 in 4 bytes (high first), then the 8-byte IV (high first),
	/// then the 20-byte SHA-1 of IV plus cleartext, then the cyphertext from byte 32. The result is
	/// encoded with BinToAscii.
	/// </summary>
	internal class SCrypt : ICloneable
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(SCrypt).FullName);
		private static readonly RandomNumberGenerator s_rand = RandomNumberGenerator.Create();
		private CryptoSystem m_crypto = null;
		private const int VERSIONLENGTH	= 4;
		private const int IVLENGTH			= 8;
		private const int SHALENGTH			= 20;
		/// <summary>
		/// 32 = 4 version + 8 IV + 20 hash. Version 0 has no version field, so 28.
		/// </summary>
		private const int HEADERSIZE		= 32;
		private const int V0HEADERSIZE	= 28;

		public object Clone()
		{
			// Shallow copy, so the clone shares the same CryptoSystem instance.
			return this.MemberwiseClone();
		} // Clone()

		public virtual int KeySize
		{
			get
			{
				return m_crypto.KeySize;
			}
		} // KeySize()

		public virtual int BlockSize
		{
			get
			{
				return m_crypto.BlockSize;
			}
		} // BlockSize()

		public SCrypt(CryptoSystem system)
		{
			LOG.assertNotNull (system, "system");
			m_crypto = system;
		} // SCrypt(CryptoSystem)

		/// <summary>
		/// The key is the SHA-1 of the UTF-8 passphrase, cut to KeySize bytes. Any change here
		/// makes existing cyphertexts undecryptable.
		/// </summary>
		public virtual byte[] makeKey(String keyin)
		{
			try
			{
				int l_size = m_crypto.KeySize;
				byte[] ret = new byte[l_size];
				byte[] l_clearkey = Encoding.UTF8.GetBytes (keyin);

				using (SHA1 sha = new SHA1CryptoServiceProvider())
				{
					int minLen = Math.Min(sha.HashSize / 8, l_size);
					byte[] l_hash = sha.ComputeHash(l_clearkey);
					Array.Copy (l_hash, ret, minLen);

					// For a 24-byte key, minLen is 20 and more is 4. A second hash over ret's
					// first 20 bytes plus the passphrase is copied to ret[4..23], so only
					// ret[0..3] keep the first hash.
					int more = l_size - minLen;
					if (more > 0)
					{
						sha.TransformBlock (ret, 0, minLen, ret, 0);
						// Add x's to bring back to 64 bytes.
						sha.TransformFinalBlock (l_clearkey, 0, l_clearkey.Length);
						Array.Copy (sha.Hash, 0, ret, more, minLen);
					}
				}
				return ret;
			} // try
			catch (System.Exception t)
			{
				// This should not happen.
				throw new EncryptionException.UnexpectedException (t.Message);
			} // catch (Exception t)
		} // makeKey(String)

		public virtual byte[] makeKey(int keyin)
		{
			int l_minKeyLen = m_crypto.KeySize;
			// For example, KeySize 24 needs at least 24+12+1 = 37 chars.
			int l_minPassphraseLen = l_minKeyLen + (l_minKeyLen/2) + 1;
			String l_passphrase = makePassPhrase(keyin, l_minPassphraseLen);
			return makeKey(l_passphrase);
		} // makeKey(int)

		/// <summary>
		/// Repeats the unsigned decimal form of key until it is longer than minimumLength. For
		/// example, 123 with minimum 37 gives 13 repeats, 39 chars.
		/// </summary>
		public virtual String makePassPhrase(int key, int minimumLength)
		{
			String l_current = CryptoUtil.toUnsignedString(key);
			int l_currentLen = l_current.Length;

			int l_iter = (minimumLength/l_currentLen)+1;
			StringBuilder ret = new StringBuilder(l_iter*l_currentLen);
			for (int n = 0; n < l_iter; n++)
			{
				ret.Append(l_current);
			}
			return ret.ToString();
		} // makePassPhrase(int,int)

		public virtual String encrypt(string cleartext, byte[] key)
		{
			if (key.Length != m_crypto.KeySize)
			{
				throw 
					new EncryptionException.WrongKeySizeException(m_crypto.KeySize);
			}
			try
			{
				// Size of the block we are going to use
				int blockSize = m_crypto.BlockSize;

        // Randomness used to calculate IV, not authentication.
        byte[] l_randBytes = new byte[IVLENGTH];
        // The random bytes serve as the IV and are stored in the header so decrypt can recover
        // them.
        s_rand.GetBytes(l_randBytes);
        // The long is written to the header high byte first, and decrypt reads it back the same
        // way, so both sides pass the cipher the same long.
        long rand = BitConverter.ToInt64(l_randBytes, 0);

				// Use an encoding that does not create byte order mark.
				byte[] cleartextArray = Encoding.UTF8.GetBytes(cleartext);

				// Length of the input.
				int inputLen = cleartextArray.Length;

				// The number of bytes that padding will add.  We must pad with atleast one
				// byte.
				int paddingNeeded = blockSize - (inputLen % blockSize);
				// Padding is always 1 to blockSize bytes. For example, with block 8, 5 bytes get 3
				// and 8 bytes get 8. The bytes are zero except the last, which holds the count.
				if (paddingNeeded == 0) paddingNeeded = blockSize;
				int outputLen = inputLen + paddingNeeded;

				byte[] cyphertextArray = new byte[outputLen];

				Array.Copy (cleartextArray, 0, cyphertextArray, 0, inputLen);
				// PaddingMode, don't use it.
				cyphertextArray[outputLen-1] = (byte)paddingNeeded;

				byte[] input = new byte[outputLen+HEADERSIZE];
				CryptoUtil.l2b(1, input, 0, VERSIONLENGTH);
				CryptoUtil.l2b(rand, input, VERSIONLENGTH);

				// The hash covers the 8 IV bytes, then the unpadded UTF-8 cleartext. decryptV1
				// recomputes exactly this.
				using (SHA1 SHA = new SHA1CryptoServiceProvider())
				{
					// Using the firstblock as we now 8 bytes > blockSize for our encryption.
					SHA.TransformBlock (input, VERSIONLENGTH, IVLENGTH, input, VERSIONLENGTH);
					// Add x's to bring back to 64 bytes.
					SHA.TransformFinalBlock (cleartextArray, 0, inputLen);
					LOG.assertLog( (SHA.HashSize/8) == SHALENGTH, "must match");
					// Offset 12 is VERSIONLENGTH + IVLENGTH.
					Array.Copy (SHA.Hash, 0, input, 12,
											SHALENGTH);
				}

				// The padded cleartext is encrypted straight into input after the 32-byte header.
				m_crypto.encrypt (key, cyphertextArray, 0, rand, input, HEADERSIZE);

				return BinToAscii.ToAscii(input);
			}
			catch(System.Exception t)
			{
				LOG.error ("encrypt: Unexpected error: " + t.Message);
				// Any failure inside the try yields an empty string. A wrong key size throws
				// before it.
				return String.Empty;
			}
		} // encrypt(byte[],String)

		public virtual String encrypt(String cleartext, String strkey)
		{
			byte[] key = makeKey(strkey);
			return encrypt (cleartext, key);
		} // encrypt(String cleartext, String strkey)

		public virtual String decrypt(String cyphertext, String strkey)
		{
			byte[] key = makeKey(strkey);
			return decrypt (cyphertext, key);
		} // decrypt(String,String)

		public virtual String decrypt(String cyphertext, byte[] key)
		{
			if (key.Length != m_crypto.KeySize)
			{
				throw 
					new EncryptionException.WrongKeySizeException(m_crypto.KeySize);
			}

			// cyphertext must be text produced by BinToAscii.ToAscii.
			byte[] cyphertextArray = BinToAscii.ToBin(cyphertext);

			long version = 0;
			int len = 0;
			byte[] cleartextArray = null;

			// The version is chosen by length. 28 and 32 differ by 4, so the tests exclude each
			// other: 36 bytes is version 0 and 40 bytes is version 1.
			int cyphertextLen = cyphertextArray.Length;
			// Latest is always 12 bytes for IV at, beginning custom at 4th byte .
			if ( (cyphertextLen - V0HEADERSIZE)%8 == 0) 
			{ 
				// 1.0 version
				version = 0;
				// Version 0 has the IV at 0, the hash at 8 and the data at 28.
				Buffer buf = decryptV1 (cyphertextArray, key, 0, IVLENGTH, V0HEADERSIZE);
				len = buf.length;
				cleartextArray = buf.data;
			}
			else if ( (cyphertextLen-HEADERSIZE)%8 == 0 ) 
			{ 
				// Any version other than 1 leaves len at 0, so the result is an empty string.
				version = CryptoUtil.b2l(cyphertextArray,0,VERSIONLENGTH); // big endian long

				if (version == 1) 
				{
					Buffer buf = 
						decryptV1 (cyphertextArray, key, VERSIONLENGTH, IVLENGTH + VERSIONLENGTH, 
											 HEADERSIZE);
					len = buf.length;
					cleartextArray = buf.data;
				}
			} 
			else 
			{
				LOG.assertLog (false, "cyphertextArray has invalid length");
				throw new EncryptionException.DecryptFailedException();
			}
			// -1 from decryptV1 means bad padding or a hash mismatch.
			if (len == -1) 
			{
				throw new EncryptionException.DecryptFailedException();
			}
			if (len == 0) 
			{
				return String.Empty;
			}

			// Remove padding.
			if (version == 0) 
			{
				// Version 0 text is UTF-16, so a trailing zero char takes two bytes. Version 1
				// drops a single trailing zero byte.
				if (cleartextArray[len-1] == 0 && cleartextArray[len-2] == 0) len -= 2;
			} 
			else 
			{
				if (cleartextArray[len-1] == 0) len--;
			}
	
			try 
			{
				String l_ret;
				if (version == 0) 
				{
					// Version 0 stores UTF-16 little-endian.
					l_ret = UnicodeEncoding.Unicode.GetString(cleartextArray, 0, len);
				} 
				else 
				{
					l_ret = UTF8Encoding.UTF8.GetString(cleartextArray, 0 , len);
				}
				return l_ret;
			} 
			catch (System.IO.IOException ioe) 
			{
				LOG.error ("decrypt: UTF8 not supported", ioe);
				return String.Empty;
			}
		} // decrypt(byte[],byte[])

		private Buffer decryptV1(byte[] cyphertextArray, byte[] key, int IV_offset,
														 int SHA_offset, int data_offset)
		{
			// Start out length amt set to -1 to indicate failed decryption.
			Buffer l_ret = new Buffer(-1, null);

			// Read high byte first, matching the l2b write in encrypt.
			long rand = CryptoUtil.b2l (cyphertextArray, IV_offset);

			// Sized to the whole data part, which the cipher needs to be a whole number of blocks.
			byte[] cleartextArray = new byte[cyphertextArray.Length - data_offset];

			m_crypto.decrypt (key, cyphertextArray, data_offset, rand,
												cleartextArray, 0);
			// Padding value.
			int l_padding = cleartextArray[cleartextArray.Length-1] & 0xFF;
			// The count must be 1 to 8, whatever BlockSize is.
			if (l_padding > 8 || l_padding < 1) return l_ret;
			int l_length = cleartextArray.Length - l_padding;
			using (SHA1 SHA = new SHA1CryptoServiceProvider())
			{
				// Using IV as SHA uses blocks of 64 and we have rand 8 bytes.
				SHA.TransformBlock (cyphertextArray, IV_offset, IVLENGTH, cyphertextArray, IV_offset);
				// Add x's to bring back to 64 bytes.
				SHA.TransformFinalBlock (cleartextArray, 0, l_length);
				// Hash in binary -- 20 bytes
				byte[] hash = SHA.Hash;
				// All 20 bytes must match. The first difference returns the failed result.
				for (int n = 0; n < SHALENGTH; n++)
				{
					if (hash[n] != cyphertextArray[n+SHA_offset])
					return l_ret;
				}
			}
			l_ret.length = l_length;
			l_ret.data = cleartextArray;
			return l_ret;
		} // decryptV1(byte[],byte[],int,int,int)
    
		/// <summary>
		/// length -1 with null data marks a failed decryption.
		/// </summary>
		private class Buffer
		{
			public Buffer(int i, byte[] b)
			{
				data = b;
				length = i;
			}
			public byte[] data;
			public int length;
		} // class Buffer
	} // class SCrypt
} // namespace BusinessObjects.Enterprise.Lib.Encryption
