// Interfaces of OCCAMgr and of the service factories it hands out (named in services.xml).
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.OccaManager.Internal
{
	public interface IOCCAMgr
	{
		IOccaFactory getOCCAFactory(string name);
	}

	/// <summary>
	/// OCCAMgr reads each factory from a public static Factory property.
	/// </summary>
	public interface IOccaFactory
	{
		object MakeOcca(string server, ISecuritySession session);
	}
}
