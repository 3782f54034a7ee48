/*
 * Holds the PageChild interface number and its error codes; each code equals interface_num × 256
 * plus an offset, for example 47 × 256 = 12032.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    /// <summary>
    /// Interface PageChild
    /// </summary>
    public struct PageChild_Fields
    {
        public static readonly short interface_num = 47;
        public static readonly short ERR_UNDEFINED = 12032;
        public static readonly short ERR_OUTOFRESOURCES = 12033;
    }
}
