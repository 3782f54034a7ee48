/*
 * Plain data record of three integer arrays, which BatchErrorHelper marshals in field order and
 * BatchErrorHolder wraps for stream-based passing.
 */
using BusinessObjects.Enterprise.OcaFramework;

using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
#pragma warning disable 1591
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage
{
	internal class BatchError : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public BatchError()
		{
		}

		/// <summary>
		/// Keeps the given array references without copying; a null array later makes
		/// BatchErrorHelper.write throw.
		/// </summary>
		public BatchError(int[] _failedItems, int[] _failureCodes, int[] _untriedItems)
		{
			failedItems = _failedItems;
			failureCodes = _failureCodes;
			untriedItems = _untriedItems;
		}

		public int[] failedItems;
		public int[] failureCodes;
		public int[] untriedItems;
	}
}
#pragma warning restore 1591
