/*
 * Holds only the interface number for BlockingReportSourceRepository, a static readonly short made
 * from the literal 46 through SupportClassEBUS.Identity and a cast.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Interface BlockingReportSourceRepository
    /// </summary>
    internal struct BlockingReportSourceRepository_Fields
    {
        public static readonly short interface_num = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(46));
    }
}
