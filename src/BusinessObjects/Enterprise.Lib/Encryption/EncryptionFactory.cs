/*
 * Gives every caller one shared Encryption, an SIEncryption created when the type initialises; the
 * class itself cannot be instantiated.
 */
namespace BusinessObjects.Enterprise.Lib.Encryption
{
	public class EncryptionFactory
	{
		public static Encryption DefaultEncryption
		{
			get {return s_encryption;}
		}

		private static Encryption s_encryption = new SIEncryption();

		private EncryptionFactory()
		{}

	} // class EncryptionFactory
} // namespace BusinessObjects.Enterprise.Lib.Encryption
