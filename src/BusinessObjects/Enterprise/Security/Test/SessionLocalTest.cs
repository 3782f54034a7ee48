/*
 * Tests that a SessionLocal keeps a separate value for each security session. The fixture logs on
 * two sessions once and logs both off at its end. Logoff errors are ignored so the base teardown
 * still runs. s_seLocal takes its defaults from a shared counter. s_seLocal2 has no default, and
 * the test expects it to return null for both sessions.
 */
using System;
using NUnit.Framework;
using Log4Net = log4net;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Internal.Caches;
using BusinessObjects.Enterprise.Test;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Security;

namespace BusinessObjects.Enterprise.Security.Test
{
	[TestFixture]
	public class SessionLocalTest : SDKTestBase
	{
		/// <summary>
		/// Shared by every AnonymousClassSessionLocal. Each initialValue call returns the current
		/// count and advances it under a type lock, so no two defaults are equal.
		/// </summary>
		private static int s_counter;
		private static SessionLocal s_seLocal = new AnonymousClassSessionLocal();
		private static SessionLocal s_seLocal2 = new SessionLocal();

		private ISecuritySession m_session1;
		private ISecuritySession m_session2;

		public SessionLocalTest()
		{
		}

		[TestFixtureSetUp]
		public override void fixtureSetUp()
		{
			testSetUp();
			ISecurityMgr security = SecurityFactory.Factory.makeSecurityMgr();
			m_session1 = security.userLogon(m_username, m_passwd, m_aps, "", "", m_auth);
			m_session2 = security.userLogon(m_username, m_passwd, m_aps, "", "", m_auth);
		}
		
		[TestFixtureTearDown]
		public override void fixtureTearDown()
		{
			try
			{
				m_session1.Logoff();
			}
			catch(System.Exception) { }

			try
			{
				m_session2.Logoff();
			}
			catch(System.Exception) { }

			base.fixtureTearDown();
		}

		[Test]
		public void testSessionLocal()
		{
			Object init1 = s_seLocal.get(m_session1);
			Object init2 = s_seLocal.get(m_session2);

			Object init3 = s_seLocal2.get(m_session1);
			Assert.IsTrue(init3 == null);

			init3 = s_seLocal2.get(m_session2);
			Assert.IsTrue(init3 == null);

			String token1 = "A String";
			s_seLocal.set(m_session1, token1);
			Object result1 = s_seLocal.get(m_session1);
			// == on object compares references, so this checks that get returns the very instance
			// set. The next check confirms that session 2 keeps its own default.
			Assert.IsTrue(token1 == result1);

			Object result2 = s_seLocal.get(m_session2);
			Assert.IsTrue(result2 == init2);

			// local object with no default
			Object result3 = s_seLocal2.get(m_session1);
			Assert.IsTrue(result3 == null);

			result3 = s_seLocal2.get(m_session2);
			Assert.IsTrue(result3 == null);
		}

		internal class AnonymousClassSessionLocal : SessionLocal
		{
			protected override Object initialValue()
			{
				lock(typeof(SessionLocalTest))
				{
					return s_counter++;
				}
			}
		}
	}
}
