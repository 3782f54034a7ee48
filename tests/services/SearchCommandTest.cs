// Search commands as XML (what pleaseDoIt sends) and the parsing of the search server's reply.
using System.IO;
using System.Xml;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Search.Test
{
	[TestFixture]
	public class SearchCommandTest
	{
		/// <summary>
		/// Renders the command through ToString and returns the single param element under the cmd
		/// root; the root's own attributes are reached through its ParentNode.
		/// </summary>
		private static XmlElement Param(Command cmd)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(cmd.ToString());
			return (XmlElement)doc.SelectSingleNode("/cmd/param");
		}

		[Test]
		public void ExecuteSearchCommandWritesAndReadsBackItsXml()
		{
			CommandFactory factory = new ClientCommandFactory("session-7");
			ExecuteSearchCommand cmd = (ExecuteSearchCommand)factory.createCommand(CommandFactory.executeSearch);
			// The query holds &, quotes and angle brackets, so the asserts show they are escaped
			// on writing and restored on reading.
			cmd.queryString = "sales & \"margin\" <2008>";
			cmd.format = "xml";
			cmd.categories = new string[] { "Finance", "HR" };
			cmd.begin = 2;
			cmd.page = 3;
			cmd.pageSize = 10;
			cmd.maxInstances = 7;
			// The options are built with null; only their qualifier list is used, here one entry
			// for SI_KIND.
			SearchOptions options = new SearchOptions(null);
			options.addQualifier("SI_KIND", "Webi");
			cmd.qualifiers = options.qualifiers();

			XmlElement param = Param(cmd);
			XmlElement root = (XmlElement)param.ParentNode;
			// The id attribute tells the command kinds apart: this one is written as "1", while
			// makeIndex below is written as "0".
			Assert.AreEqual("1", root.GetAttribute("id"));
			Assert.AreEqual("BusinessObjects.Enterprise.Search.ExecuteSearchCommand", root.GetAttribute("name"));
			// ltoken carries the string the ClientCommandFactory was built with.
			Assert.AreEqual("session-7", root.GetAttribute("ltoken"));
			Assert.AreEqual("sales & \"margin\" <2008>", param.SelectSingleNode("queryString/@value").Value);
			// page and pageSize are written as attributes of range; begin and maxInstances are
			// checked only after the XML is read back.
			Assert.AreEqual("3", param.SelectSingleNode("range/@page").Value);
			Assert.AreEqual("10", param.SelectSingleNode("range/@pagesize").Value);
			// The size attribute counts the categories and one category child follows per entry in
			// order, so index 1 is "HR".
			Assert.AreEqual("2", param.SelectSingleNode("categories/@size").Value);
			Assert.AreEqual("HR", param.SelectNodes("categories/category")[1].Attributes["value"].Value);
			Assert.AreEqual("Webi", param.SelectSingleNode("qualifiers/qualifier[@property='SI_KIND']/@value").Value);

			// the server's side: the same XML read into a fresh command
			ExecuteSearchCommand read = new ExecuteSearchCommand();
			// The server side gets the same ToString text through a reader, as it would over the
			// wire.
			read.parseXmlArgs(new XmlTextReader(new StringReader(cmd.ToString())));
			Assert.AreEqual(cmd.queryString, read.queryString);
			Assert.AreEqual(new string[] { "Finance", "HR" }, read.categories);
			Assert.AreEqual(2, read.begin);
			Assert.AreEqual(7, read.maxInstances);
			Assert.AreEqual(1, read.qualifiers.Count);
		}

		[Test]
		public void MakeIndexCommandCarriesTheAsynchronousFlag()
		{
			MakeIndexCommand cmd = (MakeIndexCommand)new ClientCommandFactory("t").createCommand(CommandFactory.makeIndex);
			cmd.asynchronous = true;
			XmlElement param = Param(cmd);
			Assert.AreEqual("0", ((XmlElement)param.ParentNode).GetAttribute("id"));
			// The boolean is written in lower case, "true".
			Assert.AreEqual("true", param.SelectSingleNode("asynchronous/@value").Value);
		}

		[Test]
		public void CreateDocumentCommandListsResultObjectsAndFilters()
		{
			CreateDocumentCommand cmd = (CreateDocumentCommand)new ClientCommandFactory("t").createCommand(CommandFactory.createDocument);
			cmd.m_cuid = "AZx1";
			cmd.m_title = "Sales by region";
			cmd.m_autorun = true;
			cmd.m_resultObjects.Add("Region");
			cmd.m_resultObjects.Add("Revenue");
			cmd.m_filterObjects.Add("Year");
			// Each values array belongs to the filter added at the same position; in the XML the
			// values become filterValue children of that filterObject.
			cmd.m_filterValuesObjects.Add(new string[] { "2007", "2008" });

			XmlElement newDoc = (XmlElement)Param(cmd).SelectSingleNode("newDoc");
			Assert.AreEqual("AZx1", newDoc.GetAttribute("cuid"));
			Assert.AreEqual("true", newDoc.GetAttribute("autorun"));
			// autodrill is never set, so its default is written as "false".
			Assert.AreEqual("false", newDoc.GetAttribute("autodrill"));
			Assert.AreEqual(2, newDoc.SelectNodes("resultObject").Count);
			Assert.AreEqual("2008", newDoc.SelectNodes("filterObject[@value='Year']/filterValue")[1].Attributes["value"].Value);
		}

		[Test]
		public void ReplyContentIsReturned()
		{
			// parserResult returns the text of the content element; the XML declaration is
			// optional, as the error test below omits it.
			Assert.AreEqual("storage-42", CommandFactory.parserResult("<?xml version=\"1.0\"?><result><content>storage-42</content></result>"));
		}

		[Test]
		public void ReplyErrorBecomesSearchServiceException()
		{
			SearchServiceException e = Assert.Throws<SearchServiceException>(() =>
				CommandFactory.parserResult("<result><error errorid=\"3\">already indexing</error></result>"));
			// The errorid attribute selects the exception's ID, here 3 for ALREADY_INDEXING, and
			// the element's text becomes its message.
			Assert.AreEqual(SearchServiceException.ALREADY_INDEXING, e.ID);
			Assert.AreEqual("already indexing", e.Message);
		}

		[Test]
		public void ReplyThatIsNoXmlIsAnUnknownError()
		{
			// Text that cannot be parsed as XML is not returned as content; it raises an exception
			// with UNKNOWN_ERROR.
			SearchServiceException e = Assert.Throws<SearchServiceException>(() => CommandFactory.parserResult("not good"));
			Assert.AreEqual(SearchServiceException.UNKNOWN_ERROR, e.ID);
		}
	}
}
