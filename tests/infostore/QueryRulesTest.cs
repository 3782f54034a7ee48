// Offline rules of the InfoStore queries: the SQL of QuerySettings, PagingQuery's page filters, SortType and SortByInfo.
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Properties;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Infostore.Test
{
	[TestFixture]
	public class QueryRulesTest
	{
		// an InfoStore that keeps the SQL it is asked
		private class RecordingStore : IInfoStore
		{
			/// <summary>
			/// Holds the last SQL passed to Query; the other members return null or zero because
			/// only Query is used.
			/// </summary>
			public string m_query;
			public IPluginMgr PluginMgr { get { return null; } }
			public int SessionFolderID { get { return 0; } }
			public IPagingQuery PagingQuery { get { return null; } }
			public IInfoObjects Query(string query) { m_query = query; return null; }
			public IInfoObjects NewInfoObjectCollection() { return null; }
			public IProperties NewPropertyCollection() { return null; }
			public void Commit(IInfoObjects objects) {}
			public void Schedule(IInfoObjects objects) {}
			public void SendTo(IInfoObjects objects) {}
		}

		private const string DEFAULT = "SI_ID, SI_NAME, SI_PARENTID, SI_KIND, SI_INSTANCE";
		/// <summary>
		/// STANDARD joins on a comma with no space, and the expected SQL must match it character
		/// for character.
		/// </summary>
		private const string STANDARD = DEFAULT + ",SI_CUID, SI_PARENT_CUID, SI_OWNER, SI_DESCRIPTION";

		[TestCase(IPagingQueryBaseFields.PropertySet.DefaultProps, DEFAULT)]
		[TestCase(IPagingQueryBaseFields.PropertySet.StandardProps, STANDARD)]
		[TestCase(IPagingQueryBaseFields.PropertySet.ScheduleProps, STANDARD + ",SI_SCHEDULEINFO")]
		[TestCase(IPagingQueryBaseFields.PropertySet.AllProps, "*")]
		[TestCase(3, DEFAULT)]
		public void QuerySelectsTheFieldsOfAPropertySet(int propertySet, string fields)
		{
			RecordingStore store = new RecordingStore();
			new QuerySettings(store, "CI_INFOOBJECTS", QuerySettings.ToFields(propertySet)).executeQuery();
			Assert.AreEqual("SELECT " + fields + " FROM CI_INFOOBJECTS", store.m_query);
		}

		[Test]
		public void QueryAddsTopWhereAndOrderBy()
		{
			RecordingStore store = new RecordingStore();
			SearchPattern pattern = new SearchPattern();
			pattern.ParentID = 23;
			new QuerySettings(store, "CI_INFOOBJECTS", "SI_ID", pattern.generateWhereClause(), new SortType(SortType.NAME_ASC).OrderClause, 10).executeQuery();
			// The expected text keeps two spaces before TOP, so QuerySettings' exact spacing is
			// pinned here.
			Assert.AreEqual("SELECT  TOP 10 SI_ID FROM CI_INFOOBJECTS WHERE SI_PARENTID = 23 ORDER BY SI_NAME", store.m_query);
		}

		private PagingQuery newPagingQuery(SearchPattern pattern, SortType sort)
		{
			// initialize must come before setParameters, which checks the property set and stores
			// pattern and sort.
			PagingQuery query = new PagingQuery();
			query.initialize(new RecordingStore());
			query.setParameters("CI_INFOOBJECTS", IPagingQueryBaseFields.PropertySet.DefaultProps, pattern, sort);
			return query;
		}

		[Test]
		public void PageFilterStartsAfterTheFirstItemOfThePage()
		{
			SearchPattern pattern = new SearchPattern();
			pattern.ParentID = 5;
			PagingQuery query = newPagingQuery(pattern, new SortType(SortType.NAME_ASC));
			// The list holds the page's first sort value and then its ID. With true the boundary
			// item itself is included (SI_ID>=42), the filter is ANDed after the pattern's where
			// clause, and O'Brien's quote is doubled inside the literal.
			string filter = query.getImposePagingFilter(new System.Collections.ArrayList(new string[] {"O'Brien", "42"}), true);
			Assert.AreEqual("SI_PARENTID = 5 AND(SI_NAME>'O''Brien' OR (SI_NAME='O''Brien' AND SI_ID>=42))", filter);
		}

		[Test]
		public void PageFilterOfADescendingSortComparesDownwards()
		{
			PagingQuery query = newPagingQuery(null, new SortType(SortType.UPDATE_TS_DESC));
			string filter = query.getImposePagingFilter(new System.Collections.ArrayList(new string[] {"2026-12-10 18:00:00", "42"}), false);
			// A descending sort compares the sort value with "<" but keeps SI_ID>, since the ID is
			// always the ascending tiebreaker. With false the boundary is excluded, and with no
			// pattern there is no leading AND.
			Assert.AreEqual("(SI_UPDATE_TS<'2026-12-10 18:00:00' OR (SI_UPDATE_TS='2026-12-10 18:00:00' AND SI_ID>42))", filter);
		}

		[Test]
		public void PagingOrdersByTheSortDimensionsThenTheID()
		{
			SortType sort = new SortType(SortType.NAME_ASC);
			sort.addSortDimension(SortType.UPDATE_TS_DESC);
			// Sort dimensions are joined by commas with no spaces and SI_ID is appended last. A
			// null sort orders by SI_ID alone.
			Assert.AreEqual("SI_NAME,SI_UPDATE_TS DESC,SI_ID", newPagingQuery(null, sort).OrderByClause);
			Assert.AreEqual("SI_ID", newPagingQuery(null, null).OrderByClause);
		}

		[Test]
		public void PagingRefusesAnUnknownPropertySet()
		{
			PagingQuery query = new PagingQuery();
			query.initialize(new RecordingStore());
			Assert.Throws<BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException>(() => query.setParameters("CI_INFOOBJECTS", 3, null, null));
		}

		[Test]
		public void SortByInfoQuotesNamesAndDates()
		{
			// The name is matched without regard to case. SI_UPDATE_TS counts as both a date and a
			// quoted string, and a descending sort gives "<" with ">" as its opposite.
			SortByInfo date = new SortByInfo("si_update_ts", false);
			Assert.IsTrue(date.Date && date.String);
			Assert.AreEqual("<", date.compOp());
			Assert.AreEqual(">", date.oppositeCompOp());
			Assert.IsTrue(new SortByInfo("SI_OWNER", true).String);
			// SI_OWNER is compared as a quoted string, SI_ID as a bare number.
			Assert.IsFalse(new SortByInfo("SI_ID", true).String);
		}
	}
}
