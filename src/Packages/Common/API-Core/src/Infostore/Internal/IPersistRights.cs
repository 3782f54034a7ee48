/*
 * Defines one operation for saving an object's rights through a supplied IRightsAdmin.
 */
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal 
{
	public interface IPersistRights {
		void saveRights(IRightsAdmin rightsAdmin);
	}
}
