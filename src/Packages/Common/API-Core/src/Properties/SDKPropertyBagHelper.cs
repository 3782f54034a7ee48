// Finds and removes the elements of a property-bag array by the value of their key property.
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Properties.Internal
{
	internal class SDKPropertyBagHelper
	{
		private PropertyArrayHelper m_bag;
		private object m_keyID;

		internal SDKPropertyBagHelper(PropertyArrayHelper bag, object keyID)
		{
			m_bag = bag;
			m_keyID = keyID;
		}

		internal virtual int getIndex(string key)
		{
			return find(key);
		}

		internal virtual int find(object key)
		{
			for (int i = 0; key != null && i < m_bag.size(); i++)
			{
				PropertyBag element = m_bag.get(i) as PropertyBag;
				Property p = element == null ? null : element.getItem(m_keyID);
				if (p != null && p.Value != null && p.Value.ToString().Equals(key.ToString()))
				{
					return i;
				}
			}
			return -1;
		}

		// elements are found by a search of the bag: a new element needs no index entry
		internal virtual void Add()
		{
		}

		internal virtual object Remove(int index)
		{
			return m_bag.Remove(index);
		}

		internal virtual void RemoveAt(int index)
		{
			m_bag.Remove(index);
		}
	}
}
