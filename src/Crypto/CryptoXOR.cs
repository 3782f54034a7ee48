/*
 * XORs each byte with a repeating key, so applying the same key twice restores the input; decrypt
 * therefore just calls encrypt. Block and key size are fixed at 8, the IV argument is unused, and
 * Dispose has nothing to release.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// Simple XOR crypto should be fast
	/// </summary>
	internal class CryptoXOR : CryptoSystem, IDisposable
	{
		public void Dispose()
		{
		}

		public virtual int BlockSize
		{
			get {return 8;}
		}

		public virtual int KeySize
		{
			get {return 8;}
		}

		public virtual void  encrypt(byte[] cleartext, byte[] cyphertext, byte[] key)
		{
			// This overload needs equal lengths, so a larger output buffer is rejected too.
			if (cleartext.Length != cyphertext.Length)
			{
				throw new 
					EncryptionException.OutputTooSmallException(cleartext.Length);
			}
		
			int l_len = cleartext.Length;
			int keyOffset = 0;
			for (int n = 0; n < l_len; n++)
			{
				cyphertext[n] = (byte)(cleartext[n] ^ key[keyOffset]);
				keyOffset = (keyOffset+1) %key.Length;
			}
		}

		public virtual void decrypt(byte[] i_key, byte[] i_cyphertext, int i_cypheroffset,
																long i_IV, byte[] o_cleartext, int i_clearoffset)
		{
			encrypt (i_key, i_cyphertext, i_cypheroffset, i_IV, o_cleartext,
							 i_clearoffset);
		} // decrypt(byte[],byte[],int,long,byte[],int)

		public virtual void encrypt(byte[] i_key, byte[] i_cleartext, int i_clearoffset,
																long i_IV, byte[] o_cyphertext, int i_cypheroffset)
		{
			// Only capacity is checked; everything from i_clearoffset to the end is processed.
			if (o_cyphertext.Length - i_cypheroffset < i_cleartext.Length - i_clearoffset)
			{
				throw new
					EncryptionException.OutputTooSmallException(i_cleartext.Length - i_clearoffset);
			}
		
			int l_len = i_cleartext.Length - i_clearoffset;
			int l_keyoff = 0;
			for (int n = 0; n < l_len; n++)
			{
				byte l_clear = i_cleartext[n+i_clearoffset];
				o_cyphertext[n+i_cypheroffset]= (byte)(l_clear ^ i_key[l_keyoff]);
				// With a 3-byte key, data bytes 0..4 use key bytes 0,1,2,0,1, counted from the
				// offsets, not the array start.
				l_keyoff = (l_keyoff + 1) % i_key.Length;
			}
		} // encrypt(byte[],byte[],int,long,byte[],int)
	} // CryptoXOR
} // BusinessObjects.Enterprise.Lib.Encryption
