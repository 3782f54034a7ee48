/*
 * Hands out shared CryptoSystem instances by name, matched case-insensitively. The first call to
 * getCrypto(string) builds the 3DES and DES40 objects under s_lock. A constructor failure is
 * logged and leaves that slot null, so callers get null for it, as they do for an unknown name.
 */
using System;
using System.Security.Cryptography;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.Encryption
{
	public class CryptoFactory
	{
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(CryptoFactory).FullName);
		private static CryptoSystem s_crypt3DES;
		private static CryptoSystem s_cryptDES40;
		private static CryptoSystem s_cryptXOR = new CryptoXOR();

		/// <summary>
		/// Set only after init returns, so construction runs once.
		/// </summary>
		private static bool s_initialized = false;
		private static Object s_lock = new Object();
		private static void init()
		{
			try
			{
				s_crypt3DES = new Crypto3DES();
			}
			catch (System.Exception t)
			{
				LOG.warn("init(): couldn't load 3DES", t);
			}

			try
			{
				s_cryptDES40 = new CryptoDES40();
			}
			catch (System.Exception t)
			{
				LOG.warn("init(): couldn't load DES40", t);
			}
		} // init()

		public static CryptoSystem getCrypto(String system)
		{
			lock(s_lock)
			{
				if (s_initialized == false)
				{
					init();
					s_initialized = true;
				}
			}


			CryptoSystem ret;
			if (String.Compare(system,"3DES", true) == 0)
			{
				ret = s_crypt3DES;
			}
			else if (String.Compare(system, "DES40", true) == 0)
			{
				ret = s_cryptDES40;
			}
			else if (String.Compare(system, "XOR", true) == 0)
			{
				ret = s_cryptXOR;
			}
			else
			{
				ret = null;
			}
			return ret;
		} // getCrypto()

        /// <summary>
        /// Returns the XOR instance without running init, since it is created with the class.
        /// </summary>
        public static CryptoSystem getCrypto() 
		{
            return s_cryptXOR;
		} // getCrypto()

	} // class CryptoFactory
} // namespace BusinessObjects.Enterprise.Lib.Encryption
