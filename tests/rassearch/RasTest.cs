// The report application server through RASConnectionFactory, against the stand-in RAS (stubs/) that the
// stand-in CMS at the MACHINE of testparams-ce.xml registers.
using System.Globalization;
using System.IO;
using System.Text;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Framework.Internal;
using BusinessObjects.Enterprise.Ras21;
using BusinessObjects.Enterprise.Ras21.Messages;
using BusinessObjects.Enterprise.Security.Internal;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// Each test logs on in SetUp and off in TearDown. All connections come from one factory built
	/// with the invariant culture.
	/// </summary>
	[TestFixture]
	public class RasTest : CrystalTestCase
	{
		private const string KIND = "WeltaRen.Report";
		private IEnterpriseSession m_session;
		private ISecuritySession m_security;
		private RASConnectionFactory m_factory = RASConnectionFactory.getFactory(CultureInfo.InvariantCulture);

		public RasTest()
		{
			m_testCaseName = "RasTest";
		}

		[SetUp]
		public void logon()
		{
			m_session = Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
			// Connection factory calls take the ISecuritySession, which is reached through the
			// IEnterpriseSessionSecurity cast.
			m_security = ((IEnterpriseSessionSecurity) m_session).SecuritySession;
		}

		[TearDown]
		public void logoff()
		{
			m_session.Logoff();
		}

		/// <summary>
		/// Wraps the request text in a FullRequest whose RAS request carries the cookie "c". Data
		/// becomes UTF-8 bytes, and null stays null. processRequest fills the FullResult that is
		/// returned.
		/// </summary>
		private static FullResult post(IRASConnection connection, string request, string data)
		{
			FullRequest full = new FullRequest();
			Request ras = new Request();
			ras.setCookie("c");
			full.setRASRequest(ras);
			full.setProcessingRequest(request);
			full.setData(data == null ? null : Encoding.UTF8.GetBytes(data));
			FullResult result = new FullResult();
			connection.processRequest(full, result);
			return result;
		}

		[Test]
		public void OpenProcessSaveAs()
		{
			IRASConnection doc = m_factory.getRASConnectionNewDocument(KIND, CultureInfo.InvariantCulture, m_security);
			Assert.AreEqual("8", post(doc, "write", "Q1 sales").getProcessingResult());
			// The name after "saveas:" becomes the document's title, as the following read shows.
			// The processing result is used below as the CUID to reopen it.
			FullResult saved = post(doc, "saveas:Quarterly Sales", null);
			Assert.IsTrue(saved.getRASResult().getIsSaveAsRequest());
			Assert.AreEqual("c.2", saved.getRASResult().getCookie());
			// The document id is reached through the concrete RASConnection type and later parsed
			// as an int for opening by object id.
			string id = ((RASConnection) doc).getGetConnection().getDocumentId().getId();
			Assert.AreEqual("Quarterly Sales", post(doc, "read", null).getProcessingResult());
			doc.free();

			// The saved document is reopened two ways, by object id and by CUID. Each must read
			// back the same title and the bytes written before saving.
			foreach (IRASConnection opened in new IRASConnection[] {
				m_factory.getRASConnectionObjectId(KIND, CultureInfo.InvariantCulture, m_security, int.Parse(id)),
				m_factory.getRASConnectionCUID(KIND, CultureInfo.InvariantCulture, m_security, saved.getProcessingResult()) })
			{
				FullResult read = post(opened, "read", null);
				Assert.AreEqual("Quarterly Sales", read.getProcessingResult());
				Assert.AreEqual("Q1 sales", Encoding.UTF8.GetString(read.getData()));
				opened.free();
			}
			// A client file is sent as a stream, and reading it returns those bytes.
			IRASConnection client = m_factory.getRASConnectionClientFile(KIND, CultureInfo.InvariantCulture, m_security, "local.rpt", new MemoryStream(Encoding.UTF8.GetBytes("mine")));
			Assert.AreEqual("mine", Encoding.UTF8.GetString(post(client, "read", null).getData()));
			client.free();
			// For a server file, read returns the path it was opened with. "print" is refused with
			// RASConnectionException.
			IRASConnection server = m_factory.getRASConnectionServerFile(KIND, CultureInfo.InvariantCulture, m_security, "frs://Input/a.rpt");
			Assert.AreEqual("frs://Input/a.rpt", post(server, "read", null).getProcessingResult());
			Assert.Throws<RASConnectionException>(delegate { post(server, "print", null); });
			server.free();
		}

		[Test]
		public void HandOverAndFree()
		{
			IRASConnection first = m_factory.getRASConnectionNewDocument(KIND, CultureInfo.InvariantCulture, m_security);
			post(first, "write", "draft");
			// The connection is turned into a string and back, so second reaches the same document
			// and sees "draft".
			string handed = m_factory.serializeRASConnection(first);
			IRASConnection second = m_factory.deserializeRASConnection(CultureInfo.InvariantCulture, handed, null);
			Assert.AreEqual("draft", Encoding.UTF8.GetString(post(second, "read", null).getData()));
			second.free();
			// the freed connection is gone: the first one reconnects to a new empty document
			Assert.AreEqual(0, post(first, "read", null).getData().Length);
			first.free();
		}
	}
}
