/*
 * Int codes passed as the second argument of GetServiceNames.
 */
namespace BusinessObjects.Enterprise.Framework {
	public struct IEnterpriseSessionFields
	{
		public static readonly int CE_SERVICE_ALL_SERVICES = 0;
		public static readonly int CE_SERVICE_ADMIN_SERVICES = 1;
	}
}
