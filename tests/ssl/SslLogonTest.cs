// Logon and query over SSL: the stand-in CMS (stubs/) started with server.p12, its objects over SSL only, and the
// example program with the SSL settings in its configuration, each in an application domain of its own (the SDK's
// ORB and settings are per domain). Test data: server.p12 (key and certificate for 127.0.0.1, passphrase "changeit",
// in passphrase.txt), server.der (that certificate), other.der (another one), made by: openssl req -x509 -newkey
// rsa:2048 -nodes -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1; openssl pkcs12 -export; openssl x509 -outform der.
extern alias stubs;
using System;
using System.IO;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Tests.Ssl
{
	[TestFixture]
	public class SslLogonTest
	{
		private AppDomain cms;
		private TextWriter log;
		private string port;

		private static string path(string name)
		{
			return Path.Combine(TestContext.CurrentContext.TestDirectory, name);
		}

		[OneTimeSetUp]
		public void StartCms()
		{
			// Port 0 lets the OS pick a free port. The listener is stopped so the CMS can bind
			// that port; another process could take it in between.
			System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			l.Start();
			port = ((System.Net.IPEndPoint) l.LocalEndpoint).Port.ToString();
			l.Stop();
			// DoCallBack takes a static method without arguments, so the arguments travel as
			// domain data.
			cms = AppDomain.CreateDomain("stand-in CMS", null, AppDomain.CurrentDomain.SetupInformation);
			cms.SetData("args", new string[] {port, path("ssl/server.p12"), "changeit"});
			cms.DoCallBack(startCms);
			log = (TextWriter) cms.GetData("log");
		}

		private static void startCms()
		{
			string[] args = (string[]) AppDomain.CurrentDomain.GetData("args");
			StringWriter log = new StringWriter();
			// TextWriter derives from MarshalByRefObject, so the test domain gets a proxy to this
			// writer and sees later output. Synchronized keeps writes from different threads from
			// interleaving.
			Console.SetOut(TextWriter.Synchronized(log));
			AppDomain.CurrentDomain.SetData("log", log);
			stubs::BusinessObjects.Enterprise.Stubs.Program.Start(int.Parse(args[0]), args[1], args[2]);
		}

		[OneTimeTearDown]
		public void StopCms()
		{
			AppDomain.Unload(cms);
		}

		// The example program's exit code, its CMS trusted by the given certificate.
		private int logonAndQuery(string trustedCert)
		{
			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationBase = TestContext.CurrentContext.TestDirectory;
			// The configuration file is deleted only after the domain that read it is unloaded.
			setup.ConfigurationFile = Path.GetTempFileName();
			File.WriteAllText(setup.ConfigurationFile, "<configuration><appSettings><add key='businessobjects.orb.oci.protocol' value='ssl'/>"
				+ "<add key='certDir' value='" + path("ssl") + "'/><add key='trustedCert' value='" + trustedCert + "'/><add key='sslCert' value='server.der'/>"
				+ "<add key='sslKey' value='server.p12'/><add key='passphrase' value='passphrase.txt'/></appSettings></configuration>");
			AppDomain caller = AppDomain.CreateDomain("caller", null, setup);
			try
			{
				// The tests expect exit code 0 on success and 1 when the CMS is refused.
				return caller.ExecuteAssembly(path("Example.exe"), new string[] {"127.0.0.1:" + port, "Administrator", "", "secEnterprise"});
			}
			finally
			{
				AppDomain.Unload(caller);
				File.Delete(setup.ConfigurationFile);
			}
		}

		[Test]
		public void LogonAndQueryOverSsl()
		{
			Assert.AreEqual(0, logonAndQuery("server.der"));
			StringAssert.Contains("logon: user=Administrator", log.ToString());
			StringAssert.Contains("query: SELECT SI_ID, SI_NAME, SI_KIND FROM CI_INFOOBJECTS", log.ToString());
		}

		[Test]
		public void UntrustedCmsIsRefused()
		{
			// The log is shared by all tests; only output written after this point counts.
			int before = log.ToString().Length;
			Assert.AreEqual(1, logonAndQuery("other.der"));
			StringAssert.DoesNotContain("logon:", log.ToString().Substring(before));
		}
	}
}
