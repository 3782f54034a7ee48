/*
 * Defines the encryption error family: a base exception that hands a message-argument array and
 * cause to SILibException, plus nested subclasses for a bad key length, a too-small output buffer,
 * an unexpected condition and a failed decryption.
 */
using System;
using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	public class EncryptionException : SILibException
	{
		public class WrongKeySizeException : EncryptionException
		{
			/// <summary>
			/// The rejected key length becomes the only message argument, and no cause is attached.
			/// </summary>
			public WrongKeySizeException(int length) : 
				base(new String[]{length.ToString()}, null)
			{} // WrongKeySizeException
		} // inner class WrongKeySizeExcemption

		public class OutputTooSmallException : EncryptionException
		{
			public OutputTooSmallException(int required):
				base(new String[]{required.ToString()}, null)
			{} // OutputTooSmallException(int)
		} // class OutputTooSmallException

		public class UnexpectedException : EncryptionException
		{
			public UnexpectedException(String msg) : 
				base(new String[]{msg}, null)
			{}// UnexpectedException(String)
		} // class UnexpectedException

		public class DecryptFailedException : EncryptionException
		{
			/// <summary>
			/// Passes an empty argument array, so this error carries no detail beyond its type.
			/// </summary>
			public DecryptFailedException() : 
				base(new String[0], null)
			{}// DecryptFailedException()
		} // class DecryptFailedException

		public EncryptionException(String[] message, System.Exception cause) : 
			base (message, cause)
		{} // EncryptionException(String[],Exception)

	} // class EncryptionException
} // namespace BusinessObjects.Enterprise.Lib.Encryption
