namespace BusinessObjects.Enterprise.Infostore {
    /// <summary>
	/// Enumeration of values that can be used for a schedule's MonthOfYear.
	/// </summary>
	public enum MonthOfYear : short {
		/// <summary>
		/// default(MonthOfYear) is 0, which matches no member; All uses -1, outside 1 to 12.
		/// </summary>
		All=-1, January=1, February=2, March=3, April=4, May=5, June=6, July=7, August=8, September=9, October=10, November=11, December=12
	};
}
