namespace BusinessObjects.Enterprise.Infostore.Internal{
	/// <summary>
	/// Describes a <see cref="IInfoObject"/> event listener
	/// </summary>
    public interface IInfoObjectEventListener
    {
		/// <summary>
		/// Processes an <see cref="IInfoObjectEvent"/>
		/// </summary>
		 void process(IInfoObjectEvent event_Renamed);
    }
}
