/*
 * NUnit tests that log on through the security manager with the connection settings m_aps, m_auth,
 * m_username, m_passwd and m_client, which the class inherits from SDKTestBase. They check logons,
 * rights, tokens and user info. Tests call testGetSecurityMgr to set m_mgr and then logonAdmin to
 * set m_session, in that order, because logonAdmin uses m_mgr. Teardown logs off m_session and
 * each session in m_userSessions before the base teardown runs. The tests that change rights set
 * them for m_userIDStr on m_strID and remove them first, so each run starts from a known state.
 */
using System;
using NUnit.Framework;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Security;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Test;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Holder.Internal;

namespace BusinessObjects.Enterprise.Security.Test
{
	[TestFixture]
	public class SecurityTests : SDKTestBase
	{
		private const string BADUSER = "baduser";
		private const string BADPASSWORD = "badpwd";
		/// <summary>
		/// Right IDs that testRights grants, denies and removes for the test user on the test
		/// folder; the test removes them both at its start and at its end.
		/// </summary>
		private const int MADEUPRIGHT1 = 9998;
		private const int MADEUPRIGHT2 = 9999;
		private const string APS = "#4";
		private const string REPORT = "#115";
		private const string EVERYONE = "#1";
		private const string ADMINISTRATORS = "#2";
		/// <summary>
		/// Parallel to PASSWORDS: USERS[i] logs on with PASSWORDS[i].
		/// </summary>
		private static readonly string[] USERS = {"testuser1", "testuser2", "testuser3"};
		private static readonly string[] PASSWORDS = {"tu", "tu", "tu"};

		private ISecurityMgr m_mgr;
		private ISecuritySession m_session;
		private ISecuritySession[] m_userSessions;
		private string m_strID;
		private string m_userIDStr;

		public SecurityTests()
		{
		}

		[SetUp]
		public override void testSetUp()
		{
			base.testSetUp();
			ISessionMgr sessionMgr = Factory.GetSessionMgr();
			// The rights calls take both the folder and the user ID in this "#"-prefixed form.
			m_strID = ("#" + m_testFolderID);
			m_userIDStr = ("#" + m_userID);

			ITestObjectInitializer dfltInitializer = new AnonymousClassITestObjectInitializer(this);			
		}

		[TearDown]
		public override void testTearDown()
		{
			// Logs off whatever logonAdmin and logonUsers left. Null entries are skipped, so a
			// logonUsers run that failed part way still releases the sessions it opened.
			if(m_session != null)
				m_session.Logoff();

			if(m_userSessions != null)
			{
				for(int i=0; i<m_userSessions.Length; i++)
				{
					ISecuritySession userSession = m_userSessions[i];
					if(userSession != null)
						userSession.Logoff();
				}
			}

			base.testTearDown();
		}

		[Test]
		public void testGetSecurityMgr()
		{
			m_mgr = SecurityFactory.Factory.makeSecurityMgr();
			Assert.IsTrue(m_mgr != null, "Manager construction");
		}

		[Ignore("Logs on as testuser1..3, users that a new system does not have.")]
		[Test]
		public void testUserLogon()
		{
			testGetSecurityMgr();
			logonUsers();
		}

		[Test]
		public void testAdminLogon()
		{
			testGetSecurityMgr();
			logonAdmin();
		}

		[Test]
		public void testBadLogon()
		{
			testGetSecurityMgr();
			try
			{
				// Assert.IsTrue(false) is reached only if the logon succeeds. Its NUnit assertion
				// exception is not an SDKException, so it escapes the catch and fails the test.
				m_mgr.userLogon(BADUSER, BADPASSWORD, m_aps, "", m_aps, m_auth);
				Assert.IsTrue(false);
			}
			catch(SDKException) {}

			try
			{
				// A known user name with a wrong password must be rejected as well.
				m_mgr.userLogon(USERS[0], BADPASSWORD, m_aps, "", m_aps, m_auth);
				Assert.IsTrue(false);
			}
			catch(SDKException) {}
		}

		[Test]
		public void testCleanUp()
		{
			// Passes if the administrator can log on; teardown then logs that session off.
			testAdminLogon();
		}

		[Ignore("By its design it reads GetEnumerator().Current before MoveNext().")]
		[Test]
		public void testBatchCheckRights()
		{
			testGetSecurityMgr();
			logonAdmin();
			IInfoStore infoStore = (IInfoStore)InfoStoreFactory.Factory.MakeOcca("InfoStore", m_session);
			IInfoObjects objs = infoStore.Query("SELECT TOP 1 * FROM CI_INFOOBJECTS");
			IInfoObject iObj = (IInfoObject)objs.GetEnumerator().Current;
			ISecurityInfo security = iObj.SecurityInfo;
			IRightID[] rights = security.KnownRights;

			//Setup for execution of checkRights
			int[] rightsIds = new int[rights.Length];
			// rightsIds keeps the order of rights, so result[i] from the batch call lines up with
			// tempResult[i] from the one-at-a-time calls.
			for(int index=0; index < rightsIds.Length; index++)
			{
				rightsIds[index] = rights[index].ID;
			}

			bool[] tempResult = new bool[rights.Length];
			for(int index2=0; index2 < rights.Length; index2++)
			{
				tempResult[index2] = security.checkRight(rights[index2].ID);
			}

			//Batch Rights
			bool[] result = security.checkRights(rightsIds);

			//Assert Results
			for(int index3=0; index3 < result.Length; index3++)
			{
				bool temp = result[index3];
				Assert.AreEqual(tempResult[index3], temp);
			}
		}

		[Test]
		public void testRights()
		{
			testGetSecurityMgr();
			logonAdmin();

			IRightsAdmin rightsAdmin = m_session.RightsAdmin;
			IRights rights = m_session.Rights;
			ICacheControllerAdmin cacheAdmin = m_session.SecCacheAdmin;
			ICacheController cache = m_session.SecCache;

			// Removing first resets both rights to no entry, whatever an earlier failed run left
			// behind; batch and commit bracket the two removals.
			rightsAdmin.batch();
			rightsAdmin.remove(MADEUPRIGHT1, m_userIDStr, m_strID, "");
			rightsAdmin.remove(MADEUPRIGHT2, m_userIDStr, m_strID, "");
			rightsAdmin.commit();

			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT2, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_EFFECTIVE) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
			// rights.checkBool names no principal. The test expects it to follow the rights set
			// for m_userIDStr, the logged-on administrator's ID (see testUserInfo). With no entry
			// it reports DENIED rather than NOT_EXIST.
			Assert.IsTrue(rights.checkBool(MADEUPRIGHT1, m_strID, "") ==
				CeSecStatus.CE_SEC_DENIED);

			rightsAdmin.batch();
			rightsAdmin.setRightBool(MADEUPRIGHT1, m_userIDStr, m_strID, "", true);
			rightsAdmin.setRightBool(MADEUPRIGHT2, m_userIDStr, m_strID, "", true);
			rightsAdmin.commit();
			// Each change is followed by cacheBool on the admin cache, and for MADEUPRIGHT1 on the
			// session cache, before the checks that expect the new value.
			cacheAdmin.cacheBool(MADEUPRIGHT1, m_userIDStr, m_strID, "");
			cacheAdmin.cacheBool(MADEUPRIGHT2, m_userIDStr, m_strID, "");
			cache.cacheBool(MADEUPRIGHT1, m_strID, "");

			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT2, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT2, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_EFFECTIVE) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rights.checkBool(MADEUPRIGHT1, m_strID, "") ==
				CeSecStatus.CE_SEC_GRANTED);

			// This single change is made outside batch and commit, and the checks that follow
			// still expect DENIED.
			rightsAdmin.setRightBool(MADEUPRIGHT1, m_userIDStr, m_strID, "", false);
			cacheAdmin.cacheBool(MADEUPRIGHT1, m_userIDStr, m_strID, "");
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_DENIED);
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_EFFECTIVE) ==
				CeSecStatus.CE_SEC_DENIED);
			cache.cacheBool(MADEUPRIGHT1, m_strID, "");
			Assert.IsTrue(rights.checkBool(MADEUPRIGHT1, m_strID, "") ==
				CeSecStatus.CE_SEC_DENIED);

			// Cleanup returns both rights to no entry, so the next run starts as this one did.
			rightsAdmin.batch();
			rightsAdmin.remove(MADEUPRIGHT1, m_userIDStr, m_strID, "");
			rightsAdmin.remove(MADEUPRIGHT2, m_userIDStr, m_strID, "");
			rightsAdmin.commit();
			cacheAdmin.cacheBool(MADEUPRIGHT1, m_userIDStr, m_strID, "");
			Assert.IsTrue(rightsAdmin.checkBool(MADEUPRIGHT1, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
		}

		[Test]
		public void testBooleanAggregation()
		{
			testGetSecurityMgr();
			logonAdmin();

			IRightsAdmin rightsAdmin = m_session.RightsAdmin;
			IRights rights = m_session.Rights;
			ICacheControllerAdmin cacheAdmin = m_session.SecCacheAdmin;
			ICacheController cache = m_session.SecCache;

			rightsAdmin.batch();
			rightsAdmin.remove(6, m_userIDStr, m_strID, "");
			rightsAdmin.remove(7, m_userIDStr, m_strID, "");
			rightsAdmin.commit();

			Assert.IsTrue(rightsAdmin.checkBool(6, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
			Assert.IsTrue(rightsAdmin.checkBool(7, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_NOT_EXIST);
			// With no user-level entry the effective check still expects GRANTED, so effective
			// aggregation must take right 6 from beyond the user's own entries.
			Assert.IsTrue(rightsAdmin.checkBool(6, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_EFFECTIVE) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rights.checkBool(6, m_strID, "") ==
				CeSecStatus.CE_SEC_GRANTED);

			// The test ends with rights 6 and 7 set for the user; the removal at its start resets
			// them on the next run.
			rightsAdmin.batch();
			rightsAdmin.setRightBool(6, m_userIDStr, m_strID, "", true);
			rightsAdmin.setRightBool(7, m_userIDStr, m_strID, "", true);
			rightsAdmin.commit();
			cacheAdmin.cacheBool(6, m_userIDStr, m_strID, "");
			cacheAdmin.cacheBool(7, m_userIDStr, m_strID, "");

			Assert.IsTrue(rightsAdmin.checkBool(6, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rightsAdmin.checkBool(7, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_USER) ==
				CeSecStatus.CE_SEC_GRANTED);
			Assert.IsTrue(rightsAdmin.checkBool(7, m_userIDStr, m_strID,
					"", CeRightAggregation.CE_AGG_EFFECTIVE) ==
				CeSecStatus.CE_SEC_GRANTED);
		}

		[Test]
		public void testLongRights()
		{
			testGetSecurityMgr();
			logonAdmin();

			IRightsAdmin rightsAdmin = m_session.RightsAdmin;
			IRights rights = m_session.Rights;
			ICacheControllerAdmin cacheAdmin = m_session.SecCacheAdmin;
			ICacheController cache = m_session.SecCache;

			IntHolder bitMask = new IntHolder();
			IntHolder bitValues = new IntHolder();
			// checkLong fills bitMask and bitValues through the holders. Nothing is asserted, so
			// the test passes unless the call throws.
			rightsAdmin.checkLong(1355, m_userIDStr, m_strID, "WeltaRen.Folder",
					CeRightAggregation.CE_AGG_EFFECTIVE, bitMask, bitValues);
		}

		[Test]
		public void testLogonToken()
		{
			testGetSecurityMgr();
			logonAdmin();
			ILogonTokenMgr tokenMgr = m_session.LogonTokenMgr;

			Assert.IsTrue(tokenMgr != null, "Got LogonTokenMgr");

			// The loop below expects exactly 10 logons to succeed and the next one to fail, so the
			// last argument acts as the token's use count.
			String token = tokenMgr.CreateLogonToken(m_client, 1, 10);
			Assert.IsTrue(token != null, "Got token");

			try
			{
				for(int index=0; index < 10; ++index)
				{
					ISecuritySession session = m_mgr.LogonWithToken(token, "");
					Assert.IsTrue(session != null, "Logon "+index);
					session.Logoff();
				}
			}
			catch(SDKException)
			{
				Assert.IsTrue(false, "Token expired early");
			}

			try
			{
				ISecuritySession session = m_mgr.LogonWithToken(token, "");
				// Reached only if the used-up token still logs on; the assertion exception is not
				// an SDKException, so the test fails.
				Assert.IsTrue(false, "Token didn't expire");
				session.Logoff();
			}
			catch(SDKException) {}

			// A second token comes from a session opened through ISessionMgr. It is used for one
			// logon and then released, with no assertions.
			ISessionMgr sessionMgr = Factory.GetSessionMgr();
			IEnterpriseSession session2 = sessionMgr.Logon(m_username, m_passwd, m_aps, m_auth);
			ILogonTokenMgr tokenMgr2 = session2.LogonTokenMgr;
			String token2 = tokenMgr2.CreateLogonToken(m_client, 5, 100);
			session2 = null;
			session2 = sessionMgr.LogonWithToken(token2);
			tokenMgr2.ReleaseToken(token2);
		}

		[Test]
		public void testUserInfo()
		{
			testGetSecurityMgr();
			logonAdmin();
			IUserInfo userInfo = m_session.UserInfo;

			Assert.IsTrue(userInfo != null);
			
			Console.Out.WriteLine("User: "+userInfo.UserName+" "+userInfo.UserDesc+
				" "+userInfo.UserId+" "+userInfo.AuthenMethod);

			// These checks tie m_username and m_userID to the logged-on administrator, which the
			// rights tests rely on when they pass m_userIDStr.
			Assert.IsTrue(userInfo.UserName.Equals(m_username));
			Assert.IsTrue(userInfo.UserId.ToString().Equals(m_userID));
			Assert.IsTrue(userInfo.PasswordExpiry == 3650L);
		}

		[Test]
		public void testHonourAPSName()
		{
			testGetSecurityMgr();

			// use the correct APS name, should succeed
			ISecuritySession session = m_mgr.userLogon(m_username, m_passwd, m_aps, "", m_aps, m_auth);
			// A logon with bad_aps as both APS arguments must throw SDKException; reaching the
			// assertion fails the test.
			try
			{
				// user a bogus APS name, should fail
				m_mgr.userLogon(m_username, m_passwd, "bad_aps", "", "bad_aps", m_auth);
				Assert.IsTrue(false);
			}
			catch(SDKException) {}
		}

		[Ignore("A helper run as a test: by design it needs m_mgr, which only the tests that call it set.")]
		[Test]
		public void logonAdmin()
		{
			// Stores the session in m_session so tests can use it and teardown logs it off; m_mgr
			// must already be set by testGetSecurityMgr.
			m_session = m_mgr.userLogon(m_username, m_passwd, m_aps, "",
					m_aps, m_auth);
			Assert.IsTrue(m_session != null);
		}

		[Ignore("A helper run as a test: by design it needs m_mgr, which only the tests that call it set.")]
		[Test]
		public void logonUsers()
		{
			// The array is created before any logon, so teardown can log off the sessions opened
			// before a failing one.
			m_userSessions = new ISecuritySession[USERS.Length];
			for(int i = 0; i < USERS.Length; i++)
			{
				m_userSessions[i] = m_mgr.userLogon(USERS[i], PASSWORDS[i], m_aps,
						"", m_aps, m_auth);
				Assert.IsTrue(m_userSessions[i] != null);
			}
		}

		[Test]
		public void testSessionToken()
		{
			testGetSecurityMgr();
			logonAdmin();
			String sessionToken = m_session.SessionToken;
			String logonToken = m_session.LogonToken;

			// The test expects the session token to be the logon token with ONEOFF appended.
			Assert.AreEqual(sessionToken, logonToken + "ONEOFF");

			IInfoStore infoStore = (IInfoStore)InfoStoreFactory.Factory.MakeOcca("InfoStore", m_session);
			IInfoObjects infoObjects = infoStore.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Console.Out.WriteLine("session count before logon:"+infoObjects.Count);
			int count = infoObjects.Count;

			// Connection objects are counted before and after a logon with a WCA token; equal
			// counts mean that logon added no connection object.
			sessionToken = m_session.LogonTokenMgr.CreateWCAToken(m_client, 5, 1);
			ISecuritySession sessionUsingToken = m_mgr.LogonWithToken(sessionToken, "");

			infoStore = (IInfoStore)InfoStoreFactory.Factory.MakeOcca("InfoStore", sessionUsingToken);
			infoObjects = infoStore.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_PROGID='WeltaRen.Connection'");
			Console.Out.WriteLine("session cout after logon:"+infoObjects.Count);
			Assert.AreEqual(count, infoObjects.Count);
		}

		/// <summary>
		/// Initializer whose setDefaultProperties leaves the object unchanged; it only keeps the
		/// test instance that made it.
		/// </summary>
		private class AnonymousClassITestObjectInitializer : ITestObjectInitializer
		{
			private SecurityTests enclosingInstance;

			public AnonymousClassITestObjectInitializer(SecurityTests enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}

			private void InitBlock(SecurityTests enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public SecurityTests Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

			public void setDefaultProperties(IInfoObject obj, string progID, int index)
			{
			}
		}
	}
}
