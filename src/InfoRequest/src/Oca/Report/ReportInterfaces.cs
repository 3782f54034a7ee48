// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Callback that a report source is given at initialization; data arrives through pushData as
	/// an int, a string and a byte array, and timeout is a separate call.
	/// </summary>
	internal interface ReportPageListener : ReportPageListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface ReportPageListenerOperations
	{
		void pushData(int _ob_a0, string _ob_a1, byte[] _ob_a2);
		void timeout();
		void free();
	}
	internal interface ReportSource : ReportSourceOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface ReportSourceOperations
	{
		/// <summary>
		/// A source is initialized with a listener, either with an int and a string (secure) or
		/// with a string only (insecure); post returns a bool, while postSynchronous hands its
		/// string result back through a StringHolder.
		/// </summary>
		void initializeSecure(int _ob_a0, string _ob_a1, ReportPageListener _ob_a2);
		void initializeInsecure(string _ob_a0, ReportPageListener _ob_a1);
		bool post(int _ob_a0, string _ob_a1);
		bool postSynchronous(string _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1);
		void free();
	}
	internal interface ReportSourceRepository : ReportSourceRepositoryOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface ReportSourceRepositoryOperations
	{
		/// <summary>
		/// Gives back an int and a ReportSource through holders; getOpenReportSource takes an int
		/// and returns a source directly.
		/// </summary>
		void getReportSource(string _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.IntHolder _ob_ah1, ReportSourceHolder _ob_ah2);
		ReportSource getOpenReportSource(int _ob_a0);
		void free();
	}
	internal interface BlockingReportSource : BlockingReportSourceOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface BlockingReportSourceOperations
	{
		/// <summary>
		/// The blocking post returns its results through a string holder and a byte-sequence holder
		/// instead of a listener.
		/// </summary>
		void post(int _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, SeqOctetHolder _ob_ah3);
		void free();
	}
	internal interface BlockingReportSourceRepository : BlockingReportSourceRepositoryOperations, ReportSourceRepository
	{
	}
	/// <summary>
	/// Extends the repository operations, so a blocking repository also offers getReportSource and
	/// getOpenReportSource.
	/// </summary>
	internal interface BlockingReportSourceRepositoryOperations : ReportSourceRepositoryOperations
	{
		void getBlockingReportSource(string _ob_a0, BlockingReportSourceHolder _ob_ah1);
	}
	internal interface PageChild : PageChildOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface PageChildOperations
	{
		void stop();
		/// <summary>
		/// Workers are fetched and stopped by int arguments; each worker posts with its own
		/// ReportPageListener.
		/// </summary>
		PageChildWorker getPageChildWorker(int _ob_a0);
		bool stopWorkerThread(int _ob_a0, int _ob_a1);
		void parentIsAlive();
	}
	internal interface PageChildWorker : PageChildWorkerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface PageChildWorkerOperations
	{
		void post(int _ob_a0, string _ob_a1, ReportPageListener _ob_a2);
	}
}
