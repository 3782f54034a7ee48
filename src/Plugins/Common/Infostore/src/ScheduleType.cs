namespace BusinessObjects.Enterprise.Infostore {
    /// <summary>
	/// Enumeration of schedule (recurrence) types for scheduling an InfoObject.
	/// </summary>
	public enum ScheduleType : byte {
		/// <summary>Run once</summary>
		Once=0,

		/// <summary>Run every N minutes (e.g., Every N minutes starting at)</summary>
		Hourly=1,

		/// <summary>Run every N days (e.g., Every N days starting at)</summary>
		Daily=2,

		/// <summary>Run every N weeks on Monday-Sunday, must have at least one day checked	</summary>
		Weekly=3,

		/// <summary>Run every N months (e.g., Every N months starting at)</summary>
		Monthly=4,

		/// <summary>Run on the Nth day or 'Last day' of every month (e.g., Month(s) Day 'x' of every month)</summary>
		NthDay=5,

		/// <summary>(unused) Run on the first Monday of every month</summary>
		FirstMonday=6,

		/// <summary>(unused) Run on the last day of every month</summary>
		LastDay=7,

		/// <summary>Run multiple times as specified in a time calendar</summary>
		Calendar=8,
		
		/// <summary>Run on the Nth day or 'Last day' of every month calendar template</summary>
		CalendayTemplate=9
	};
}
