using System;
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>Allows you to gain some of the advantages
	/// of batching for SecurityCache without the
	/// requirement that the client use a single InfoStore
	/// object.
	/// 
	/// If the Kind property of an item is not
	/// specified, the item is assumed to have the same kind as this object.
	/// </summary>
	internal class BatchSecurityItems : IBatchSecurityItems, System.Collections.IList
	{

		/// <summary>Gets the IBatchSecurityItem object at the specified index.</summary>
		[System.Runtime.CompilerServices.IndexerName("ItemsByIndex")]
		public virtual object this[int index]
		{
			get
			{
				// An out-of-range index throws ArgumentOutOfRangeException from the inner
				// ArrayList.
				return m_items[index];
			}
			set
			{
			}
		}

		/// <summary>Gets the total number of IBatchSecurityItem objects in this collection.</summary>
		public virtual int Count
		{
			get
			{
				return m_items.Count;
			}
		}

		/// <summary>Removes the IBatchSecurityItem object at the specified index.</summary>	
		public virtual object remove(int index)
		{
			// Read before removing so the removed item can be returned.
			object vBSecurityItem = m_items[index];
			m_items.RemoveAt(index);
			return vBSecurityItem;
		}

		private System.Collections.IList m_items;
		private static readonly string This_TYPE = "";
		private BusinessObjects.Enterprise.Security.Internal.ISecuritySession m_session;
		private BusinessObjects.Enterprise.Plugin.IPluginMgr m_pluginMgr;

		internal BatchSecurityItems(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session)
		{
			this.m_session = session;
			// One plugin manager per instance, reused to resolve kinds in add and in fetch.
			this.m_pluginMgr = (BusinessObjects.Enterprise.Plugin.IPluginMgr)BusinessObjects.Enterprise.Plugin.Internal.PluginMgrFactory.Factory.MakeOcca("", m_session);
			this.m_items = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Adds an IBatchSecurityItem to this object.
		///    The Kind of this item will be the same as the Kind of this object.
		/// </summary>
		/// <param name="objID">The ID of the object in CMS which holds the security to be cached.</param>
		/// <param name="rightID">
		/// The security right you wish to verify for the CMS object with the specified objID.  These IDs can either be:
		///    * One of the ID constants defined in SecurityIDs.  This is the preferred form, since IDL changes won't invalidate it.
		///    * A new right ID defined in your plugin's IDL that you wish to check security for.
		/// </param>
		/// <returns>An IBatchSecurityItem object which you may additionally use to specify the object ID and right ID separately if you prefer this style.</returns>
		public virtual IBatchSecurityItem add(int objID, int rightID)
		{
			// An empty kind makes fetch pass rightID on unchanged, with no plugin lookup.
			IBatchSecurityItem vBSecurityItem = new BatchSecurityItem("", objID, rightID);
			m_items.Add(vBSecurityItem);
			return vBSecurityItem;
		}

		/// <summary>
		/// Adds an IBatchSecurityItem that operates on a non-default kind to this object.
		/// </summary>
		/// <param name="objID">The ID of the object in CMS which holds the security to be cached.</param>
		/// <param name="rightID">
		/// The security right you wish to verify for the CMS object with the specified objID.  These IDs can either be:
		///    * One of the ID constants defined in SecurityIDs.  This is the preferred form, since IDL changes won't invalidate it.
		///    * A new right ID defined in your plugin's IDL that you wish to check security for.
		/// </param>
		/// <param name="kind">Specifies the kind of this object</param>
		/// <returns>An IBatchSecurityItem object which you may additionally use to specify the object ID and right ID separately if you prefer this style.</returns>
		public virtual IBatchSecurityItem add(int objID, int rightID, string kind)
		{
			// The kind is resolved here, and the plugin's own Kind is stored rather than the
			// caller's string.
			BusinessObjects.Enterprise.Plugin.IPluginInfo pkind = m_pluginMgr.GetPluginInfo(kind);
			IBatchSecurityItem vBSecurityItem = new BatchSecurityItem(pkind.Kind, objID, rightID);

			m_items.Add(vBSecurityItem);
			return vBSecurityItem;
		}

		/// <summary>
		/// Sends the list of entries to the SecurityCache object and verifies all rights.  After this call, nearly all operations thereon will
		/// be satisfied from the cache.
		/// </summary>
		/// <remarks>This method only fetches the security as specified by this object.
		/// You need to use Parent on each object to fetch parent information.
		/// </remarks>
		public virtual void fetch()
		{

			// Reset the cache and ask for a batch of objects.
			BusinessObjects.Enterprise.Security.Internal.ICacheController cacheController = m_session.SecCache;
			// Every cacheBool call must come after batch(true) and before commit so all items go
			// out as one batch. An empty list still opens and commits a batch.
			cacheController.batch(true);

			// Iterate through the items, computing the cache bool entry for each
			for (int i = 0; i < m_items.Count; i++)
			{
				IBatchSecurityItem vBSecurityItem = (IBatchSecurityItem) m_items[i];
				string vKind = vBSecurityItem.Kind;
				int vRightID = vBSecurityItem.RightID;
				// Only items with a kind have their right ID mapped through the plugin's Type.
				// Others keep the ID as given.
				if (vKind != null && vKind.Length > 0)
				{
					BusinessObjects.Enterprise.Plugin.IPluginInfo pkind = m_pluginMgr.GetPluginInfo(vKind);
					int vType = pkind.Type;
					vRightID = BusinessObjects.Enterprise.Security.Internal.SecurityIDs.getAuthenticRightID(vRightID, vType);
				}
				// The cache key is the object ID with a leading "#", e.g. 42 gives "#42".
				System.String objectKey = "#" + vBSecurityItem.ObjectID;
				cacheController.cacheBool(vRightID, objectKey, This_TYPE);

			}

			// Commit the batch
			cacheController.commit();

		}
		public virtual void RemoveAt(int index)
		{
		}
		public virtual void Remove(object value)
		{
		}
		public virtual void Insert(int index, object value)
		{
		}
		public virtual int IndexOf(object value)
		{
			return 0;
		}
		public virtual void Clear()
		{
		}
		public virtual bool Contains(object value)
		{
			return false;
		}
		public virtual int Add(object value)
		{
			return 0;
		}
		public virtual void CopyTo(System.Array array, int index)
		{
			// Copies Count items starting at index. The target needs index + Count slots, or
			// Array.SetValue throws.
			for (int i = 0; i < Count; i++)
			{
				array.SetValue(this[i], index + i);
			}
		}
		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return null;
		}
		public virtual bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		public virtual bool IsFixedSize
		{
			get
			{
				return false;
			}
		}
		public virtual object SyncRoot
		{
			get
			{
				return null;
			}
		}
		public virtual bool IsSynchronized
		{
			get
			{
				return false;
			}
		}
	} //end class BatchSecurityItems

	/// <summary>
	/// Keeps each date part as an int in a property bag. An All value is stored as 0 (CE_ALL), and
	/// both a stored 0 and a missing property read back as -1.
	/// </summary>
	internal class CalendarDay : ICalendarDay, BusinessObjects.Enterprise.Properties.Internal.ISDKElement
	{
		private const int CE_ALL = 0;
		private const int CE_DAY_SUNDAY = 1;
		internal BusinessObjects.Enterprise.Properties.IProperties m_bag;
		public DayOfWeek DayOfWeek
		{
			get
			{
				// The day of week is stored one higher than the enum value, e.g. 3 is stored as 4
				// and read back as 3.
				return convertFromEnterpriseDayOfWeek(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_OF_WEEK));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_OF_WEEK, convertToEnterpriseDayOfWeek(value));
			}
		}
		public DayOfMonth EndDay
		{
			get
			{
				return convertFromEnterpriseDay(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_DAY));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_DAY, convertToEnterpriseDay(value));
			}
		}
		public MonthOfYear EndMonth
		{
			get
			{
				return convertFromEnterpriseMonth(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_MONTH));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_MONTH, convertToEnterpriseMonth(value));
			}
		}
		public int EndYear
		{
			get
			{
				return convertFromEnterpriseYear(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_YEAR));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_YEAR, convertToEnterpriseYear(value));
			}
		}
		public MonthOfYear StartMonth
		{
			get
			{
				return convertFromEnterpriseMonth(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_MONTH));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_MONTH, convertToEnterpriseMonth(value));
			}
		}
		public int StartYear
		{
			get
			{
				return convertFromEnterpriseYear(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_YEAR));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_YEAR, convertToEnterpriseYear(value));
			}
		}
		/// <summary>
		/// WeekNumber is now deprecated. Use WeekOfMonth instead.
		/// </summary>
		[Obsolete("This property has been deprecated; use \"WeekOfMonth\" instead.")]
		public WeekOfMonth WeekNumber
		{
			get
			{
				return WeekOfMonth;
			}
			set
			{
				WeekOfMonth = value;
			}
		}


		internal CalendarDay(BusinessObjects.Enterprise.Properties.IProperties bag)
		{
			this.m_bag = bag;
		}

		/// <summary>
		/// Uses a private bag until assumeProperties moves the values into the list's bag.
		/// </summary>
		internal CalendarDay()
		{
			this.m_bag = new BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag();
		}
		public void assumeProperties(BusinessObjects.Enterprise.Properties.IProperties bag)
		{
			// The copies must happen before m_bag is replaced, since CopyProperty reads from the
			// current bag. Only properties already set are copied.
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_NTH_WEEK, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_OF_WEEK, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_DAY, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_MONTH, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_END_YEAR, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_DAY, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_MONTH, bag);
			CopyProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_YEAR, bag);

			this.m_bag = bag;
		}
		internal void Initialize(DayOfMonth startDay, MonthOfYear startMonth, int startYear, DayOfMonth endDay, MonthOfYear endMonth, int endYear, DayOfWeek dayOfWeek, WeekOfMonth weekOfMonth)
		{
			// Goes through the properties so every value is converted before it is stored.
			// WeekNumber forwards to WeekOfMonth.
			this.StartYear = startYear;
			this.StartMonth = startMonth;
			this.StartDay = startDay;

			this.EndYear = endYear;
			this.EndMonth = endMonth;
			this.EndDay = endDay;

			this.DayOfWeek = dayOfWeek;
			this.WeekNumber = weekOfMonth;
		}

		public DayOfMonth StartDay
		{
			get
			{
				return convertFromEnterpriseDay(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_DAY));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DATES_START_DAY, convertToEnterpriseDay(value));
			}
		}


		public WeekOfMonth WeekOfMonth
		{
			get
			{
				return convertFromEnterpriseWeekOfMonth(GetPropertyInt(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_NTH_WEEK));
			}
			set
			{
				m_bag.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_DAYS_NTH_WEEK, convertToEnterpriseWeekOfMonth(value));
			}
		}

		//helpers
		private int convertToEnterpriseYear(int year)
		{
			return year;
		}
		private int convertFromEnterpriseYear(int year)
		{
			return year;
		}
		private int convertToEnterpriseMonth(MonthOfYear month)
		{
			// Any value but All is stored unchanged because the -1 and +1 cancel, e.g. 5 stays 5.
			return month == MonthOfYear.All ? CE_ALL : (short) month - 1 + 1;
		}
		private MonthOfYear convertFromEnterpriseMonth(int month)
		{
			int tempInt3;
			if (month != CE_ALL)
			{
				// Only 0 is special and reads as -1. Every other stored number is returned as it
				// is.
				tempInt3 = (short) (month - 1 + 1);
			}
			else
			{
				tempInt3 = -1;
			}
			return (MonthOfYear) tempInt3;
		}
		private int convertToEnterpriseDay(DayOfMonth day)
		{
			// Days and weeks of month use the same mapping as months.
			return day == DayOfMonth.All ? CE_ALL : (short) day - 1 + 1;
		}
		private DayOfMonth convertFromEnterpriseDay(int day)
		{
			int tempInt6;
			if (day != CE_ALL)
			{
				tempInt6 = (short) (day - 1 + 1);
			}
			else
			{
				tempInt6 = -1;
			}
			return (DayOfMonth) tempInt6;
		}
		private int convertToEnterpriseWeekOfMonth(WeekOfMonth weekOfMonth)
		{
			return weekOfMonth == WeekOfMonth.All ? CE_ALL : (short) weekOfMonth - 1 + 1;
		}
		private WeekOfMonth convertFromEnterpriseWeekOfMonth(int weekOfMonth)
		{
			int tempInt9;
			if (weekOfMonth != CE_ALL)
			{
				tempInt9 = (short) (weekOfMonth - 1 + 1);
			}
			else
			{
				tempInt9 = -1;
			}
			return (WeekOfMonth) tempInt9;
		}
		private int convertToEnterpriseDayOfWeek(DayOfWeek dayOfWeek)
		{
			return dayOfWeek == DayOfWeek.All ? CE_ALL : (short) dayOfWeek + 1;
		}
		private DayOfWeek convertFromEnterpriseDayOfWeek(int dayOfWeek)
		{
			int tempInt12;
			if (dayOfWeek != CE_ALL)
			{
				// A stored weekday n reads back as n - 1, reversing the +1 applied on write.
				tempInt12 = (short) (dayOfWeek - 1);
			}
			else
			{
				tempInt12 = -1;
			}
			return (DayOfWeek) tempInt12;
		}
		private void CopyProperty(int propertyID, BusinessObjects.Enterprise.Properties.IProperties propertyBag)
		{
			BusinessObjects.Enterprise.Properties.IProperty property = m_bag.GetProperty(propertyID);
			// A missing source property is skipped, so the target keeps whatever value it already
			// had.
			if (property != null)
			{
				propertyBag.SetProperty(propertyID, property.Value);
			}
		}
		private int GetPropertyInt(int propertyID)
		{
			BusinessObjects.Enterprise.Properties.IProperty property = m_bag.GetProperty(propertyID);
			object tempObject;
			int tempInt;
			// A missing property reads as 0, the same as All. A value that is not an int throws
			// UnexpectedException.
			if (property == null)
			{
				tempInt = 0;
			}
			else
			{
				tempObject = property.Value;
				if (tempObject is int)
				{
					tempInt = (int) tempObject;
				}
				else
				{
					throw new SDKRuntimeException.UnexpectedException();
				}
			}
			return tempInt;
		}

		/// <summary>
		/// This method is not supported 
		/// </summary>
		public void copy(BusinessObjects.Enterprise.Properties.IProperties properties)
		{
		}

		public override string ToString()
		{
			// All six parts must form valid dates, or the DateTime constructor throws
			// ArgumentOutOfRangeException. This happens, for example, on a day made by Add() with
			// no arguments, whose parts all read -1.
			DateTime startDate = new DateTime(StartYear, (short)StartMonth, (short)StartDay);
			DateTime endDate = new DateTime(EndYear , (short)EndMonth, (short)EndDay);
			return startDate.ToString() + " - " + endDate.ToString();
		}

	} //end class CalendarDay
}
