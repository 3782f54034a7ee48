/*
 * Lazily creates one OCCAMgr under a lock on this type, so every caller shares one factory cache.
 */
namespace BusinessObjects.Enterprise.OccaManager.Internal
{
	public class OCCAMgrFactory
	{
		private static OCCAMgr _singleton;

		public static IOCCAMgr OCCAMgr
		{
			get
			{
				lock(typeof(OCCAMgrFactory))
				{
					if (_singleton == null)
						_singleton = new OCCAMgr();
					return _singleton;
				}
			}
		}
	}
}
