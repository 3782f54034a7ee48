using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Properties;
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary> <code>Notifications</code> is an <code>IProperties</code> object
	/// that contains the alerter service settings that can be attached to an
	/// <code>Infoobject</code>.
	/// It contains destination information(<code>SI_TO</code>),
	/// subscription settings(<code>SI_AUTO_SUBSCRIBE</code> and
	/// <code>SI_NOTIFY_VIA_SUBSCRIPTION</code>) and audit setting(
	/// <code>SI_AUDIT</code>).
	/// Each destination is further defined by several details (for example,
	/// <code>SI_NAME</code>, <code>SI_FORMAT</code> etc.).
	/// </summary>
     /// <remarks>
     /// Does not represent a backend object. Used to limit number of required
     /// getProperties() calls. Acts as a holder for destinations. Has to live on
     /// InfoObject as it needs plenty of information about the current object.
     /// </remarks>
	public class Notifications:INotifications
	{
		private const int AUDIT_OPTION_MIN = 0;
		private const int AUDIT_OPTION_MAX = 3;
		private const int INTERNAL_ITEM_FLAGS = Property.BAG;

		/// <summary>
		/// Stored as SI_AUDIT in the backing bag. Reading it before update() has supplied a bag
		/// fails because m_bag is still null.
		/// </summary>
		public virtual int AuditOption
		{
			get
			{
				return m_bag.GetInt(PropertyIds.SI_AUDIT);
			}
			
			set
			{
				// Only 0 through 3 inclusive are accepted. An out-of-range value throws before the
				// bag is changed.
				if (value < AUDIT_OPTION_MIN || value > AUDIT_OPTION_MAX)
				{
					throw new SDKException.InvalidArgumentException(value);
				}
				m_bag.SetProperty(PropertyIds.SI_AUDIT, value);
			}
			
		}
		public virtual IDestinations DestinationsOnSuccess
		{
			get
			{
				PropertyBag succBag;
				// The wrapper is built once and reused until update() clears it. Repeated reads
				// return the same instance.
				if (m_onSuccess == null)
				{
					// If there is no success entry yet, an empty bag is added under
					// SI_DESTINATION_SUCCESS. Destinations added through the wrapper then live
					// inside m_bag.
					succBag = m_bag.GetPropertyBag(PropertyIds.SI_DESTINATION_SUCCESS);
					if (succBag == null)
					{
						// if succBag is null - create empty destBag and attaches it
						succBag = (m_bag.addItem(PropertyIds.SI_DESTINATION_SUCCESS, null, INTERNAL_ITEM_FLAGS).PropertyBag);
					}
					m_onSuccess = new Destinations(succBag, m_schedulingInfo);
				}
				return m_onSuccess;
			}
			
		}
		public virtual IDestinations DestinationsOnFailure
		{
			get
			{
				PropertyBag failBag;
				if (m_onFailure == null)
				{
					// Same rule as for success destinations, keyed by SI_DESTINATION_FAILURE.
					failBag = m_bag.GetPropertyBag(PropertyIds.SI_DESTINATION_FAILURE);
					if (failBag == null)
					{
						// if failBag is null - create empty destBag and attachhes it
						failBag = (m_bag.addItem(PropertyIds.SI_DESTINATION_FAILURE, null, INTERNAL_ITEM_FLAGS).PropertyBag);
					}
					m_onFailure = new Destinations(failBag, m_schedulingInfo);
				}
				return m_onFailure;
			}
			
		}
		private PropertyBag m_bag;
		private IDestinations m_onSuccess;
		private IDestinations m_onFailure;
		private SchedulingInfo m_schedulingInfo;
		public Notifications()
		{
		}
		
		/// <summary> Refreshes the cached properties in the Notifications object
		/// after a load or a commit</summary>
		/// <param name="propBag">the IProperties object from which to extract
		/// the information and to cache internally
		/// </param>
		public virtual void  update(IProperties propBag, SchedulingInfo schedulingInfo)
		{
			// The cast requires a PropertyBag. The cached wrappers are dropped so that they get
			// rebuilt against the new bag and scheduling info rather than the old ones.
			m_bag = (PropertyBag) propBag;
			m_schedulingInfo = schedulingInfo;
			m_onSuccess = null;
			m_onFailure = null;
		}
    }
}
