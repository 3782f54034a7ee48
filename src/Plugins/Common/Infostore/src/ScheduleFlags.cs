namespace BusinessObjects.Enterprise.Infostore {
    /// <summary>
	/// Enumeration of scheduling flags that can be used for scheduling an InfoObject
	/// </summary>
	public enum ScheduleFlags : byte {
		/// <summary>
		/// scheduling resume flag
		/// </summary>
		RESUME=0,
		/// <summary>
		/// scheduling pause flag
		/// </summary>
		PAUSE=1
	};
}
