/*
 * Reads the transport settings from a shared property collection, decides whether SSL is used,
 * gathers the certificate settings it needs and writes derived init options back into that same
 * collection. All of the work happens in the constructor: the protocol property sets the client
 * and server SSL flags together, so for each role IIOP and SSL exclude each other. If a required
 * certificate setting is missing, construction throws. SystemProperties returns the collection
 * that was passed in, now holding the added keys, and CommandLineOptions turns the stored settings
 * into arguments.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Text;
using BusinessObjects.Enterprise.Lib.CommandLine;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;

using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework
{
	class OCIParameters
	{
		private NameValueCollection m_props;
		
		private bool m_bSSLServer = false;
		private bool m_bSSLClient = false;

		private string m_certDir;
		private string m_trustedCertificate;
		private string m_myCertificate;
		private string m_myKey;
		private string m_myKeyPassphrase;
		
		public OCIParameters(NameValueCollection props)
		{
			m_props = props;
			// The comparison ignores case, so "SSL", "ssl" and "Ssl" all turn SSL on; any other
			// value, or no value, leaves both flags false.
			String protocol = m_props.Get("businessobjects.orb.oci.protocol");
			if (protocol != null)
				m_bSSLClient = m_bSSLServer = protocol.ToUpper().Equals("ssl".ToUpper());
			
			
			if (SSLClient || SSLServer)
			{
				// An empty certDir stays empty; a non-empty one gets a trailing separator so file
				// names can be appended, e.g. "C:\certs" becomes "C:\certs\" on Windows.
				m_certDir = getValue("certDir", "");
				if (m_certDir.Length > 0)
				{
					if ( !m_certDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
					m_certDir += Path.DirectorySeparatorChar;
				}

				// Collects the names of missing settings, separated by commas, e.g.
				// "trustedCert,sslKey".
				StringBuilder errParams = new StringBuilder();
				m_trustedCertificate = getValue("trustedCert", null);
				if (m_trustedCertificate == null)
				{
					errParams.Append("trustedCert");
				}
		
				// The server role also needs its own certificate, key and passphrase, while the
				// client role needs only the trusted certificate.
				if (SSLServer)
				{
					m_myCertificate = getValue("sslCert", null);
					if (m_myCertificate == null)
					{
						if (errParams.Length != 0)
							errParams.Append(',');
						errParams.Append("sslCert");
					}

					m_myKey = getValue("sslKey", null);
					if (m_myKey == null)
					{
						if (errParams.Length != 0)
							errParams.Append(',');
						errParams.Append("sslKey");
					}

					m_myKeyPassphrase = getValue("passphrase", null);
					if (m_myKeyPassphrase == null)
					{
						if (errParams.Length != 0)
							errParams.Append(',');
						errParams.Append("passphrase");
					}
				}
		
				// Any missing setting stops construction, so an instance in SSL mode has every
				// value its role requires.
				if (errParams.Length != 0)
					throw new System.SystemException();
			}

			// It seems this is required even for clients.. can't use an IIOP connection
			// with the server if this isn't set.
			setOCIInitOptions(IIOPClient, IIOPServer, "belralin.orb.init_iiop");
			// The client and server flags are always equal here, so each key gets "both" or
			// "none": with SSL, init_iiop is "none" and init_oci is "both", and without SSL it is
			// the reverse.
			setOCIInitOptions(SSLClient, SSLServer, "belralin.fssl.init_oci");
			
			// when clienting an IIOP connection, we don't want to add ssl protocol policy
			if (IIOPClient && (SSLClient || SSLServer)) 
			{
				m_props["belralin.fssl.add_protocol_policy"] = "false";
			}
		}
		
		public virtual NameValueCollection SystemProperties
		{
			get { return m_props; }
		}

		internal virtual bool SSLServer
		{
			get { return m_bSSLServer; }
		}
		
		/// <summary>
		/// For each role, IIOP is the complement of the SSL flag.
		/// </summary>
		internal virtual bool IIOPServer
		{
			get { return !m_bSSLServer; }
		}

		internal virtual bool SSLClient
		{
			get { return m_bSSLClient; }
		}

		internal virtual bool IIOPClient
		{
			get { return !m_bSSLClient; }
		}

		public virtual string CertDir
		{
			get { return m_certDir; }
		}
		
		public virtual string MyCertificate
		{
			get { return m_myCertificate; }
		}

		public virtual string MyKey
		{
			get { return m_myKey; }
		}

		public virtual string MyKeyPassphrase
		{
			get { return m_myKeyPassphrase; }
		}

		public virtual string TrustedCertificate
		{
			get { return m_trustedCertificate; }
		}

		/// <summary>
		/// gets the command line options
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1059:MembersShouldNotExposeCertainConcreteTypes")]
		public virtual String CommandLineOptions
		{
			// Arguments are added only in SSL mode, and the server role adds its key data. Without
			// SSL the result is whatever ArgsWriter gives for no arguments.
			get
			{
				ArgsWriter writer = new ArgsWriter();
				if (SSLClient || SSLServer)
				{
					writer.setArg("protocol", "ssl");
					writer.setArg("ssl_certdir", m_certDir);
					writer.setArg("ssl_trustedcertificate", m_trustedCertificate);
		
					if (SSLServer)
					{
						writer.setArg("ssl_mycertificate", m_myCertificate);
						writer.setArg("ssl_mykey", m_myKey);
						writer.setArg("ssl_mykey_passphrase", m_myKeyPassphrase);
					}
				}

				return writer.CommandLine;
			}
		} 
		
		/// <summary>
		/// The default is used only when the key is absent; a key that is present with an empty
		/// value returns the empty string.
		/// </summary>
		private String getValue(String propName, String defValue)
		{
			String value_Renamed = m_props.Get(propName);
			return (value_Renamed != null)?value_Renamed:defValue;
		}
		
		/// <summary>
		/// Turns the client/server flag pair into one of four strings. The second test is the same
		/// as testing bServer alone.
		/// </summary>
		private void setOCIInitOptions(bool bClient, bool bServer, String key)
		{
			if (bClient && bServer != false)
				m_props[key] = "both";
			else if (bClient)
				m_props[key] = "client";
			else if (bServer)
				m_props[key] = "server";
			else
				m_props[key] = "none";
		}
	} // OCIParameters
}
