using System;
using System.IO;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Loads the SSL files that OCIParameters names for the ORB. The SSL engine that
	/// would take them (the FSSL plug-in's implementation) is not part of this SDK.
	/// </summary>
	class SSLConfig
	{
		public virtual void initializeSSL(ORB orb, OCIParameters ociParams, String[] args)
		{
			String[] files = ociParams.SSLServer ? new String[] { ociParams.TrustedCertificate, ociParams.MyCertificate, ociParams.MyKey } : new String[] { ociParams.TrustedCertificate };
			foreach (String name in files)
			{
				try
				{
					File.ReadAllBytes(ociParams.CertDir + name);
				}
				catch (System.Exception e)
				{
					throw new OCAFrameworkException.SSLFileOpenError(ociParams.CertDir + name, e);
				}
			}
			throw new NotSupportedException("no SSL engine is available to the ORB");
		}
	}
}
