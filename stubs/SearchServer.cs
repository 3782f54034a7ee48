// Stands in for the search server (server kind "Search Engine", service SearchService): ISearch's one
// operation, pleaseDoIt, takes the SDK's XML commands (a search read with the SDK's own
// ExecuteSearchCommand) from a logged-on session and answers <content> or <error errorid>: makeIndex indexes
// the words of the names and descriptions of the repository's CI_INFOOBJECTS; executeSearch answers
// the indexed objects holding all words searched, as the WireOb3 bag SearchResult reads; createDocument
// adds a Report object on an existing universe (any object, by CUID) and indexes it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.OCAsearch;
using BusinessObjects.Enterprise.Search;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.Stubs
{
	public class SearchServant : CmsServant
	{
		/// <summary>The words indexed: word -> ids of the objects holding it.</summary>
		private readonly Dictionary<string, SortedSet<int>> m_index = new Dictionary<string, SortedSet<int>>();

		public SearchServant(Cms cms) : base(cms, ISearchHelper.id()) { }

		/// <summary>Starts the search server; its server objects are named as the CMS is (both its names) and hold the
		/// IOR of the CMS's OSCAFactory, which makes SearchService too: the SDK keeps one list of services a server name.</summary>
		public static SearchServant Start(Cms cms, string ior, params string[] names)
		{
			SearchServant search = new SearchServant(cms);
			search.reindex();
			foreach (string name in names)
				cms.Repository.AddServer("Search Engine", name, ior);
			return search;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			if (op != "pleaseDoIt")
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION(op);
			string request = in_Renamed.read_wstring();
			string answer;
			try
			{
				answer = "<content>" + SecurityElement.Escape(pleaseDoIt(request)) + "</content>";
			}
			catch (oca_abuse e)
			{
				answer = "<error errorid=\"" + e.errCode + "\">" + SecurityElement.Escape(e.details) + "</error>";
			}
			OutputStream out_Renamed = handler.createReply();
			out_Renamed.write_wstring(answer);
			return out_Renamed;
		}

		private string pleaseDoIt(string request)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(request);
			XmlElement cmd = doc.DocumentElement;
			Session session = sessionOf(cmd.GetAttribute("ltoken"));
			switch (cmd.GetAttribute("id"))
			{
				case "0":
					return reindex();
				case "1":
					ExecuteSearchCommand search = new ExecuteSearchCommand();
					search.parseXmlArgs(new XmlTextReader(new StringReader(request)));
					return WireOb.Pack(result(search));
				case "2":
					return create(session, (XmlElement) cmd.SelectSingleNode("param/newDoc"));
			}
			throw Cms.Abuse(SearchServiceException.UNKNOWN_ERROR, "Unknown command " + cmd.GetAttribute("name"));
		}

		/// <summary>Indexes the repository anew; answers how many objects and words it holds.</summary>
		private string reindex()
		{
			lock (m_index)
			{
				m_index.Clear();
				List<InfoObject> objects = m_cms.Repository.Run("SELECT * FROM CI_INFOOBJECTS");
				objects.ForEach(index);
				return objects.Count + " objects, " + m_index.Count + " words";
			}
		}

		/// <summary>The session a command's logon token (the SDK's packed SessionID) names.</summary>
		private Session sessionOf(string ltoken)
		{
			object id = null;
			if (ltoken.StartsWith("3&"))
				WireOb.Unpack(ltoken).TryGetValue("SI_SESSIONID", out id);
			Session s = id == null ? null : m_cms.Resolve("SI_SESSIONID=" + id);
			if (s == null)
				throw Cms.Abuse(SearchServiceException.UNKNOWN_ERROR, "The session is not valid or has expired.");
			return s;
		}

		private static string[] words(object text)
		{
			return Convert.ToString(text).ToLowerInvariant().Split(new char[] { ' ', '\t', ',', '.', ';', ':', '-', '_', '(', ')', '\'', '"' }, StringSplitOptions.RemoveEmptyEntries);
		}

		private void index(InfoObject o)
		{
			foreach (string w in words(o.Get("SI_NAME") + " " + o.Get("SI_DESCRIPTION")))
			{
				if (!m_index.ContainsKey(w))
					m_index[w] = new SortedSet<int>();
				m_index[w].Add(o.ID);
			}
		}

		/// <summary>The hits of a search, a page of them, their kinds and page facts, as SearchResult reads them.</summary>
		private Bag result(ExecuteSearchCommand search)
		{
			SortedSet<int> ids = null;
			List<string> suggestions = new List<string>();
			lock (m_index)
				foreach (string w in words(search.queryString))
				{
					SortedSet<int> holding;
					if (!m_index.TryGetValue(w, out holding))
						holding = new SortedSet<int>();
					if (ids == null)
						ids = new SortedSet<int>(holding);
					else
						ids.IntersectWith(holding);
					foreach (string known in m_index.Keys)
						if (known.StartsWith(w) && known != w)
							suggestions.Add(known);
				}
			if (ids == null)
				throw Cms.Abuse(SearchServiceException.INVALID_SEARCH, "No words to search for: " + search.queryString);
			List<InfoObject> docs = new List<InfoObject>(), universes = new List<InfoObject>();
			Bag categories = new Bag();
			foreach (int id in ids)
			{
				InfoObject o = m_cms.Repository.Find(id);
				string kind = o == null ? null : (string) o.Props["SI_KIND"];
				if (o == null || (search.categories.Length > 0 && Array.IndexOf(search.categories, kind) < 0))
					continue;
				bool qualified = true;
				foreach (SearchOptions.Qualifier q in search.qualifiers)
					qualified &= q.Value == Convert.ToString(o.Get(q.Property));
				if (!qualified)
					continue;
				(kind == "Universe" ? universes : docs).Add(o);
				categories[kind] = (categories.ContainsKey(kind) ? (int) categories[kind] : 0) + 1;
			}
			int size = search.pageSize > 0 ? search.pageSize : Math.Max(docs.Count, 1);
			int first = Math.Min(docs.Count, search.begin + search.page * size);
			Bag page = new Bag();
			page["SI_ESTIMATED_PAGES"] = (docs.Count + size - 1) / size;
			page["SI_HIT_DOCCOUNT"] = docs.Count;
			page["SI_HIT_HITCOUNT"] = docs.Count + universes.Count;
			page["SI_PAGE_FACTOR"] = (double) search.pageFactor;
			Bag bag = new Bag();
			bag["SI_HIT_DOCS"] = Bag.List(docs.GetRange(first, Math.Min(size, docs.Count - first)).ConvertAll(delegate(InfoObject o) { return (object) o.Props; }));
			bag["SI_HIT_QUERIES"] = Bag.List(universes.ConvertAll(delegate(InfoObject o) { return (object) o.Props; }));
			bag["SI_HIT_CATEGORIES"] = categories;
			bag["SI_HIT_SUGGESTIONS"] = Bag.List(suggestions);
			bag["SI_HIT_PAGE_INFO"] = page;
			return bag;
		}

		/// <summary>A new Report object on the universe of the CUID sent, indexed; its CUID.</summary>
		private string create(Session session, XmlElement newDoc)
		{
			string cuid = newDoc.GetAttribute("cuid");
			InfoObject universe = m_cms.Repository.Objects.Find(delegate(InfoObject o) { return cuid.Equals(o.Props["SI_CUID"]); });
			if (universe == null)
				throw Cms.Abuse(SearchServiceException.UNKNOWN_ERROR, "No universe with CUID " + cuid);
			InfoObject doc = m_cms.Repository.Add(0, Repository.INFOOBJECTS, "Report", newDoc.GetAttribute("title"), Convert.ToInt32(universe.Props["SI_PARENTID"]));
			doc.Props["SI_OWNERID"] = session.User.ID;
			doc.Props["SI_UNIVERSE"] = Bag.List(new object[] { universe.ID });
			List<object> objects = new List<object>();
			foreach (XmlElement e in newDoc.SelectNodes("resultObject"))
				objects.Add(e.GetAttribute("value"));
			doc.Props["SI_RESULT_OBJECTS"] = Bag.List(objects);
			Bag filters = new Bag();
			foreach (XmlElement f in newDoc.SelectNodes("filterObject"))
			{
				List<object> values = new List<object>();
				foreach (XmlElement v in f.SelectNodes("filterValue"))
					values.Add(v.GetAttribute("value"));
				filters[f.GetAttribute("value")] = Bag.List(values);
			}
			doc.Props["SI_FILTERS"] = filters;
			lock (m_index)
				index(doc);
			return (string) doc.Props["SI_CUID"];
		}
	}
}
