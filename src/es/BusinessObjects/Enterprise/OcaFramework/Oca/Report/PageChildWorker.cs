/*
 * Holds the PageChildWorker interface number and error codes as static readonly shorts. Because
 * they are not const, they cannot be used as switch case labels.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	/// <summary>
	/// Interface PageChildWorker
	/// </summary>
	public struct PageChildWorkerFields
	{
        public static readonly short interface_num = 46;
        public static readonly short ERR_UNDEFINED = 11776;
        public static readonly short ERR_TOOMANYTHREADS = 11777;
        public static readonly short ERR_OUTOFRESOURCES = 11778;
    }
}
