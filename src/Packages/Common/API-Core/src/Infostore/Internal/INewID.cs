/*
 * Hands out new object IDs, either one at a time or as an array of numIDs.
 */
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

namespace BusinessObjects.Enterprise.Infostore.Internal {
	internal interface INewID {
		ObjectID_Ex newID ();

		ObjectID_Ex[] newIDs (int numIDs);
	}
}
