namespace BusinessObjects.Enterprise.Infostore {
    /// <summary>
	/// Enumeration of schedule status for scheduling an InfoObject.
	/// </summary>
	public enum ScheduleStatus : byte {
		/// <summary>
		/// currently running
		/// </summary>
		RUNNING = 0,
		/// <summary>
		/// successfully completed
		/// </summary>
		COMPLETE = 1,
		/// <summary>
		/// scheduling failure
		/// </summary>
		FAILURE = 3,
		/// <summary>
		/// paused
		/// </summary>
		PAUSED = 8,
		/// <summary>
		/// pending
		/// </summary>
		PENDING = 9
	};
}
