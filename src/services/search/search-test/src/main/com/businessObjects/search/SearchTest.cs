/*
 * NUnit tests that log on as administrator against the machine named by the MACHINE test
 * parameter. testSession queries the InfoStore for objects whose name contains Guest and prints
 * the count. testNewSearch and testSearch get the search service from the session and run a query.
 * Beyond the non-null session manager and session asserts, they check only that the calls
 * complete.
 */
using System;
using System.Text;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Search.Test
{
	[TestFixture]
	public class SearchTest : BusinessObjects.Enterprise.Test.CrystalTestCase
	{
		[Test]
		public virtual void  testSession()
		{
			ISessionMgr mgr = BusinessObjects.Enterprise.Framework.Factory.GetSessionMgr();
			Assert.IsTrue(mgr != null);
			
			IEnterpriseSession session = mgr.Logon("administrator", "", getParameter("MACHINE"), "secEnterprise");
			Assert.IsNotNull(session);

			IInfoStore store = (IInfoStore)session.GetService("InfoStore");
			
			// Builds a LIKE pattern with wildcards on both sides, so any name containing Guest
			// matches.
			StringBuilder query = new StringBuilder("SELECT * FROM CI_INFOOBJECTS WHERE SI_NAME LIKE ");
			query.Append("'%");
			query.Append("Guest");
			query.Append("%'");
		
			IInfoObjects objs = store.Query(query.ToString());
			Console.Out.WriteLine(((System.Collections.ICollection)objs).Count + " objects retrieved.");
		}
		
		[Test]
		public virtual void  testNewSearch()
		{
			ISessionMgr mgr = BusinessObjects.Enterprise.Framework.Factory.GetSessionMgr();
			Assert.IsTrue(mgr != null);
			
			IEnterpriseSession session = mgr.Logon("administrator", "", getParameter("MACHINE"), "secEnterprise");
			Assert.IsNotNull(session);

			ISearchService service = SearchService.GetService(session);

			SearchResult sr = service.search("report", new string[]{});

			if (sr.HitObjects.ResultSize > 0)
			{
				IInfoObject obj = sr.HitObjects[0];
			}


			// Walks every hit by index up to ResultSize and reads each title.
			for (int i = 0; i < sr.HitObjects.ResultSize; i++)
			{
				IInfoObject obj = sr.HitObjects[i];

				String title = obj.Title;
			}
			
		}

		[Test]
		public virtual void  testSearch()
		{
			ISessionMgr mgr = BusinessObjects.Enterprise.Framework.Factory.GetSessionMgr();
			Assert.IsTrue(mgr != null);
			
			IEnterpriseSession session = mgr.Logon("administrator", "", getParameter("MACHINE"), "secEnterprise");
			Assert.IsNotNull(session);
			

			ISearchService service = SearchService.GetService(session);
			SearchResult result1 = service.search("Average", new String[]{});
			Console.Out.WriteLine(result1.HitObjects.ResultSize);
		}
	}
}
