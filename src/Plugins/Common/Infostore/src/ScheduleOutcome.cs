using System;

namespace BusinessObjects.Enterprise.Infostore {
    
    /// <summary>
	/// Enumeration of schedule outcomes for scheduling an InfoObject.
	/// </summary>
	public enum ScheduleOutcome : byte {
		/// <summary>
		/// An outcome that is not resolved yet.
		/// </summary>
		PENDING = 0,
		/// <summary>
		/// Successful execution of the scheduled job.
		/// </summary>
		SUCCESS = 1,
		/// <summary>
		/// Generic Scheduling job failure.
		/// </summary>
		FAIL_JOBSERVER_PLUGIN = 2,
		/// <summary>
		/// Unknown failure. This could be anomalies like smartsucker exceptions, JMS
		/// failure etc.
		/// </summary>
		FAIL_JOBSERVER = 3,
		/// <summary>
		/// Scheduling job failed due to security reasons.
		/// </summary>
		FAIL_SECURITY = 4,
		/// <summary>
		/// Scheduling failed because of increased Processing time.
		/// </summary>
		FAIL_ENDTIME = 5,
		/// <summary>
		/// An obsolete enumerator.
		/// </summary>
		FAIL_SCHEDULE = 6,
		/// <summary>
		/// Indicates the Child Object failure, In case of Object package.
		/// </summary>
		FAIL_JOBSERVER_CHILD = 7,
		/// <summary>
		/// Indicates one of the objects in the package failed.
		/// </summary>
		FAIL_COMPONENT_FAILED = 8,
		/// <summary>
		/// Indicates the Object Package failure.
		/// </summary>
		FAIL_OBJECT_PACKAGE_FAILED = 9
	};
}
