/*
 * Checks that the default encryption and each named crypto system wrapped in SCrypt decrypt their
 * own output, that a cipher text with two characters swapped fails to decrypt, and that
 * BinToAscii's text maps back to the same bytes.
 */
using System;
using BusinessObjects.Enterprise.Lib.Encryption;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Lib.Test
{
	/// <summary>Encryption: what is encrypted decrypts to the input; a tampered cipher text is refused.</summary>
	[TestFixture]
	public class EncryptionTest
	{
		[Test]
		public void DefaultEncryptionRoundTrips()
		{
			Encryption.Encryption enc = EncryptionFactory.DefaultEncryption;
			string cipher = enc.encrypt("s3cret pa55");
			Assert.AreNotEqual("s3cret pa55", cipher);
			Assert.AreEqual("s3cret pa55", enc.decrypt(cipher));
		}

		[TestCase("3DES")]
		[TestCase("DES40")]
		[TestCase("XOR")]
		public void CryptoSystemsRoundTripAndRefuseTampering(string system)
		{
			SCrypt crypt = new SCrypt(CryptoFactory.getCrypto(system));
			string cipher = crypt.encrypt("clear text of some length", "the key");
			Assert.AreEqual("clear text of some length", crypt.decrypt(cipher, "the key"));
			char[] tampered = cipher.ToCharArray();
			// From index 20 it moves to the first pair of unequal neighbours and swaps them, so
			// the tampered text really differs; the cipher text must be longer than that index.
			int i = 20;
			while (tampered[i] == tampered[i + 1]) i++;
			tampered[i] = cipher[i + 1];
			tampered[i + 1] = cipher[i];
			Assert.Throws<EncryptionException.DecryptFailedException>(delegate { crypt.decrypt(new string(tampered), "the key"); });
		}

		[Test]
		public void BinToAsciiRoundTrips()
		{
			byte[] data = { 0, 1, 127, 128, 255 };
			Assert.AreEqual(data, BinToAscii.ToBin(BinToAscii.ToAscii(data)));
		}
	}
}
