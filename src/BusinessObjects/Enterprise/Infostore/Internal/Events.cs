/*
 * Lists integer event IDs kept in a property bag whose count is held under SI_TOTAL.
 */
using System;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	internal class Events : BusinessObjects.Enterprise.Properties.Internal.AbstractSDKList, IEvents
	{
		internal Events(BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag) : base(bag, BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_TOTAL, 0, false, false)
		{
		}
		protected override object createCollectionObject(int index)
		{
			object n = m_bag.get(index);
			if (n == null || !(n is System.Int32))
			{
				throw new SDKRuntimeException.UnexpectedException();
			}
			return n;
		}
		/// <summary>
		/// Appends the ID to the bag first, so the following call reads it back and checks it is an
		/// Int32.
		/// </summary>
		public void Add(int eventID)
		{
			m_bag.Add(eventID);
			AddNewObjectToCollection();
		}
	} //end class Events
}
