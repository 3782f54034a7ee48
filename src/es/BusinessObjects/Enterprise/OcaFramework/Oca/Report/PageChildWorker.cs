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
        public static readonly short ERR_UNDEFINED = (short)11776;
        public static readonly short ERR_TOOMANYTHREADS = (short)11777;
        public static readonly short ERR_OUTOFRESOURCES = (short)11778;
    }
}
