using System;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// Truncated 40-bit key to emulate legacy weak encryption.  
	/// 
	/// The legacy class can decrypt the reports created using DASHBOARD with 40bit key.  
	/// Therefore the implementation should note changed even if OS changed from 
	/// Win98 to XP/NT.  
	/// </summary>
	internal class CryptoDES40 : CryptoSystem, IDisposable
	{
		private static readonly CryptoDES s_des = new CryptoDES();
		private bool bDisposed = false;

		public CryptoDES40()
		{
		} // CryptoDES40()
    
		public virtual void encrypt(byte[] i_key, byte[] i_cleartext, int i_clearoffset,
																long i_IV, byte[] o_cyphertext, int i_cypheroffset)
		{
			i_key[0] = i_key[1] = 0;
			i_key[2] &= 0x3f;
			s_des.encrypt(i_key, i_cleartext, i_clearoffset, i_IV,
										o_cyphertext, i_cypheroffset);
		} // encrypt(byte[],byte[],int,long,byte[],int)

		public virtual void decrypt(byte[] i_key, byte[] i_cyphertext, int i_cypheroffset,
																long i_IV, byte[] o_cleartext, int i_clearoffset)
		{
			i_key[0] = i_key[1] = 0;
			i_key[2] &= 0x3f;
			s_des.decrypt(i_key, i_cyphertext, i_cypheroffset,
										i_IV, o_cleartext, i_clearoffset);
		} // decrypt(byte[],byte[],int,long,byte[],int)


		public virtual int BlockSize
		{
			get
			{
				return s_des.BlockSize;
			}
		}

		public virtual int KeySize
		{
			get
			{
				return 8; //Enterprise 6.x requires 8 bytes key 
			}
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
					s_des.Dispose();
				}
				bDisposed = true;
			}
		}
	} // class CryptoDES40
} // namespace BusinessObjects.Enterprise.Lib.Encryption
