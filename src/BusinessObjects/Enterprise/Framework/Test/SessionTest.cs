/*
 * NUnit tests that run against a live server. Each test takes the shared ISessionMgr from Factory
 * and logs on with the user, password, machine and auth type it reads through the base class
 * getParameter. It then exercises one area of the session: rights and service lookup, InfoStore
 * queries, logon tokens, cluster and service names, binary serialization, or bad logons. Most
 * tests log off in a finally block, which runs even when an assertion fails. The two logoff tests
 * instead count objects with the connection prog id in CI_SYSTEMOBJECTS, to watch a session appear
 * and vanish.
 */
namespace BusinessObjects.Enterprise.Framework.Test {
	using System;

using NUnit.Framework;
using TestCase = BusinessObjects.Enterprise.Test.CrystalTestCase;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using IEnterpriseSessionSecurity = BusinessObjects.Enterprise.Framework.Internal.IEnterpriseSessionSecurity;

using BusinessObjects.Enterprise.Plugin;
using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
using IPluginInfo = BusinessObjects.Enterprise.Plugin.IPluginInfo;
using CeSecStatus = BusinessObjects.Enterprise.Security.Internal.CeSecStatus;

	[TestFixture]
	public class SessionTest:TestCase
	{
		//these are the keys of the test case parameters
		private const string AUTHTYPE="AUTHTYPE";
		private const string MACHINE="MACHINE";
		private const string USERNAME="USERNAME";
		private const string PASSWORD="PASSWORD";
		private const string USER_ID="USER_ID";
		
		/// <summary>
		/// Object identifier passed to checkBool as the object on which the right is checked.
		/// </summary>
		private const string APS="#4";
		private const string APS_NAME="aps";
		/// <summary>
		/// Service name given to GetService; casting the result to IInfoStore throws
		/// InvalidCastException if the service is of another type.
		/// </summary>
		private const string INFOSTORE="InfoStore";
		/// <summary>
		/// Right id the logged-on user is expected not to hold: both testSession and
		/// testSerialization require checkBool to answer CE_SEC_DENIED for it on APS.
		/// </summary>
		private const int MADEUPRIGHT=999;
		
		
		public SessionTest()
		{
			// Sets the inherited m_testCaseName once for the whole fixture; every test here reads
			// its values with the same parameter keys.
			m_testCaseName="testSession";
		}
		
		[Test]
		public void  testSession()
		{
			// Factory returns the same manager object to every test in the run.
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession enterpriseSession=null;
			IEnterpriseSessionSecurity securityService=null;
			try
			{
				// Argument order is user name, password, machine, then auth type. If Logon throws,
				// the variable stays null and the finally block skips Logoff.
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				Assert.IsTrue(!(enterpriseSession == null));
				// The session object must also implement the internal IEnterpriseSessionSecurity;
				// otherwise this cast throws InvalidCastException.
				securityService=(IEnterpriseSessionSecurity) enterpriseSession;
				
				//only for debugging
				Console.Out.WriteLine("Requested APS " + getParameter(MACHINE) + " got APS " + enterpriseSession.CmsName);
				
				//is this the user we authenticated?
				Assert.IsTrue(enterpriseSession.UserInfo.UserId.ToString().Equals(getParameter(USER_ID)));
				
				//make sure we got the user rights as well
				Assert.IsTrue(!(securityService.SecuritySession.Rights == null));
				
				//the "user" is not allowed to do status change on "#4"(the aps)
				Assert.IsTrue(securityService.SecuritySession.Rights.checkBool(MADEUPRIGHT, APS, "") == CeSecStatus.CE_SEC_DENIED);
				
				//list of all the server names known to this aps
				string[] servers=enterpriseSession.ServerNames;
				
				//list of names of all the services available on the APS
				string[] services=enterpriseSession.GetServiceNames("", IEnterpriseSessionFields.CE_SERVICE_ALL_SERVICES);
				// Neither service-name list is used: the test only requires that the calls with
				// code 0 and code 1 complete without throwing.
				string[] servicesAdm=enterpriseSession.GetServiceNames("", IEnterpriseSessionFields.CE_SERVICE_ADMIN_SERVICES);
				
				//get an InfoStore
				BusinessObjects.Enterprise.Infostore.IInfoStore store=(BusinessObjects.Enterprise.Infostore.IInfoStore) enterpriseSession.GetService(INFOSTORE);
				
				//get a list of SDK plugins
				BusinessObjects.Enterprise.Plugin.IPluginMgr pluginMgr=enterpriseSession.PluginManager;
				// Asks for plugins of the "desktop" kind; at least one must exist on the server
				// for the assertion below to pass.
				BusinessObjects.Enterprise.Plugin.IPluginInfo[] plugins=pluginMgr.GetPlugins("desktop");
				Assert.IsTrue(plugins != null && plugins.Length >= 1);
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
		}
		
		/// <summary>
		/// Logs on twice with the same credentials and fails only if a Logon throws. The variable
		/// is reassigned, so the finally block logs off the second session.
		/// </summary>
		[Test]
		public void  testLogonFailover()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession enterpriseSession=null;
			try
			{
				//get a session
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				
				//get another one to force failover
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
		}
		
		
		/// <summary>
		/// Uses two sessions so that one stays alive to observe the other's logoff. Example: if the
		/// connection query returns 5 objects, it must return 4 after the first session logs off.
		/// The logged-off session's store and its GetService must then both throw.
		/// </summary>
		[Test]
		public void  testLogoff()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession session=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
			IEnterpriseSession session2=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
			
			BusinessObjects.Enterprise.Infostore.IInfoStore store=(BusinessObjects.Enterprise.Infostore.IInfoStore) session.GetService(INFOSTORE);
			BusinessObjects.Enterprise.Infostore.IInfoStore store2=(BusinessObjects.Enterprise.Infostore.IInfoStore) session2.GetService(INFOSTORE);
			BusinessObjects.Enterprise.Infostore.IInfoObjects objects=store2.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			
			int size=(objects).Count;
			session.Logoff();
			objects=store2.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Assert.AreEqual(size - 1, (objects).Count);
			// Assert.IsTrue(false) is reached only if the query did not throw. The first catch
			// rethrows its AssertionException; without it, the general Exception catch below would
			// swallow the failure and the test would pass.
			try
			{
				store.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS");
				Assert.IsTrue(false);
			}
			catch (AssertionException)
			{
				throw;
			}
			catch (System.Exception e)
			{
				SupportClassSDK.WriteStackTrace(e, Console.Error);
			}
			try
			{
				session.GetService(INFOSTORE);
				Assert.IsTrue(false);
			}
			catch (AssertionException)
			{
				throw;
			}
			catch (System.Exception e)
			{
				SupportClassSDK.WriteStackTrace(e, Console.Error);
			}
			// A second Logoff on the already logged-off session must complete without throwing for
			// the test to pass.
			session.Logoff();
		}
		
		/// <summary>
		/// Counts connection objects through the first session's store while a second session comes
		/// and goes. Example: with size 3 before the second logon, the count must be 4 after it and
		/// back to 3 after session2 logs off.
		/// </summary>
		[Test]
		public void  testFailoverAfterLogOff()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession session=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
			BusinessObjects.Enterprise.Infostore.IInfoStore store=(BusinessObjects.Enterprise.Infostore.IInfoStore) session.GetService(INFOSTORE);
			BusinessObjects.Enterprise.Infostore.IInfoObjects objects=store.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			int size=(objects).Count;
			
			IEnterpriseSession session2=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
			objects=store.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Assert.AreEqual(size, (objects).Count - 1);
			
			BusinessObjects.Enterprise.Infostore.IInfoStore store2=(BusinessObjects.Enterprise.Infostore.IInfoStore) session2.GetService(INFOSTORE);
			store2.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS");
			
			
			session2.Logoff();
			objects=store.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Assert.AreEqual(size, (objects).Count);
			// fail is reset before each try block, so each Assert.IsTrue(fail) checks only its own
			// call. The asserts sit outside the try blocks, so no AssertionException catch is
			// needed here.
			bool fail=false;
			try
			{
				store2.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS");
			}
			catch (System.Exception e)
			{
				SupportClassSDK.WriteStackTrace(e, Console.Error);
				fail=true;
			}
			Assert.IsTrue(fail);
			fail=false;
			try
			{
				// When GetService throws, the assignment does not happen, so the query below still
				// runs against the store2 taken from the logged-off session.
				store2=(BusinessObjects.Enterprise.Infostore.IInfoStore) session2.GetService(INFOSTORE);
			}
			catch (System.Exception e)
			{
				SupportClassSDK.WriteStackTrace(e, Console.Error);
				fail=true;
			}
			Assert.IsTrue(fail);
			fail=false;
			try
			{
				store2.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS");
			}
			catch (System.Exception e)
			{
				SupportClassSDK.WriteStackTrace(e, Console.Error);
				fail=true;
			}
			Assert.IsTrue(fail);
			// The count must still equal size after the three failed calls.
			objects=store.Query("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Assert.AreEqual(size, (objects).Count);
			session.Logoff();
		}
		
		/// <summary>
		/// Reads the default logon token, logs that session off, then logs on again with the token
		/// alone. The token must therefore still be accepted after the session that issued it has
		/// ended.
		/// </summary>
		[Test]
		public void  testLogonWithDefaultToken()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession enterpriseSession=null;
			string token=null;
			try
			{
				//get a session token
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				token=enterpriseSession.LogonTokenMgr.DefaultToken;
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
			try
			{
				// If LogonWithToken throws, enterpriseSession still holds the first session, so
				// the finally block calls Logoff on it a second time.
				enterpriseSession=sessionMgr.LogonWithToken(token);
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
		}
		
		/// <summary>
		/// Queries server objects other than page servers, waits, then repeats the same query on
		/// the same store; the test fails only if something throws.
		/// </summary>
		[Test]
		public void  testExpire()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			IEnterpriseSession enterpriseSession=null;
			try
			{
				//get a session
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				Assert.IsTrue(!(enterpriseSession == null));
				Console.Out.WriteLine("Requested APS " + getParameter(MACHINE) + " got APS " + enterpriseSession.CmsName);
				
				BusinessObjects.Enterprise.Infostore.IInfoStore store=(BusinessObjects.Enterprise.Infostore.IInfoStore) enterpriseSession.GetService(INFOSTORE);
				BusinessObjects.Enterprise.Infostore.IInfoObjects objects=store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Server' and SI_SERVER_KIND != 'pageserver'");
				// The empty loops walk every returned object without using it.
				System.Collections.IEnumerator iter= objects.GetEnumerator();
				while (iter.MoveNext())
				{
				}
				
				// TimeSpan counts in 100-nanosecond ticks: 700,000,000 ticks is 70 seconds, so
				// this test runs for more than a minute.
				System.Threading.Thread.Sleep(new System.TimeSpan(700000000L));
				objects=store.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Server' and SI_SERVER_KIND != 'pageserver'");
				System.Collections.IEnumerator iter2= objects.GetEnumerator();
				while (iter2.MoveNext())
				{
				}
				
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
		}
		
		[Test]
		public void  testAuthIDs()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			// Needs no logon: the installed auth prog ids and their names come straight from the
			// manager, and the test only prints them.
			Assert.IsNotNull(sessionMgr.InstalledAuthProgIds);
			string[] ids=sessionMgr.InstalledAuthProgIds;
			for (int i=0; i < ids.Length; i++)
			{
				Console.Out.WriteLine("id:" + ids[i] + ",name:" + sessionMgr.NameFromProgId(ids[i]));
			}
		}
		
		[Test]
		public void  testClusterMembers()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			IEnterpriseSession enterpriseSession=null;
			try
			{
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				// Prints the cluster members of the logged-on session; nothing is asserted, so
				// only an exception fails the test.
				string[] nodes=enterpriseSession.ClusterMembers;
				for (int i=0; i < nodes.Length; i++)
				{
					string aps= nodes[i];
					Console.Out.WriteLine("cluster member " + i + ":" + aps);
				}
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
			}
		}

		internal static int MA_TEST_BAG=BusinessObjects.Enterprise.Lib.Properties.IDHelper.define("MA_TEST_BAG");
		internal static int MA_TEST_ITEM=BusinessObjects.Enterprise.Lib.Properties.IDHelper.define("MA_TEST_ITEM");
		       
		
		/// <summary> This method tests session security serialization.
		/// 
		/// </summary>
		[Test]
		public void  testSerialization()
		{
			
			// Round-trips the security session, then the whole enterprise session, through
			// BinaryFormatter in one MemoryStream. Both objects must be marked serializable, or
			// Serialize throws SerializationException.
			ISessionMgr sessionMgr = Factory.GetSessionMgr();
			Assert.IsTrue(!(sessionMgr == null));
			
			
			IEnterpriseSession enterpriseSession = null;
			IEnterpriseSessionSecurity securityService = null;
			try
			{
				enterpriseSession = sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));
				Assert.IsTrue(!(enterpriseSession == null));
				securityService = (IEnterpriseSessionSecurity) enterpriseSession;
				
            //serialize and deserialize securityService.SecuritySession
				System.IO.MemoryStream baos = new System.IO.MemoryStream();
				System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				BusinessObjects.Enterprise.Security.Internal.ISecuritySession mss = securityService.SecuritySession;
				formatter.Serialize(baos, mss);
				// Rewinds so that Deserialize reads from the start of what Serialize just wrote.
				baos.Position = 0;
				object x = formatter.Deserialize(baos);
				BusinessObjects.Enterprise.Security.Internal.ISecuritySession mssCopy1
					= (BusinessObjects.Enterprise.Security.Internal.ISecuritySession) x;
				// The copy must match on APS name, cluster name, server-logon flag, user URI and
				// session token.
				Assert.AreEqual(mss.APSName, mssCopy1.APSName);
				Assert.AreEqual(mss.ClusterName, mssCopy1.ClusterName);
				Assert.AreEqual(mss.isServerLogonSession(), mssCopy1.isServerLogonSession());
				Assert.AreEqual(mss.UserUri, mssCopy1.UserUri);
				Assert.AreEqual(mss.SessionToken, mssCopy1.SessionToken);

            
            //serialize the entire Enterprise Session
				baos.Position = 0;
				formatter.Serialize(baos, enterpriseSession);
				baos.Position = 0;
				x = formatter.Deserialize(baos);
				// From here securityService refers to the deserialized copy, while
				// enterpriseSession still refers to the original. The rights checks below
				// therefore run on the copy and the remaining calls on the original.
				securityService = (IEnterpriseSessionSecurity) x;
				
				Console.Out.WriteLine("Requested APS " + getParameter(MACHINE) + " got APS " + enterpriseSession.CmsName);
				Assert.IsTrue(enterpriseSession.UserInfo.UserId.ToString() == getParameter(USER_ID));
            
            //make sure we got the user rights as well
				Assert.IsTrue(!(securityService.SecuritySession.Rights == null));
            
            //the user is not allowed to do status change on "#4"(the aps)
				Assert.IsTrue(securityService.SecuritySession.Rights.checkBool(MADEUPRIGHT, APS, "") == CeSecStatus.CE_SEC_DENIED);
            
            //list of all the server names known to this aps
				string[] servers = enterpriseSession.ServerNames;

            //list of names of all the services available on the APS
				string[] services = enterpriseSession.GetServiceNames("", IEnterpriseSessionFields.CE_SERVICE_ALL_SERVICES);
				string[] servicesAdm = enterpriseSession.GetServiceNames("", IEnterpriseSessionFields.CE_SERVICE_ADMIN_SERVICES);
				
				//get an InfoStore
				BusinessObjects.Enterprise.Infostore.IInfoStore store = (BusinessObjects.Enterprise.Infostore.IInfoStore) enterpriseSession.GetService(INFOSTORE);
				
				BusinessObjects.Enterprise.Plugin.IPluginMgr pluginMgr = enterpriseSession.PluginManager;
				BusinessObjects.Enterprise.Plugin.IPluginInfo[] plugins = pluginMgr.GetPlugins("desktop");
				Assert.IsTrue(plugins != null && plugins.Length >= 1);

			}
			catch (System.Exception e)
			{
				// Prints the exception and rethrows it with throw;, which keeps the original stack
				// trace; the finally block still logs off.
				Console.Out.WriteLine(e);
				throw;
			}
			finally
			{
				
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
				//shouldn't reference session after this logoff
			}
			
		}
		
	    /// <summary>
	    /// Prints the service names reported for four targets; nothing is asserted, so the test
	    /// fails only if a call throws.
	    /// </summary>
	    [Test]
		public void  testGetServiceNames()
		{
        
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			IEnterpriseSession enterpriseSession=null;
			try
			{
	            //get a session
				enterpriseSession=sessionMgr.Logon(getParameter(USERNAME), getParameter(PASSWORD), getParameter(MACHINE), getParameter(AUTHTYPE));

				Console.Out.WriteLine("getting service from fileserver");
				// A named server with code 0. The test's own message labels the call with the
				// empty name below as the aps.
				string[] services = enterpriseSession.GetServiceNames("Input.fileserver",0);
				for(int i=0; i<services.Length; i++)
				{
					string svc=services[i];
					Console.Out.WriteLine("service "+i+": "+svc);
				}

				Console.Out.WriteLine("getting service from aps");
				services=enterpriseSession.GetServiceNames("",0);
				for(int i=0; i<services.Length; i++)
				{
					string svc=services[i];
					Console.Out.WriteLine("service "+i+": "+svc);
				}
				Console.Out.WriteLine("getting service from aps using explicit name");
				// The target name is built from the MACHINE parameter. With MACHINE set to host1,
				// this asks host1.aps.aps with code 1, and the next call asks
				// host1.RAS.rptappserver with code 0.
				services=enterpriseSession.GetServiceNames(getParameter(MACHINE)+".aps.aps",1);
				for(int i=0; i<services.Length; i++)
				{
					string svc=services[i];
					Console.Out.WriteLine("service "+i+": "+svc);
				}
				Console.Out.WriteLine("getting service from ras using explicit name");
				services=enterpriseSession.GetServiceNames(getParameter(MACHINE)+".RAS.rptappserver",0);
				for(int i=0; i<services.Length; i++)
				{
					string svc=services[i];
					Console.Out.WriteLine("service "+i+": "+svc);
				}
			}
			finally
			{
				if (enterpriseSession != null)
				{
					enterpriseSession.Logoff();
				}
			}
		}
		
		
		/// <summary>
		/// Each Logon with empty credentials and an empty or null machine must throw SDKException.
		/// The SDKException handler does not catch the failure from Assert.IsTrue(false), so a
		/// logon that succeeds fails the test, as does any other exception type.
		/// </summary>
		[Test]
		public void testBadAPSName()
		{
			ISessionMgr sessionMgr=Factory.GetSessionMgr();
			try
			{
				sessionMgr.Logon("", "", "", getParameter(AUTHTYPE));
				Assert.IsTrue(false);
			}
			catch(BusinessObjects.Enterprise.Exception.SDKException e)
			{
				Console.Out.WriteLine(e.getMessage());
			}
			
			try
			{
				sessionMgr.Logon("", "", null, getParameter(AUTHTYPE));
				Assert.IsTrue(false);
			}
			catch(BusinessObjects.Enterprise.Exception.SDKException e)
			{
				Console.Out.WriteLine(e.getMessage());
			}
			
		}
	}
}
