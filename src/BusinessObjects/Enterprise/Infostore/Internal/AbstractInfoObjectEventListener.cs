using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary> Encapsulate the general event processes related to
	/// event listeners.
	/// </summary>
	public abstract class AbstractInfoObjectEventListener : IInfoObjectEventListener
	{
		
		/// <summary> Process the event
		/// 
		/// </summary>
		/// <param name="event">encapsulates the event
		/// </param>
		protected internal abstract void  processEvent(IInfoObjectEvent event_Renamed);
		
		/// <summary> Get the super event listener if the listener acts as
		/// a decorator for another listener
		/// 
		/// </summary>
		/// <returns> the super event listener
		/// </returns>
		protected internal virtual IInfoObjectEventListener SuperEventListener
		{
			get
			{
		        // Null means this listener decorates no other listener.
		        return null;
			}
			
		}
		
		/// <summary> public interface for event processing
		/// 
		/// </summary>
		/// <param name="event">encapsulates the event
		/// </param>
		public virtual void  process(IInfoObjectEvent event_Renamed)
		{
			// The decorated listener handles the event first, then this one. In a chain, the
			// innermost listener therefore runs first.
			IInfoObjectEventListener superEventListener = SuperEventListener;
			if (superEventListener != null)
				superEventListener.process(event_Renamed);
			
			processEvent(event_Renamed);
		}
	}
}
