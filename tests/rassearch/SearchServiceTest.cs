// The search service through SearchService, against the stand-in search server (stubs/) that the
// stand-in CMS at the MACHINE of testparams-ce.xml registers.
using System;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Search;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// Each test logs on in SetUp, gets the search service for that session, and logs off in
	/// TearDown.
	/// </summary>
	[TestFixture]
	public class SearchServiceTest : CrystalTestCase
	{
		private IEnterpriseSession m_session;
		private ISearchService m_search;

		public SearchServiceTest()
		{
			m_testCaseName = "SearchServiceTest";
		}

		[SetUp]
		public void logon()
		{
			m_session = Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
			m_search = SearchService.GetService(m_session);
		}

		[TearDown]
		public void logoff()
		{
			m_session.Logoff();
		}

		[Test]
		public void CreateDocumentThenFindIt()
		{
			IInfoStore infoStore = (IInfoStore) m_session.GetService("InfoStore");
			CreateDocumentRequest request = m_search.NewCreateDocumentRequest();
			// The universe CUID is read from the InfoStore object with SI_ID 23.
			request.UniverseCUID = (string) infoStore.Query("SELECT SI_CUID FROM CI_INFOOBJECTS WHERE SI_ID = 23")[0].Properties.GetProperty("SI_CUID").Value;
			// The "N" format gives a GUID of 32 hex digits without dashes. This makes a word that
			// only this test's document holds, so hit counts can be exact.
			string word = "w" + System.Guid.NewGuid().ToString("N");
			request.Title = "Margin Analysis " + word;
			request.addResultObjectName("Revenue");
			request.addFilter("Year", new string[] { "2026" });
			// perform returns the new document's CUID, and its title is then checked by querying
			// the InfoStore.
			string cuid = request.perform();
			Assert.AreEqual(request.Title, infoStore.Query("SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_CUID = '" + cuid + "'")[0].Title);

			// The upper-cased word plus "margin" still finds the document once. A "Folder" type
			// filter excludes it, and the string overload returns text holding the CUID.
			SearchResult found = m_search.search(word.ToUpper() + " margin", new string[0]);
			Assert.AreEqual(1, found.HitObjects.ResultSize);
			Assert.AreEqual(request.Title, found.HitObjects[0].Title);
			Assert.AreEqual(0, m_search.search(word, new string[] { "Folder" }).HitObjects.ResultSize);
			StringAssert.Contains(cuid, m_search.search(word, ""));
			StringAssert.EndsWith(" words", m_search.index());
			Assert.AreEqual(1, m_search.search(word, new string[0]).TotalDocCount);
			// Adding a term absent from the title drops TotalDocCount to 0.
			Assert.AreEqual(0, m_search.search(word + " report", new string[0]).TotalDocCount);
		}

		[Test]
		public void FoundWhenLoggedOnAsLocalhost()
		{
			// in a domain of its own, as a caller's program: an SDK whose service lists no other test has cached
			string cluster = getParameter("CLUSTER");
			// Runs the check in a new AppDomain with the same setup. The logon values go in
			// through SetData because DoCallBack takes a static method with no arguments.
			AppDomain caller = AppDomain.CreateDomain("caller", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				// The host becomes "localhost" followed by CLUSTER's text from its last ':'
				// onward, so the port part is kept.
				caller.SetData("logon", new string[] { getParameter("USERNAME"), getParameter("PASSWORD"), "localhost" + cluster.Substring(cluster.LastIndexOf(':')), getParameter("AUTHTYPE") });
				caller.DoCallBack(createThenFind);
			}
			finally
			{
				// The domain is unloaded even when an assertion inside it fails.
				AppDomain.Unload(caller);
			}
		}

		/// <summary>
		/// Runs inside the caller domain. It logs on, creates and commits a folder with a unique
		/// title, indexes, searches, then deletes the folder and logs off.
		/// </summary>
		private static void createThenFind()
		{
			string[] logon = (string[]) AppDomain.CurrentDomain.GetData("logon");
			IEnterpriseSession session = Factory.GetSessionMgr().Logon(logon[0], logon[1], logon[2], logon[3]);
			IInfoStore infoStore = (IInfoStore) session.GetService("InfoStore");
			IInfoObjects objects = infoStore.NewInfoObjectCollection();
			string word = "w" + Guid.NewGuid().ToString("N");
			objects.Add("Folder").Title = "Folder " + word;
			infoStore.Commit(objects);
			ISearchService search = SearchService.GetService(session);
			// Indexing happens before the search so that the folder just committed can be found.
			search.index();
			Assert.AreEqual(objects[0].Title, search.search(word, new string[0]).HitObjects[0].Title);
			objects.Delete(objects[0]);
			infoStore.Commit(objects);
			session.Logoff();
		}

		[Test]
		public void ServerErrorsRaised()
		{
			CreateDocumentRequest request = m_search.NewCreateDocumentRequest();
			request.UniverseCUID = "NoSuchCuid";
			// An unknown universe CUID fails, and its name appears in the message. A blank query
			// fails with the INVALID_SEARCH id.
			StringAssert.Contains("NoSuchCuid", Assert.Throws<SearchServiceException>(delegate { request.perform(); }).Message);
			Assert.AreEqual(SearchServiceException.INVALID_SEARCH, Assert.Throws<SearchServiceException>(delegate { m_search.search(" ", ""); }).ID);
		}
	}
}
