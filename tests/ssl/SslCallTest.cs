// Calls over the FSSL plug-in (IIOP over SSL) on 127.0.0.1, with the IIOP server side off. Test data: server.p12
// (key and certificate for 127.0.0.1, passphrase "changeit"), server.der (that certificate), other.der (another one),
// made by: openssl req -x509 -newkey rsa:2048 -nodes -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1; openssl pkcs12 -export.
using System.Collections.Specialized;
using System.IO;
using NUnit.Framework;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.Tests.Orb;

namespace BusinessObjects.Enterprise.Tests.Ssl
{
	[TestFixture]
	public class SslCallTest
	{
		// Trusts a chain that holds its certificate; remembers the chains it was shown.
		private class Decider : TrustDecider
		{
			internal byte[] trusted;
			internal int asked;

			public bool isTrusted(Certificate[] chain)
			{
				asked++;
				return System.Array.Exists(chain, c => System.Linq.Enumerable.SequenceEqual(c.getEncoded(), trusted));
			}
		}

		private ORB orb;
		private Manager_impl manager;
		private Decider trusting = new Decider(), distrusting = new Decider();
		private int otherContext;
		private BusinessObjects.ThirdParty.OMG.CORBA.Object calc;

		internal static byte[] data(string name)
		{
			return File.ReadAllBytes(Path.Combine(TestContext.CurrentContext.TestDirectory, "ssl", name));
		}

		[OneTimeSetUp]
		public void StartServer()
		{
			NameValueCollection props = new NameValueCollection();
			props["belralin.orb.init_iiop"] = "none";
			props["belralin.fssl.host"] = "127.0.0.1";
			props["belralin.fssl.bind"] = "127.0.0.1";
			orb = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(new string[0], props, null);
			manager = (Manager_impl) FSSL.init(orb, new string[0], new FSSLImpl(), null);
			trusting.trusted = data("server.der");
			distrusting.trusted = data("other.der");
			Certificate[] chain = {manager.create_certificate(data("server.der"))};
			int context = manager.create_context(chain, data("server.p12"), FSSL.string_to_PassPhrase("changeit"), trusting, FSSL.get_RSA_ciphers());
			otherContext = manager.create_context(chain, data("server.p12"), FSSL.string_to_PassPhrase("changeit"), distrusting, FSSL.get_RSA_ciphers());
			manager.set_context(context);
			FSSL.create_poa_manager("RootPOAManager", orb, manager, context, false, null).activate();
			calc = orb.string_to_object(orb.object_to_string(new CalcServant()._this_object(orb)));
		}

		[OneTimeTearDown]
		public void StopServer()
		{
			orb.destroy();
		}

		private static _CalcStub stub(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
		{
			_CalcStub s = new _CalcStub();
			s._set_delegate(((ObjectImpl) obj)._get_delegate());
			return s;
		}

		[Test]
		public void CallTravelsOverSsl()
		{
			IntHolder b = new IntHolder(3);
			StringHolder text = new StringHolder();
			Assert.AreEqual(5, stub(calc).divide(17, b, text));
			Assert.AreEqual("17/3", text.value_Renamed);
			Assert.Greater(trusting.asked, 0);
		}

		[Test]
		public void UntrustedServerIsRefused()
		{
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = calc._set_policy_override(new Policy[] {manager.create_context_policy(otherContext)}, SetOverrideType.ADD_OVERRIDE);
			Assert.Throws<NO_PERMISSION>(() => stub(obj).divide(17, new IntHolder(3), new StringHolder()));
			Assert.Greater(distrusting.asked, 0);
		}
	}
}
