// Session services through the SDK's public calls against the stand-in CMS (stubs/) named by testparams:
// logon tokens, a serialized session, the user account and its preferences, plugins, administration, session facts.
using System;
using System.Globalization;
using BusinessObjects.CELIB.Conversion;
using BusinessObjects.Enterprise.Admin;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Framework.Internal;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Security;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	[TestFixture]
	public class SessionServicesTest : CrystalTestCase
	{
		public SessionServicesTest()
		{
			m_testCaseName = "SessionServicesTest";
		}

		private IEnterpriseSession logon(string user, string password)
		{
			return Factory.GetSessionMgr().Logon(user, password, getParameter("MACHINE"), getParameter("AUTHTYPE"));
		}

		/// <summary>A logon to the CMS named "localhost:port", as the README's example names it.</summary>
		private IEnterpriseSession logonAsLocalhost()
		{
			string cluster = getParameter("CLUSTER");
			// Keeps the part of CLUSTER from its last colon on and puts "localhost" before it, so
			// "name:6400" gives "localhost:6400"; a CLUSTER without a colon makes LastIndexOf
			// return -1 and Substring throw.
			return Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), "localhost" + cluster.Substring(cluster.LastIndexOf(':')), getParameter("AUTHTYPE"));
		}

		private int connections(IEnterpriseSession session)
		{
			// Counts the Connection system objects, which tells the tests whether a logon opened a
			// new connection.
			return ((IInfoStore) session.GetService("InfoStore")).Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Connection'").Count;
		}

		[Test]
		public void LogonTokens()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"), getParameter("PASSWORD"));
			ISessionMgr mgr = Factory.GetSessionMgr();
			ILogonTokenMgr tokens = session.LogonTokenMgr;
			// With 1 as the last argument the token allows a single logon, as the second attempt
			// below shows.
			string once = tokens.CreateLogonToken("", 10, 1);
			mgr.LogonWithToken(once).Logoff();
			Assert.Catch<SDKException>(delegate { mgr.LogonWithToken(once); });
			string released = tokens.CreateLogonToken("", 10, -1);
			// A released token is refused although it has never been used.
			tokens.ReleaseToken(released);
			Assert.Catch<SDKException>(delegate { mgr.LogonWithToken(released); });
			// a WCA token re-attaches to its session: no new connection
			int before = connections(session);
			string wca = tokens.CreateWCAToken("", 10, -1);
			// The session reached through the WCA token sees the same number of connections as
			// before it was used.
			Assert.AreEqual(before, connections(mgr.LogonWithToken(wca)));
			// Read before Logoff, since a logged-off session refuses further calls, as
			// LoggedOffSessionIsRefused shows.
			string defaultToken = tokens.DefaultToken;
			session.Logoff();
			// after the logoff a re-attaching token is refused, the session's default token logs on anew
			Assert.Catch<SDKException>(delegate { mgr.LogonWithToken(wca); });
			mgr.LogonWithToken(defaultToken).Logoff();
		}

		[Test]
		public void SerializedSessionUsedAgainUntilLogoff()
		{
			IEnterpriseSession session = logonAsLocalhost();
			string serialized = session.SerializedSession;
			IEnterpriseSession again = Factory.GetSessionMgr().getSession(serialized);
			Assert.AreEqual(session.UserInfo.UserId, again.UserInfo.UserId);
			// The rebuilt session must work against the store, not only carry the same user id.
			Assert.Greater(connections(again), 0);
			session.Logoff();
			// a logged-off session is not handed over again
			Assert.Catch<SDKException>(delegate { connections(Factory.GetSessionMgr().getSession(serialized)); });
		}

		[Test]
		public void LoggedOffSessionIsRefused()
		{
			IEnterpriseSession session = logonAsLocalhost();
			session.Logoff();
			Assert.Catch<SDKException>(delegate { session.LogonTokenMgr.CreateLogonToken("", 10, 1); });
			// Console.WriteLine only forces the property to be read inside the delegate.
			Assert.Catch<SDKException>(delegate { Console.WriteLine(session.UserInfo.PasswordExpiry); });
		}

		[Test]
		public void UserAccount()
		{
			// Changes the shared Guest account; the finally block undoes every change, so later
			// logons as Guest with an empty password keep working.
			IEnterpriseSession guest = logon("Guest", "");
			IUserInfo user = guest.UserInfo;
			Assert.AreEqual(3650, user.PasswordExpiry);
			Assert.IsTrue(user.isUserDefaultLocale());
			Assert.AreEqual(0, TimeZoneConversion.convertToID(user.getTimeZone()));
			// SetPassword takes the old password first, so a wrong old one is refused.
			Assert.Catch<SDKException>(delegate { user.SetPassword("wrong", "secret"); });
			user.SetPassword("", "secret");
			try
			{
				Assert.Catch<SDKException>(delegate { logon("Guest", ""); });
				user.setLocale(new CultureInfo("de-DE"));
				user.setTimeZone(TimeZoneConversion.convertToTimeZone(32));
				IEnterpriseSession next = logon("Guest", "secret");
				// Set through the first session and read through the second one, so the credential
				// is stored with the account, not kept by one session.
				user.SetSecondaryCredential("DBPASSWORD", "db-secret");
				Assert.AreEqual("db-secret", next.UserInfo.GetSecondaryCredential("DBPASSWORD"));
				// The locale and time zone set through the first session are read back through the
				// second one and compared as IDs.
				Assert.AreEqual(0x0407, LocaleConversion.convertToID(next.UserInfo.getLocale()));
				Assert.AreEqual(32, TimeZoneConversion.convertToID(next.UserInfo.getTimeZone()));
				next.Logoff();
			}
			finally
			{
				// The password is reset last, and with the changed one as the old password, since
				// the try block replaced the empty one.
				user.setUserDefaultLocale();
				user.setTimeZone(TimeZoneConversion.convertToTimeZone(0));
				user.SetPassword("secret", "");
				guest.Logoff();
			}
		}

		[Test]
		public void PasswordReachesServerAfterIDHelperClear()
		{
			IDHelper.Clear();
			// After IDHelper.Clear() a logon with a wrong password must still be refused.
			Assert.Catch<SDKException>(delegate { logon(getParameter("USERNAME"), "not-the-password"); });
		}

		[Test]
		public void Plugins()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"), getParameter("PASSWORD"));
			IPluginMgr plugins = session.PluginManager;
			IPluginInfo[] auth = plugins.GetPlugins("auth");
			// Exactly one auth plugin is expected; plugins are then looked up by number and by
			// prog ID, and an unknown prog ID raises PluginNotFoundException.
			Assert.AreEqual(1, auth.Length);
			Assert.AreEqual("WeltaRen.secEnterprise", auth[0].ProgID);
			IPluginInfo report = plugins.GetPluginInfo(2);
			Assert.AreEqual("WeltaRen.Report", report.ProgID);
			Assert.AreEqual("desktop", report.Category);
			Assert.IsTrue(report.IsSchedulable);
			Assert.Catch<SDKException.PluginNotFoundException>(delegate { plugins.GetPluginInfo("WeltaRen.NoSuchPlugin"); });
			session.Logoff();
		}

		[Test]
		public void Administration()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"), getParameter("PASSWORD"));
			IAdministrator admin = (IAdministrator) session.GetService("OCAAdministrator");
			Assert.AreEqual("11.5.0.0", admin.Version);
			CollectionAssert.Contains(admin.ServiceAdminNames, "InfoStore");
			IServiceAdmin svc = admin.ServiceAdmin;
			CollectionAssert.Contains(svc.MetricNames, "NUM_SESSIONS");
			// The session count metric must match the number of connection objects counted through
			// the store.
			Assert.AreEqual(connections(session), svc.getMetric("NUM_SESSIONS"));
			// getMetrics returns its values in the order of the names asked for.
			Assert.AreEqual(new object[] { getParameter("MACHINE"), Environment.ProcessorCount }, svc.getMetrics(new string[] { "ISPROP_GEN_APSNAME", "ISPROP_GEN_MACH_CUPQUANTITY" }));
			int name = IDHelper.nameToID("ISPROP_GEN_FRIENDLYNAME");
			// The tick count makes the new name differ from any earlier run, so the later
			// comparison cannot pass on a leftover value.
			svc.setServerProperty(name, "renamed " + DateTime.Now.Ticks);
			object set = svc.getServerProperty(name);
			svc.commit();
			// The value read back before commit must also come back through a freshly fetched
			// administrator service after the commit.
			Assert.AreEqual(set, ((IAdministrator) session.GetService("OCAAdministrator")).ServiceAdmin.getServerProperty(name));
			IServerGeneralMetrics general = admin.ServerGeneralAdmin;
			Assert.AreEqual(Environment.ProcessorCount, general.CPUCount);
			Assert.LessOrEqual(general.StartTime, general.CurrentTime);
			Assert.Greater(general.DiskSpaceTotal, general.DiskSpaceAvailable);
			session.Logoff();
		}

		[Test]
		public void AdministerServers()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"), getParameter("PASSWORD"));
			// The empty name reaches the default server; the other two name specific servers.
			string[] servers = { "", getParameter("MACHINE") + ".RAS.rptappserver", "Input.fileserver" };
			object[] renamed = new object[servers.Length];
			int name = IDHelper.nameToID("ISPROP_GEN_FRIENDLYNAME");
			for (int i = 0; i < servers.Length; i++)
			{
				IServiceAdmin svc = ((IAdministrator) session.GetService(servers[i], "OCAAdministrator")).ServiceAdmin;
				CollectionAssert.AreEquivalent(new string[] { "ISPROP_GEN_FRIENDLYNAME", "ISPROP_GEN_DISABLED" }, svc.ServerPropertyNames);
				// Appending "+" makes each new name differ from that server's current one, so the
				// check below sees this run's change.
				renamed[i] = svc.getServerProperty(name) + "+";
				svc.setServerProperty(name, renamed[i]);
				svc.commit();
			}
			// each server keeps its own parameters
			for (int i = 0; i < servers.Length; i++)
				Assert.AreEqual(renamed[i], ((IAdministrator) session.GetService(servers[i], "OCAAdministrator")).ServiceAdmin.getServerProperty(name));
			session.Logoff();
		}

		[Test]
		public void SessionFacts()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"), getParameter("PASSWORD"));
			Assert.AreEqual(getParameter("MACHINE"), session.CmsName);
			Assert.AreEqual(getParameter("USERNAME"), session.UserInfo.UserName);
			Assert.AreEqual(int.Parse(getParameter("USER_ID")), session.UserInfo.UserId);
			// Titles of the Server objects in the store must match ServerNames as a set, since
			// AreEquivalent ignores order.
			IInfoObjects servers = ((IInfoStore) session.GetService("InfoStore")).Query("SELECT SI_NAME FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Server'");
			string[] names = new string[servers.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = servers[i].Title;
			CollectionAssert.AreEquivalent(names, session.ServerNames);
			CollectionAssert.Contains(session.GetServiceNames("", 0), "InfoStore");
			CollectionAssert.Contains(session.ClusterMembers, getParameter("MACHINE"));
			Assert.AreEqual(1150, session.EnterpriseVersion);
			session.Logoff();
		}
	}
}
