/*
 * Holds the interface number and five error codes for BlockingReportSource as static readonly
 * shorts. Each one is an integer literal passed through SupportClassEBUS.Identity and cast to
 * short.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Interface BlockingReportSource
    /// </summary>
    internal struct BlockingReportSource_Fields
    {
        public static readonly short interface_num = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(45));
        /// <summary>
        /// The error codes use consecutive literals, from 11520 for ERR_UNDEFINED up to 11524 for
        /// ERR_RPTCLOSED.
        /// </summary>
        public static readonly short ERR_UNDEFINED = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(11520));
        public static readonly short ERR_TOOMANYTHREADS = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(11521));
        public static readonly short ERR_SECURITY = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(11522));
        public static readonly short ERR_OUTOFRESOURCES = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(11523));
        public static readonly short ERR_RPTCLOSED = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(11524));
    }
}
