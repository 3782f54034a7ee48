/*
 * Reports whether an object supports being sent to an unmanaged destination.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface ISendableInfoObject {
		bool UnmanagedDestinationSupported {get;}
	}
}
