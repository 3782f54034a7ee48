using System;
using System.Reflection;
using System.Security.Cryptography;
using BusinessObjects.Enterprise.Lib.Tracing;

//
// Code for encrypting and decrypting data using 3 Data Encryption Standard.  The problem with
// DES is the 56 bit keys.  It is useful to have a stronger encryption system.
// 3DES operates on a block of 64 bits which will then be
// encrypted with a first key, then decrypted with a second key and then encrypted with
// the first key again. 
//


namespace BusinessObjects.Enterprise.Lib.Encryption
{
    /// <summary>
    /// Triple DES in CBC mode with no padding, so every input range must be a whole number of
    /// 8-byte blocks. The key must have a length TripleDES accepts.
    /// </summary>
    internal class Crypto3DES : CryptoSystem, IDisposable
    {
        private static readonly ILogger LOG =
            TraceManager.getLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TripleDES s_des = null;
        private bool bDisposed = false;
        private byte[] m_key;

        public Crypto3DES()
        {
            //minimal initialization
            s_des = new TripleDESCryptoServiceProvider();
            s_des.Mode = CipherMode.CBC;
            // SCrypt appends its own padding. Provider padding would make the output longer than
            // the cleartext-sized buffers the callers allocate.
            s_des.Padding = PaddingMode.None;
        } // Crypto3DES()

        public virtual void encrypt(byte[] i_key, byte[] i_cleartext, int i_clearoffset,
                                    long i_IV, byte[] o_cyphertext, int i_cypheroffset)
        {
            // The output from its offset must hold everything from the input offset to the end,
            // because the whole remainder is transformed.
            if (i_cleartext.Length - i_clearoffset > o_cyphertext.Length - i_cypheroffset)
            {
                throw new
                    EncryptionException.OutputTooSmallException(i_cleartext.Length - i_clearoffset);
            }

            m_key = i_key;

            // The IV is the long's 8 bytes in the platform's byte order, so the same long must be
            // passed to decrypt.
            byte[] rgbIV = System.BitConverter.GetBytes(i_IV);

             // A fresh transform per call restarts CBC from this IV, so separate calls never chain
             // into each other.
             using(ICryptoTransform encryptor = s_des.CreateEncryptor(m_key, rgbIV))
             {
                 int l_bytesToProcess = i_cleartext.Length - i_clearoffset;
                 // One TransformBlock covers the whole range. No final block is needed because
                 // there is no padding to add or strip.
                 int l_processed = encryptor.TransformBlock (i_cleartext, i_clearoffset,
                                                            l_bytesToProcess, o_cyphertext, 
                                                            i_cypheroffset);
                  // Throw away l_processed, for now.
                  LOG.assertLog (l_processed > 0, "encrypt should produce bytes");
             }
        } // encrypt(byte[],byte[],int,long,byte[],int)

        public virtual void decrypt(byte[] i_key, byte[] i_cyphertext, int i_cypheroffset,
                                    long i_IV, byte[] o_cleartext, int i_clearoffset)
        {

            if (i_cyphertext.Length - i_cypheroffset > o_cleartext.Length - i_clearoffset)
            {
                throw new
                    EncryptionException.OutputTooSmallException(i_cyphertext.Length - i_clearoffset);
            }

            m_key = i_key;

            byte[] rgbIV = System.BitConverter.GetBytes(i_IV);

            using (ICryptoTransform decryptor = s_des.CreateDecryptor(m_key, rgbIV))
            {
                // Decrypt the data.
                int l_bytesToProcess = i_cyphertext.Length - i_cypheroffset;
                int l_processed = decryptor.TransformBlock (i_cyphertext, i_cypheroffset,
                                                            l_bytesToProcess, o_cleartext, 
                                                            i_clearoffset);
                // Throw away l_processed, for now.
                LOG.assertLog (l_processed > 0, "decrypt should produce bytes");			
            }
            
        } // decrypt(byte[],byte[],int,long,byte[],int)

        /// <summary>
        /// In bytes: 64 bits gives 8.
        /// </summary>
        public virtual int BlockSize
        {
            get
            {
                return s_des.BlockSize / 8;
            }
        }

        /// <summary>
        /// In bytes. The default 192-bit TripleDES key gives 24.
        /// </summary>
        public virtual int KeySize
        {
            get
            {
                return s_des.KeySize / 8;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the provider. The flag makes repeated calls harmless.
        /// </summary>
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
    } // class Crypto3DES
} // namespace BusinessObjects.Enterprise.Lib.Encryption
