namespace BusinessObjects.Enterprise.Infostore.Internal {
    using BusinessObjects.Enterprise.Properties;

    /// <summary>
    /// Processing information held in an SDK property bag.
    /// </summary>
    internal class ProcessingInfo : BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag,
        BusinessObjects.Enterprise.Infostore.IProcessingInfo {
        public ProcessingInfo() {
        }

        /// <summary>
        /// Returns the bag itself, so changes made through it change this object.
        /// </summary>
        public BusinessObjects.Enterprise.Properties.IProperties Properties {
            get { return this; }
        }
    }
}
