using System;
using System.IO;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Starts the ORB's SSL plug-in (FSSL) with the files OCIParameters names: the ORB's SSL context shows the own
	/// certificate and key (a PKCS#12 file, its passphrase in the passphrase file) and trusts peers showing the trusted certificate.
	/// </summary>
	class SSLConfig
	{
		public virtual void initializeSSL(ORB orb, OCIParameters ociParams, String[] args)
		{
			// A server checks its own certificate and key as well as the trusted certificate; a
			// client checks only the trusted one. Paths are CertDir concatenated with the name, so
			// CertDir needs its trailing separator.
			foreach (String name in ociParams.SSLServer ? new String[] { ociParams.TrustedCertificate, ociParams.MyCertificate, ociParams.MyKey } : new String[] { ociParams.TrustedCertificate })
			{
				try
				{
					File.ReadAllBytes(ociParams.CertDir + name);
				}
				catch (System.Exception e)
				{
					// This reports the full path of the first file that cannot be read, before
					// FSSL is started.
					throw new OCAFrameworkException.SSLFileOpenError(ociParams.CertDir + name, e);
				}
			}
			Manager_impl manager = (Manager_impl) FSSL.init(orb, args, new FSSLImpl(), ociParams.SystemProperties);
			TrustDecider decider = new TrustedCertificate(manager.create_certificate(FSSL.load_file(ociParams.CertDir + ociParams.TrustedCertificate)));
			Certificate[] chain = { manager.create_certificate(FSSL.load_file(ociParams.CertDir + ociParams.MyCertificate)) };
			manager.set_context(manager.create_context(chain, FSSL.load_file(ociParams.CertDir + ociParams.MyKey), FSSL.load_file_trim(ociParams.CertDir + ociParams.MyKeyPassphrase), decider, FSSL.get_RSA_ciphers()));
		}

		// Trusts a peer whose certificate chain holds the trusted certificate.
		private class TrustedCertificate : TrustDecider
		{
			private byte[] m_trusted;

			internal TrustedCertificate(Certificate trusted)
			{
				m_trusted = trusted.getEncoded();
			}

			/// <summary>
			/// Trust needs an exact byte match of the encoded certificate at any position in the
			/// chain. An empty chain is never trusted.
			/// </summary>
			public bool isTrusted(Certificate[] chain)
			{
				foreach (Certificate c in chain)
					if (System.Linq.Enumerable.SequenceEqual(c.getEncoded(), m_trusted))
						return true;
				return false;
			}
		}
	}
}
