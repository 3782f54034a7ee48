// Offline tests of the security layer: messages, services.xml, authentication plugins, tokens, rights checks, batches.
using System.Collections;
using System.Reflection;
using NUnit.Framework;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Security.Test
{
	/// <summary>
	/// Runs without a server. SessionHandler stands in for the Session service, and CacheController
	/// and LogonTokenMgr call it in process.
	/// </summary>
	[TestFixture]
	public class SecurityLayerTests
	{
		/// <summary>A Session service that answers in process: tokens from GetLogonTokenEx, one batch answer per request.</summary>
		private class SessionHandler : IManagedService
		{
			/// <summary>
			/// Calls records each method name with its first argument. Answer is the batch chunk
			/// that Process hands back.
			/// </summary>
			public ArrayList Calls = new ArrayList();
			public BatchOutChunk Answer;
			public string APS { get { return "cms01"; } }
			public string Uri { get { return "osca:iiop://cms01;SI_SESSIONID=1"; } }
			public string Token { get { return "cms01@failover"; } }
			public IStubHelper Helper { get { return null; } }
			public string ID { get { return "NO_ID"; } set { } }
			public bool Dead { get { return false; } }
			public void terminate(System.Exception e) { }
			public string getSvc() { return "Session"; }
			public ServerSpec getSvr() { return new ServerSpec("cms01", "aps", "cms01"); }

			/// <summary>
			/// Records the call, then fills the out holders. For GetLogonTokenEx the token is "T"
			/// plus args[1], "/", and args[2], written into args[3]. For Process the holder in
			/// args[1] gets a one-chunk stream with Answer.
			/// </summary>
			public object invoke(MethodInfo method, object[] args, IDictionary context)
			{
				Calls.Add(method.Name + (args != null && args.Length > 0 ? ":" + args[0] : ""));
				if (method.Name == "GetLogonTokenEx")
					((BusinessObjects.ThirdParty.OMG.CORBA.StringHolder) args[3]).value_Renamed = "T" + args[1] + "/" + args[2];
				if (method.Name == "Process")
					((BatchOutStreamHolder) args[1]).value_Renamed = new BatchOutChunk[] { Answer };
				return 0;
			}
		}

		[Test]
		public void ExceptionMessageReadsAsSentence()
		{
			// The messages read as full sentences built around the bad value.
			Assert.AreEqual("The CMS name 'nohost' is not valid: give it as host[:port].",
				new SDKException.InvalidCmsNameSyntaxException("nohost").Message);
			Assert.AreEqual("The property SI_X was not found.", new SDKRuntimeException.PropertyNotFound("SI_X").Message);
		}

		[Test]
		public void ServicesXmlNamesTheFactory()
		{
			// A lookup by name returns the same factory instance each time, and an unknown name
			// throws ServiceNotFoundException.
			Assert.AreSame(BusinessObjects.Enterprise.Plugin.Internal.PluginMgrFactory.Factory,
				OCCAMgrFactory.OCCAMgr.getOCCAFactory("plugindistribution"));
			Assert.Throws<SDKException.ServiceNotFoundException>(() => OCCAMgrFactory.OCCAMgr.getOCCAFactory("NoSuchService"));
		}

		[Test]
		public void AuthenticationPluginsFromBothFiles()
		{
			ISessionMgr mgr = Factory.GetSessionMgr();
			// The installed auth plugins include both names, and a ProgId maps to its display
			// name.
			CollectionAssert.IsSupersetOf(mgr.InstalledAuthProgIds, new string[] { "secEnterprise", "secLDAP" });
			Assert.AreEqual("Windows AD", mgr.NameFromProgId("secWinAD"));
		}

		[Test]
		public void TokensCarryTheCmsName()
		{
			SessionHandler handler = new SessionHandler();
			LogonTokenMgr tokens = new LogonTokenMgr(handler);
			// The handler returns "T5/10", and the manager's token prefixes it with "cms01@". On
			// release the prefix is stripped, so the call logged is "ReleaseTokenEx:T5/10".
			Assert.AreEqual("cms01@T5/10", tokens.CreateLogonToken("client", 5, 10));
			Assert.AreEqual("cms01@T5/1ONEOFF", tokens.CreateWCAToken("client", 5, 1));
			tokens.ReleaseToken("cms01@T5/10");
			Assert.AreEqual("ReleaseTokenEx:T5/10", handler.Calls[handler.Calls.Count - 1]);
		}

		[Test]
		public void RightsCheckedOnceThenCached()
		{
			SessionHandler handler = new SessionHandler();
			handler.Answer = new BatchOutChunk();
			handler.Answer.LoadCacheBool(new LoadCacheBoolOutStruct(true));
			CacheController rights = new CacheController(handler);
			// The first check sends one Process call, and the repeat is served from the cache, so
			// Calls stays at 1. A new object "#24" is not cached and gets the new RightInfo
			// answer.
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, rights.checkBool(6, "#23", ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, rights.checkBool(6, "#23", ""));
			Assert.AreEqual(1, handler.Calls.Count);
			handler.Answer = new BatchOutChunk();
			handler.Answer.RightInfo(new RightInfoOutStruct(1));
			Assert.AreEqual(CeSecStatus.CE_SEC_NOT_EXIST, rights.checkBool(6, "#24", ""));
		}

		[Test]
		public void BatchOutOfOrderIsRefused()
		{
			// commit before batch and a second batch in a row are both refused with BatchState.
			CacheController rights = new CacheController(new SessionHandler());
			Assert.Throws<SecurityException.BatchState>(() => rights.commit());
			rights.batch();
			Assert.Throws<SecurityException.BatchState>(() => rights.batch());
		}
	}
}
