using System;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// A block cipher as CryptoFactory.getCrypto hands it out (Crypto3DES, CryptoDES, CryptoDES40, CryptoXOR).
	/// </summary>
	public interface CryptoSystem
	{
		void encrypt(byte[] key, byte[] input, int inOff, long iv, byte[] output, int outOff);
		void decrypt(byte[] key, byte[] input, int inOff, long iv, byte[] output, int outOff);
		int KeySize { get; }
		int BlockSize { get; }
	}
}
