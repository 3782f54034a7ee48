// InfoStore jobs through the SDK's public calls against the stand-in CMS (testparams' MACHINE):
// create, change, copy and delete objects with commits; paged queries; scheduling and send-to.
using System;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Properties;
using NUnit.Framework;
using DayOfWeek = BusinessObjects.Enterprise.Infostore.DayOfWeek;

namespace BusinessObjects.Enterprise.Test
{
	[TestFixture]
	public class InfoStoreJobsTest : CrystalTestCase
	{
		/// <summary>
		/// Session and InfoStore are created per test in logon and ended in logoff.
		/// </summary>
		private IEnterpriseSession m_session;
		private IInfoStore m_infoStore;

		public InfoStoreJobsTest()
		{
			m_testCaseName = "InfoStoreJobsTest";
		}

		[SetUp]
		public void logon()
		{
			// User, password, machine and authentication type all come from the test parameters
			// read by the base class.
			m_session = Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
			m_infoStore = (IInfoStore) m_session.GetService("InfoStore");
		}

		[TearDown]
		public void logoff()
		{
			m_session.Logoff();
		}

		/// <summary>
		/// Only adds the folder to the collection; nothing is stored and no ID is known until the
		/// collection is committed.
		/// </summary>
		private IInfoObject newFolder(IInfoObjects objects, string name, int parentID)
		{
			IInfoObject folder = objects.Add("Folder");
			folder.Title = name;
			folder.ParentID = parentID;
			return folder;
		}

		[Test]
		public void CreateChangeCopyDelete()
		{
			// A GUID in the name makes the name query below find exactly one object, even when
			// earlier runs left folders behind.
			string name = "Jobs " + Guid.NewGuid().ToString("N");
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject folder = newFolder(objects, name, 23);
			folder.Description = "made by the test";
			m_infoStore.Commit(objects);
			// Commit writes the new ID back into the same IInfoObject the test still holds.
			Assert.Greater(folder.ID, 0);

			objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject report = objects.Add("Report");
			report.Title = "Sales";
			report.ParentID = folder.ID;
			m_infoStore.Commit(objects);

			IInfoObjects found = m_infoStore.Query("SELECT SI_ID, SI_NAME, SI_DESCRIPTION, SI_KIND, SI_PARENTID FROM CI_INFOOBJECTS WHERE SI_NAME = '" + name + "'");
			Assert.AreEqual(1, found.Count);
			Assert.AreEqual(folder.ID, found[0].ID);
			Assert.AreEqual("made by the test", found[0].Description);
			Assert.AreEqual("Folder", found[0].Kind);
			System.Collections.ArrayList props = new System.Collections.ArrayList();
			foreach (IProperty p in found[0].Properties)
				props.Add(p);
			// IndexOf returns the first match, so this holds only if the last enumerated property
			// does not also occur earlier in the enumeration.
			Assert.AreEqual(props.Count - 1, props.IndexOf(props[props.Count - 1]));

			found[0].Description = "changed";
			// Committing the queried collection writes the changed description back to the stored
			// object.
			m_infoStore.Commit(found);
			Assert.AreEqual("changed", m_infoStore.Query("SELECT SI_DESCRIPTION FROM CI_INFOOBJECTS WHERE SI_ID = " + folder.ID)[0].Description);

			IInfoObjects children = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + folder.ID);
			Assert.AreEqual(1, children.Count);
			Assert.AreEqual("Report", children[0].Kind);
			// Copy adds a new object to children, so the commit below stores it as a second report
			// with its own ID.
			IInfoObject copy = children.Copy(children[0], IInfoObjectsFields.CopyModes.COPY_NEW_OBJECT_NEW_FILES);
			copy.Title = "Sales copy";
			m_infoStore.Commit(children);
			// Ordering by name puts "Sales" before "Sales copy", because the shorter prefix sorts
			// first.
			children = m_infoStore.Query("SELECT SI_ID, SI_NAME FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + folder.ID + " ORDER BY SI_NAME");
			Assert.AreEqual(2, children.Count);
			Assert.AreEqual("Sales", children[0].Title);
			Assert.AreEqual("Sales copy", children[1].Title);
			Assert.AreNotEqual(children[0].ID, children[1].ID);

			children.Delete(children[0]);
			// children[1] is still the copy after the first Delete, so deletes must leave the
			// collection's indexes alone until the single commit stores both.
			children.Delete(children[1]);
			m_infoStore.Commit(children);
			Assert.AreEqual(0, m_infoStore.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + folder.ID).Count);
		}
			[Test]
		public void PagedQueryReturnsEveryObjectOnceInOrder()
		{
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject folder = newFolder(objects, "Paged " + Guid.NewGuid().ToString("N"), 23);
			m_infoStore.Commit(objects);
			objects = m_infoStore.NewInfoObjectCollection();
			// The folders are created from 24 down to 0 so that any order in the result comes from
			// the sort, not from insertion; the "00" padding makes name order match numeric order.
			for (int i = 24; i >= 0; i--)
				newFolder(objects, "Item " + i.ToString("00"), folder.ID);
			m_infoStore.Commit(objects);

			IInfoObjects top = m_infoStore.Query("SELECT TOP 5 SI_ID FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + folder.ID);
			Assert.AreEqual(5, top.Count);
			// TOP 5 limits the objects returned, while ResultSize still reports all 25 matches.
			Assert.AreEqual(25, top.ResultSize);

			IPagingQuery query = m_infoStore.PagingQuery;
			query.ItemsPerPage = 4;
			query.PagesPerRange = 2;
			SearchPattern pattern = new SearchPattern();
			pattern.ParentID = folder.ID;
			query.setParameters("CI_INFOOBJECTS", IPagingQueryBaseFields.PropertySet.DefaultProps, pattern, new SortType(SortType.NAME_ASC));
			System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
			int pages = 0;
			while (true)
			{
				IInfoObjects page = query.getPage();
				pages++;
				Assert.LessOrEqual(page.Count, 4);
				foreach (IInfoObject o in page)
					names.Add(o.Title);
				if (!query.HasNextPage)
					break;
				query.moveToNextPage();
			}
			// 25 items at 4 per page give six full pages and a last page of one item, which makes
			// 7 pages before HasNextPage turns false.
			Assert.AreEqual(7, pages);
			Assert.AreEqual(25, names.Count);
			// Every name appears once, in ascending order across page and range boundaries.
			for (int i = 0; i < 25; i++)
				Assert.AreEqual("Item " + i.ToString("00"), names[i]);
		}
			[Test]
		public void OneCommitAddsChangesAndDeletes()
		{
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject parent = newFolder(objects, "Mixed " + Guid.NewGuid().ToString("N"), 23);
			m_infoStore.Commit(objects);
			objects = m_infoStore.NewInfoObjectCollection();
			newFolder(objects, "Kept", parent.ID);
			newFolder(objects, "Dropped", parent.ID);
			m_infoStore.Commit(objects);

			IInfoObjects children = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + parent.ID + " ORDER BY SI_NAME");
			// Sorted by name, children[0] is "Dropped" and children[1] is "Kept". The rename, the
			// delete and the added folder all go into one commit.
			children[1].Title = "Renamed";
			children.Delete(children[0]);
			IInfoObject added = newFolder(children, "Added", parent.ID);
			m_infoStore.Commit(children);

			children = m_infoStore.Query("SELECT SI_ID, SI_NAME FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + parent.ID + " ORDER BY SI_NAME");
			Assert.AreEqual(2, children.Count);
			Assert.AreEqual("Added", children[0].Title);
			Assert.AreEqual(added.ID, children[0].ID);
			Assert.AreEqual("Renamed", children[1].Title);
		}

		[Test]
		public void WhereBindsAndBeforeOr()
		{
			string tag = Guid.NewGuid().ToString("N");
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject parent = newFolder(objects, "Where " + tag, 23);
			m_infoStore.Commit(objects);
			objects = m_infoStore.NewInfoObjectCollection();
			foreach (string name in new string[] { "A", "B", "C" })
				newFolder(objects, name, parent.ID).Description = name == "B" ? "other " + tag : tag;
			m_infoStore.Commit(objects);

			string inParent = "SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + parent.ID;
			// The parenthesised OR matches A by description and B by name, AND NOT removes C, and
			// the parent test limits the search to this run's folders.
			IInfoObjects found = m_infoStore.Query(inParent + " AND (SI_NAME = 'B' OR SI_DESCRIPTION = '" + tag + "') AND NOT SI_NAME = 'C' ORDER BY SI_NAME");
			Assert.AreEqual(new string[] { "A", "B" }, new string[] { found[0].Title, found[1].Title });
			Assert.AreEqual(2, found.Count);
			// Without parentheses, AND binds before OR: B matches through its unique description,
			// and C through name AND parent. Descending order then gives C before B.
			found = m_infoStore.Query("SELECT SI_NAME FROM CI_INFOOBJECTS WHERE SI_DESCRIPTION = 'other " + tag + "' OR SI_NAME = 'C' AND SI_PARENTID = " + parent.ID + " ORDER BY SI_NAME DESC");
			Assert.AreEqual(2, found.Count);
			Assert.AreEqual("C", found[0].Title);
			Assert.AreEqual("B", found[1].Title);
		}

		[Test]
		public void SendToRefusesObjectsThatAreNotSendable()
		{
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			newFolder(objects, "Unsent " + Guid.NewGuid().ToString("N"), 23);
			// SendTo rejects a folder both before it is committed and after it is read back from
			// the store.
			Assert.Throws<BusinessObjects.Enterprise.Exception.SDKException.InvalidOperationException>(delegate { m_infoStore.SendTo(objects); });
			m_infoStore.Commit(objects);
			IInfoObjects folder = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + objects[0].ID);
			Assert.Throws<BusinessObjects.Enterprise.Exception.SDKException.InvalidOperationException>(delegate { m_infoStore.SendTo(folder); });
		}

		// a destination plugin as a caller fills it: its kind and options
		private class DestinationPlugin : IDestinationPlugin
		{
			/// <summary>
			/// The collection comes from the store and holds only SI_PROGID, which the scheduling
			/// destination is filled from.
			/// </summary>
			private IProperties m_properties;
			public DestinationPlugin(IInfoStore store, string progID)
			{
				m_properties = store.NewPropertyCollection();
				m_properties.Add("SI_PROGID", progID, 0);
			}
			public IProperties Properties { get { return m_properties; } }
		}

		private IInfoObjects instancesOf(IInfoObject report)
		{
			// Instances are the report's children with SI_INSTANCE = 1, ordered by ID so that they
			// appear in the order they were created.
			return m_infoStore.Query("SELECT SI_ID, SI_NAME, SI_SCHEDULE_STATUS, SI_SCHEDULEINFO FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + report.ID + " AND SI_INSTANCE = 1 ORDER BY SI_ID");
		}

		[Test]
		public void ScheduleAndSendToStoreInstances()
		{
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			IInfoObject report = objects.Add("Report");
			report.Title = "Scheduled " + Guid.NewGuid().ToString("N");
			report.ParentID = 23;
			IInfoObject trigger = objects.Add("Event");
			trigger.Title = "File arrived";
			// The event is committed together with the report; its ID becomes a scheduling
			// dependency further on.
			trigger.ParentID = 21;
			m_infoStore.Commit(objects);

			IInfoObjects found = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + report.ID);
			// A new report's schedule defaults to RightNow, and scheduling it as it stands creates
			// one instance.
			Assert.IsTrue(found[0].SchedulingInfo.RightNow);
			m_infoStore.Schedule(found);
			Assert.AreEqual(1, instancesOf(report).Count);

			// The report is read again so that the calendar schedule is set on a fresh copy.
			found = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + report.ID);
			ISchedulingInfo schedule = found[0].SchedulingInfo;
			schedule.RightNow = false;
			schedule.Type = ScheduleType.Calendar;
			schedule.TimeZone = BusinessObjects.CELIB.Conversion.TimeZoneConversion.convertToTimeZone(32);
			// Adds one run-day entry covering days 1 to 7 of the given month, on Mondays, in every
			// week of the month.
			schedule.CalendarRunDays.Add(DayOfMonth.Day1, MonthOfYear.January, 2027, DayOfMonth.Day7, MonthOfYear.January, 2027, DayOfWeek.Monday, WeekOfMonth.All);
			schedule.Destination.setFromPlugin(new DestinationPlugin(m_infoStore, "WeltaRen.Managed"));
			schedule.Notifications.DestinationsOnSuccess.add("WeltaRen.Smtp");
			schedule.Dependencies.Add(trigger.ID);
			m_infoStore.Schedule(found);

			IInfoObjects instances = instancesOf(report);
			Assert.AreEqual(2, instances.Count);
			Assert.IsTrue(instances[0].Instance);
			// The scheduled report stays a non-instance; only the objects created from it are
			// instances.
			Assert.IsFalse(found[0].Instance);
			Assert.IsTrue(instances[0].SchedulingInfo.RightNow);
			// instances[1] is the one made by the calendar schedule. It keeps every setting made
			// above and is stored as pending instead of running now.
			ISchedulingInfo stored = instances[1].SchedulingInfo;
			Assert.IsFalse(stored.RightNow);
			Assert.AreEqual(ScheduleType.Calendar, stored.Type);
			Assert.AreEqual(TimeSpan.FromHours(9), stored.TimeZone.GetUtcOffset(DateTime.UtcNow));
			Assert.AreEqual(ScheduleStatus.PENDING, stored.Status);
			Assert.AreEqual(DayOfWeek.Monday, ((ICalendarDay) stored.CalendarRunDays[0]).DayOfWeek);
			Assert.AreEqual("WeltaRen.Managed", stored.Destination.Name);
			Assert.AreEqual("WeltaRen.Smtp", ((IDestination) stored.Notifications.DestinationsOnSuccess[0]).Name);
			Assert.AreEqual(trigger.ID, stored.Dependencies[0]);

			found = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + report.ID);
			found[0].SchedulingInfo.Destination.setFromPlugin(new DestinationPlugin(m_infoStore, "WeltaRen.Managed"));
			// SendTo on a freshly read report, with only a destination set, makes a third instance
			// that runs right now.
			m_infoStore.SendTo(found);
			instances = instancesOf(report);
			Assert.AreEqual(3, instances.Count);
			Assert.IsTrue(instances[2].SchedulingInfo.RightNow);
			Assert.AreEqual("WeltaRen.Managed", instances[2].SchedulingInfo.Destination.Name);
		}
	}
}
