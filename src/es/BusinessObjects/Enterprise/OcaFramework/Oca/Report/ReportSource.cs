/*
 * Holds the interface number and six error codes for ReportSource as static readonly shorts. Each
 * one is an integer literal passed through SupportClassEBUS.Identity and cast to short.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Interface ReportSource
	/// </summary>
	internal struct ReportSource_Fields
	{
		public static readonly short interface_num = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(18));
		/// <summary>
		/// The error codes use consecutive literals, from 4608 for ERR_UNDEFINED up to 4613 for
		/// ERR_RPTCLOSED. ERR_NOLISTENER is the extra code that BlockingReportSource does not have.
		/// </summary>
		public static readonly short ERR_UNDEFINED = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4608));
		public static readonly short ERR_NOLISTENER = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4609));
		public static readonly short ERR_TOOMANYTHREADS = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4610));
		public static readonly short ERR_SECURITY = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4611));
		public static readonly short ERR_OUTOFRESOURCES = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4612));
		public static readonly short ERR_RPTCLOSED = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4613));
	}
}
