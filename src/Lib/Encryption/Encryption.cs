using System;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	/// <summary>
	/// Encrypts and decrypts the values of encrypted properties (SIEncryption).
	/// </summary>
	public interface Encryption
	{
		String encrypt(String clearText);
		String decrypt(String cipherText);
	}
}
