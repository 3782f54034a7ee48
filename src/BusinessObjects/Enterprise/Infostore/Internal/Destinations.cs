/*
 * Exposes a property bag's destination entries as a list, wrapping each child bag in a Destination
 * only when first read; every Destination shares this list's SchedulingInfo, so its Cleanup flag
 * is common to all of them.
 */
using System;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using SDKRuntimeException = BusinessObjects.Enterprise.SDKRuntimeException;
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	internal class Destinations : BusinessObjects.Enterprise.Properties.Internal.AbstractSDKList, IDestinations
	{
		private SchedulingInfo m_schedulingInfo;
		public Destinations(BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag, SchedulingInfo schedulingInfo) : base(bag, PropertyIds.SI_TOTAL, null, false, false)
		{
			m_schedulingInfo = schedulingInfo;
		}
		protected override object createCollectionObject(int index)
		{
			return new Destination((BusinessObjects.Enterprise.Lib.Properties.PropertyBag) m_bag.get(index), m_schedulingInfo);
		}
		public IDestination add(string name)
		{
			// The child bag must be appended before AddNewObjectToCollection, which wraps whatever
			// bag sits at the new last index.
			BusinessObjects.Enterprise.Lib.Properties.PropertyBag dBag = m_bag.Add(null, BusinessObjects.Enterprise.Lib.Properties.Property.BAG).PropertyBag;
			dBag.SetProperty(PropertyIds.SI_PROGID, name);
			return (IDestination) AddNewObjectToCollection();
		}
	} //end class Destinations
}
