/*
 * Lets code append a single info object through one add method.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface IInternalInfoObjects {
		void add(IInfoObject obj);
	}
}
