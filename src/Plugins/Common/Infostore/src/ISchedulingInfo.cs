// Scheduling, processing, calendar and destination interfaces (Internal.SchedulingInfo and its parts).
using System;
using System.Globalization;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Declares how an info object is scheduled. ISchedulingInfo gathers the run window, repeat
	/// intervals, retries, server group choice, event dependencies, calendar run days, output and
	/// alert destinations and notifications, plus the read-only outcome and status.
	/// ICalendarRunDays, IDestinations and IEvents are lists with typed Add methods, and a
	/// destination can be set from, or copied to, a destination plugin's property bag. The enums
	/// give the calendar day and week values those parts use.
	/// </summary>
	public interface ISchedulingInfo
	{
		DateTime BeginDate {get;set;}
		DateTime EndDate {get;set;}
		IEvents Dependants {get;}
		IEvents Dependencies {get;}
		ScheduleFlags Flags {get;set;}
		int IntervalMinutes {get;set;}
		int IntervalHours {get;set;}
		int IntervalDays {get;set;}
		int IntervalMonths {get;set;}
		int IntervalNthDay {get;set;}
		int RetriesAllowed {get;set;}
		int RetryInterval {get;set;}
		bool RightNow {get;set;}
		GroupChoice ServerGroupChoice {get;set;}
		int ServerGroup {get;set;}
		ScheduleType Type {get;set;}
		ICalendarRunDays CalendarRunDays {get;}
		IDestination Destination {get;}
		IDestination AlertDestination {get;}
		ScheduleOutcome Outcome {get;}
		ScheduleStatus Status {get;}
		TimeZone TimeZone {get;set;}
		int ScheduleOnBehalfOf {get;set;}
		int CalendarTemplate {get;set;}
		INotifications Notifications {get;}
		IProperties Properties {get;}
		string ErrorMessage {get;}
		string GetErrorMessage(CultureInfo locale);
	}

	public interface IProcessingInfo
	{
		IProperties Properties {get;}
	}

	/// <summary>An info object that can be scheduled.</summary>
	public interface ISchedulable
	{
		ISchedulingInfo SchedulingInfo {get;}
	}

	public interface ICalendarRunDays : System.Collections.IList
	{
		/// <summary>
		/// Takes the start and end dates split into day, month and year, plus a weekday and a week
		/// of the month, and returns the entry it added.
		/// </summary>
		ICalendarDay Add(DayOfMonth startDay, MonthOfYear startMonth, int startYear, DayOfMonth endDay, MonthOfYear endMonth, int endYear, DayOfWeek dayOfWeek, WeekOfMonth weekOfMonth);
		ICalendarDay Add();
	}

	public interface ICalendarDay
	{
		DayOfMonth StartDay {get;set;}
		MonthOfYear StartMonth {get;set;}
		int StartYear {get;set;}
		DayOfMonth EndDay {get;set;}
		MonthOfYear EndMonth {get;set;}
		int EndYear {get;set;}
		DayOfWeek DayOfWeek {get;set;}
		WeekOfMonth WeekOfMonth {get;set;}
	}

	/// <summary>
	/// All sits at -1, outside the day range. Day1 is 1 and each later member counts up by one, so
	/// Day31 is 31 and every value equals its day number.
	/// </summary>
	public enum DayOfMonth : short {
		All=-1, Day1=1, Day2, Day3, Day4, Day5, Day6, Day7, Day8, Day9, Day10, Day11, Day12, Day13, Day14, Day15, Day16,
		Day17, Day18, Day19, Day20, Day21, Day22, Day23, Day24, Day25, Day26, Day27, Day28, Day29, Day30, Day31
	};

	/// <summary>
	/// This enum is declared in this namespace, so it takes precedence over System.DayOfWeek for
	/// ICalendarDay despite the using System directive. Its values 0 to 6 match System.DayOfWeek's,
	/// with All added at -1.
	/// </summary>
	public enum DayOfWeek : short {
		All=-1, Sunday=0, Monday=1, Tuesday=2, Wednesday=3, Thursday=4, Friday=5, Saturday=6
	};

	public enum GroupChoice {
		FIRST_AVAILABLE=0, SPECIFIED=1
	};

	public interface IDestination
	{
		string Name {get;}
		bool SystemDefaultOptionsUsed {get;}
		bool Cleanup {get;set;}
		IProperties Properties {get;}
		void setFromPlugin(IDestinationPlugin plugin);
		void CopyToPlugin(IDestinationPlugin plugin);
		void Clear();
	}

	public interface IDestinations : System.Collections.IList
	{
		IDestination add(string name);
	}

	/// <summary>A destination plugin: its options bag.</summary>
	public interface IDestinationPlugin
	{
		IProperties Properties {get;}
	}

	public interface IEvents : System.Collections.IList
	{
		void Add(int eventID);
	}

	public interface INotifications
	{
		int AuditOption {get;set;}
		IDestinations DestinationsOnSuccess {get;}
		IDestinations DestinationsOnFailure {get;}
	}
}
