namespace BusinessObjects.Enterprise.Infostore.Internal {
    using BusinessObjects.Enterprise.Infostore;
    using BusinessObjects.Enterprise.Lib;

    /// <summary>
    /// Concrete implementation of IInfoObject and IScheduleInfoObject for version 7.6 ONLY.
    /// </summary>
    public class SchedulableInfoObject : AbstractSchedulableObject {
        /// <summary>
        /// Dummy class to update store and define the supported interface
        /// </summary>
        /// <remarks>
        /// The AbstractSchedulableObject does not implement any of
        /// its supported interseces, not the ReadOnlyInfoObject as
        /// the store requires the implementation to be one of the
        /// concrete classes it exposes.  Since it is useless to expose
        /// any of the AbstractSchedulableObject interfecs in just
        /// AbstractSchedulableObject we have this derivation which
        /// actually does the implementation
        /// </remarks>
        public SchedulableInfoObject() { }
    }
}
