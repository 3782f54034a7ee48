// Log on, query and log off through the SDK's public calls, against the stand-in CMS (stubs/)
// that .ci/run starts at the MACHINE of testparams-ce.xml.
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	[TestFixture]
	public class StartTest : CrystalTestCase
	{
		public StartTest()
		{
			m_testCaseName = "StartTest";
		}

		private IEnterpriseSession logon(string user)
		{
			// The user varies while the password comes from PASSWORD, so an unknown user is tried
			// with a valid password.
			return Factory.GetSessionMgr().Logon(user, getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
		}

		[Test]
		public void LogonQueryLogoff()
		{
			IEnterpriseSession session = logon(getParameter("USERNAME"));
			IInfoStore infoStore = (IInfoStore) session.GetService("InfoStore");
			// Expects exactly two users in descending name order: Guest first, then the user with
			// ID 12, whose name therefore sorts below "Guest"; TOP 5 does not trim the result.
			IInfoObjects users = infoStore.Query("SELECT TOP 5 SI_ID, SI_NAME, SI_KIND FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'User' AND (SI_NAME = 'Guest' OR SI_ID = 12) ORDER BY SI_NAME DESC");
			Assert.AreEqual(2, users.Count);
			Assert.AreEqual("Guest", users[0].Title);
			Assert.AreEqual(12, users[1].ID);
			Assert.AreEqual("User", users[1].Kind);
			session.Logoff();
		}

		[Test]
		public void UnknownUserRefused()
		{
			// Only part of the message is checked, so the rest of its wording may change.
			SDKException e = Assert.Catch<SDKException>(delegate { logon("NoSuchUser"); });
			StringAssert.Contains("logon information is correct", e.Message);
		}
	}
}
