namespace BusinessObjects.Enterprise.Infostore {
    /// <summary>
	/// Enumeration of values that can be specified for a schedule's WeekOfMonth.
	/// </summary>
	public enum WeekOfMonth : short {
		All=-1, First=1, Second=2, Third=3, Fourth=4, Fifth=5, Final=6
	};
}
