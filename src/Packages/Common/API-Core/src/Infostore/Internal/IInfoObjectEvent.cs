using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    /// <summary>
    /// Describes an event occurred on a <see cref="IInfoObject"/> and the context information on which the listener can operate
    /// </summary>
	public interface IInfoObjectEvent {
        /// <summary>
        /// Gets the infoStore
        /// </summary>
		IInfoStore InfoStore {get;}

        /// <summary>
        /// Gets the InfoObject
        /// </summary>
		IPersistInfoObject InfoObject {get;}

        /// <summary>
        /// Gets the collection to which InfoObject belongs to
        /// </summary>
		IInfoObjects InfoObjects {get;}
		
        /// <summary>
        /// Gets the securitySession
        /// </summary>
		ISecuritySession SecuritySession {get;}

        /// <summary>
        /// Gets the Mode for the event
        /// </summary>
      IInfoObjectsFields.CopyModes Mode { get; }

    }
}
