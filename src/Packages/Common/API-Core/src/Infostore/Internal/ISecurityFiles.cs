/*
 * Sets whether a download right, given by its ID, is enforced, and checks that right or any right
 * by ID.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface ISecurityFiles {
		void setEnforceDownloadRight (bool enforce, int downloadRightID);

		void checkDownloadRight ();

		void checkRight (int rightID);
	}
}
