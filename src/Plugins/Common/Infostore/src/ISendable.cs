using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// This interface represents something that can be scheduled
	/// This doesn't expose any public interfaces. But, there are other internal stuff shared by any object that is schedulable
	/// </summary>
	public interface ISendable
	{
        /// <summary>
        /// Gets the destinations object for this InfoObject, if any
        /// </summary>
        IDestination SendToDestination { get;}
     }
    
}
