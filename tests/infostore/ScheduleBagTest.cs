// Offline rules of the schedule bag: calendar days as SI_TEMPLATE_DAY1.. bags in the enterprise encoding, server group choice.
using System;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Infostore.Test
{
	[TestFixture]
	public class ScheduleBagTest
	{
		[Test]
		public void CalendarDayIsWrittenInTheEnterpriseEncoding()
		{
			SchedulingInfo info = new SchedulingInfo();
			// The arguments are start day, month and year, then end day, month and year, then the
			// weekday and the week of the month.
			info.CalendarRunDays.Add(DayOfMonth.Day1, MonthOfYear.March, 2027, DayOfMonth.Day7, MonthOfYear.March, 2027, DayOfWeek.Monday, WeekOfMonth.All);

			// Calendar days live in the SI_RUN_ON_TEMPLATE bag and are counted by
			// SI_NUM_TEMPLATE_DAYS.
			PropertyBag template = info.GetPropertyBag(PropertyIds.SI_RUN_ON_TEMPLATE);
			Assert.AreEqual(1, template.GetInt(PropertyIds.SI_NUM_TEMPLATE_DAYS));
			// The first day is stored at SI_TEMPLATE_DAY0 + 1, so numbering starts at 1.
			PropertyBag day = template.GetPropertyBag(PropertyIds.SI_TEMPLATE_DAY0 + 1);
			Assert.AreEqual(1, day.GetInt(PropertyIds.SI_DATES_START_DAY));
			Assert.AreEqual(7, day.GetInt(PropertyIds.SI_DATES_END_DAY));
			// March is stored as 3, so months are 1-based.
			Assert.AreEqual(3, day.GetInt(PropertyIds.SI_DATES_START_MONTH));
			Assert.AreEqual(2027, day.GetInt(PropertyIds.SI_DATES_END_YEAR));
			// Monday is stored as 2, and WeekOfMonth.All is stored as 0.
			Assert.AreEqual(2, day.GetInt(PropertyIds.SI_DAYS_OF_WEEK));
			Assert.AreEqual(0, day.GetInt(PropertyIds.SI_DAYS_NTH_WEEK));
		}

		[Test]
		public void CalendarDayIsReadBackFromTheBag()
		{
			SchedulingInfo info = new SchedulingInfo();
			info.CalendarRunDays.Add();
			// Values set through this object are seen through a second indexer call below, so they
			// are kept in the schedule and not only in this object.
			ICalendarDay day = (ICalendarDay) info.CalendarRunDays[0];
			day.DayOfWeek = DayOfWeek.Saturday;
			day.StartMonth = MonthOfYear.December;

			ICalendarDay read = (ICalendarDay) info.CalendarRunDays[0];
			Assert.AreEqual(DayOfWeek.Saturday, read.DayOfWeek);
			Assert.AreEqual(MonthOfYear.December, read.StartMonth);
			// Fields that were never set default to All.
			Assert.AreEqual(DayOfMonth.All, read.StartDay);
			Assert.AreEqual(WeekOfMonth.All, read.WeekOfMonth);
		}

		[Test]
		public void CalendarDaysAreCopiedOutAndAddedThroughTheList()
		{
			SchedulingInfo info = new SchedulingInfo();
			info.CalendarRunDays.Add(DayOfMonth.Day1, MonthOfYear.March, 2027, DayOfMonth.Day7, MonthOfYear.March, 2027, DayOfWeek.Monday, WeekOfMonth.All);
			object[] days = new object[1];
			// CopyTo fills a plain object array with the days.
			info.CalendarRunDays.CopyTo(days, 0);
			Assert.AreEqual(DayOfWeek.Monday, ((ICalendarDay) days[0]).DayOfWeek);

			SchedulingInfo other = new SchedulingInfo();
			// Adding a copied day returns its index, 0, and writes the day into the other
			// schedule's bag.
			Assert.AreEqual(0, other.CalendarRunDays.Add(days[0]));
			Assert.AreEqual(1, other.GetPropertyBag(PropertyIds.SI_RUN_ON_TEMPLATE).GetInt(PropertyIds.SI_NUM_TEMPLATE_DAYS));
			Assert.AreEqual(MonthOfYear.March, ((ICalendarDay) other.CalendarRunDays[0]).StartMonth);
		}

		[Test]
		public void CalendarDaysAreEnumeratedAsTheIndexerMakesThem()
		{
			SchedulingInfo info = new SchedulingInfo();
			info.CalendarRunDays.Add(DayOfMonth.Day1, MonthOfYear.March, 2027, DayOfMonth.Day7, MonthOfYear.March, 2027, DayOfWeek.Monday, WeekOfMonth.All);
			int mondays = 0;
			// Enumeration yields the same ICalendarDay objects that the indexer gives.
			foreach (ICalendarDay day in info.CalendarRunDays)
				mondays += day.DayOfWeek == DayOfWeek.Monday ? 1 : 0;
			Assert.AreEqual(1, mondays);

			// run now, once: the calendar days go
			info.RightNow = true;
			// Both the list and SI_NUM_TEMPLATE_DAYS read zero, so the list follows the bag.
			Assert.AreEqual(0, info.CalendarRunDays.Count);
			Assert.AreEqual(0, info.GetPropertyBag(PropertyIds.SI_RUN_ON_TEMPLATE).GetInt(PropertyIds.SI_NUM_TEMPLATE_DAYS));
		}

		[Test]
		public void ServerGroupChoiceOutsideTheChoicesIsRefused()
		{
			SchedulingInfo info = new SchedulingInfo();
			info.ServerGroupChoice = GroupChoice.SPECIFIED;
			Assert.AreEqual(GroupChoice.SPECIFIED, info.ServerGroupChoice);
			// An enum value outside the defined choices makes the setter throw ArgumentException.
			Assert.Throws<ArgumentException>(() => info.ServerGroupChoice = (GroupChoice) 5);
		}
	}
}
