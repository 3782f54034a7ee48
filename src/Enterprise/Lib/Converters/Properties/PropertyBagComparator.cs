/*
 * Sorts PropertyBag objects by comparing their properties at each ID in turn, each ID with its own
 * direction, and stopping at the first ID where the two bags differ.
 */
using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	public class PropertyBagComparator : IComparer {
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(PropertyBagComparator).FullName);

		/// <summary>
		/// Parallel to m_ascendings: entry i pairs a property ID with its sort direction.
		/// </summary>
		private int[] m_IDs;
		private bool[] m_ascendings;

		public PropertyBagComparator(int[] IDs, bool[] ascendings) {
			LOG.assertLog(IDs.Length == ascendings.Length, "PropertyBagComparator(): IDs and ascdenings should have the same length");
			m_IDs = IDs;
			m_ascendings = ascendings;
		}

		/// <summary>
		/// Every ID sorts ascending.
		/// </summary>
		public PropertyBagComparator(int[] IDs) {
			m_IDs = IDs;
			m_ascendings = new bool[IDs.Length];
			for(int i = 0; i < m_ascendings.Length; i++) {
				m_ascendings[i] = true;
			}
		}

		public virtual int Compare(object o1, object o2) {
			LOG.assertLog((o1 is PropertyBag) && (o2 is PropertyBag), "compare(): o1 and o2 must both be PropertyBag");
			PropertyBag pb1 = (PropertyBag)o1;
			PropertyBag pb2 = (PropertyBag)o2;
			for(int i = 0; i < m_IDs.Length; i++) {
				int ID = m_IDs[i];
				bool ascending = m_ascendings[i];
				Property p1 = pb1.getItem(ID);
				Property p2 = pb2.getItem(ID);
				// Ascending puts a missing property before a present one (p1 null, p2 set gives
				// -1). Two missing properties tie, so the next ID decides.
				if (p1 == null) {
					if (p2 != null)
						return ascending ? -1 : +1;
				} else {
					if (p2 == null) {
						return ascending ? +1 : -1; 
					} else {
						int r = p1.CompareTo(p2);
						if (r != 0) {						
							// Negating the result reverses the order for a descending ID.
							return ascending ? r : -r;
						}
					}
				}				    
			}
			// Bags equal on every ID, or an empty ID list, compare as equal.
			return 0;
		}
	}
}
