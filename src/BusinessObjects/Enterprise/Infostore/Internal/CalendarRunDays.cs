using System;

using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// Specifies a collection of ICalendarRunDay objects.
	/// </summary>
	internal class CalendarRunDays : AbstractSDKList, ICalendarRunDays
	{
		/// <summary>
		/// Constructs a new instance initializing with the given Property Bag.
		/// </summary>
		internal CalendarRunDays(PropertyBag bag) : base(bag, PropertyIds.SI_NUM_TEMPLATE_DAYS, 0, false, PropertyIds.SI_TEMPLATE_DAY0, false)
		{
		}

		/// <summary>
		/// Adds a new ICalendarDay to the collection.
		/// </summary>
		/// <param name="startDay">the starting day of month</param>
		/// <param name="startMonth">the starting month of year</param>
		/// <param name="startYear">the starting year</param>
		/// <param name="endDay">the ending day of month</param>
		/// <param name="endMonth">the ending month of year</param>
		/// <param name="endYear">the ending year</param>
		/// <param name="dayOfWeek">the starting day of week</param>
		/// <param name="weekOfMonth">the starting week of month</param>
		/// <returns>the ICalendarDay added</returns>
		public ICalendarDay Add(DayOfMonth startDay, MonthOfYear startMonth, int startYear,
			DayOfMonth endDay, MonthOfYear endMonth, int endYear, DayOfWeek dayOfWeek, WeekOfMonth weekOfMonth)
		{
			// The new day starts on its own private bag, so Initialize must run before the add.
			// addNewObjectToCollection copies whatever is set there into a fresh child bag of this
			// list, then switches the day over to that bag.
			CalendarDay day = new CalendarDay();
			day.Initialize(startDay, startMonth, startYear, endDay, endMonth, endYear, dayOfWeek, weekOfMonth);
			addNewObjectToCollection(day);
			return day;
		}

		/// <summary>
		/// Adds a new ICalendarDay to the collection.
		/// </summary>
		public ICalendarDay Add()
		{
			// Initialize the calendar day to invalid data.
			return Add((DayOfMonth)(-1), (MonthOfYear)(-1), -1, (DayOfMonth)(-1), (MonthOfYear)(-1), -1, (DayOfWeek) (-1), (WeekOfMonth) (-1));
		}

		/// <summary>
		/// Creates a new child element of the given type.
		/// </summary>
		protected override object createCollectionObject(int index)
		{
			// Wraps the child bag already stored at this index. Nothing is copied, so writes
			// through the returned day change the list's bag.
			return new CalendarDay((BusinessObjects.Enterprise.Properties.IProperties)m_bag.get(index)); 
		}

		/// <summary>
		/// Returns false indicating the collection is not read-only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns false to indicate the collection is not fixed size.
		/// </summary>
		public override bool IsFixedSize
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns null for the SyncRoot.
		/// </summary>
		public override object SyncRoot
		{
			get
			{
				// Unlike the base class, which returns the inner list's SyncRoot, this always
				// returns null.
				return null;
			}
		}

		/// <summary>
		/// Returns false indicating the collection is not synchronized.
		/// </summary>
		public override bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
	}
}
