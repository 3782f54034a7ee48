using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Tracing;
using Set=BusinessObjects.Enterprise.Lib.Collections.Set;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// Set for PropertyBags that implements quick querying on arbitrary indexes
	/// </summary>
	class QBSet
	{
		private Hashtable m_indexes; // id->Hashtable (index)
		private Hashtable m_comparators;
		private Set m_bags;

		public QBSet(int[] indexIDs)
			: this(indexIDs, null, null)
		{
		}

		public QBSet(int[] indexIDs, IHashCodeProvider[] hashCodeProviders, IComparer[] comparators)
		{
			Debug.Assert(indexIDs != null && comparators != null ? indexIDs.Length == comparators.Length : true);

			m_bags = new Set();
			m_indexes = new Hashtable();
			m_comparators = new Hashtable();

			for (int i = 0; i < indexIDs.Length; i++)
			{
				Object indexID = indexIDs[i];

				IHashCodeProvider provider = (hashCodeProviders != null && hashCodeProviders[i] != null) ? hashCodeProviders[i] : null;

				if (comparators != null)
				{
					IComparer comparer = comparators[i];
					if (comparer != null)
					{
						m_indexes[indexID] = new Hashtable(provider, comparer);
						m_comparators[indexID] = comparer;
					}
					else
					{
						m_indexes[indexID] = new Hashtable();
					}
				}
				else
				{
					m_indexes[indexID] = new Hashtable();
				}

			}
		}

		/*
		 * Add an index, preserving the current state (contained bags) of the set.
		 */
		public virtual void addIndex(Object id, IComparer comp)
		{
			if (id == null)
			{
				return ;
			}

			if (comp != null)
			{
				m_indexes[id] = new Hashtable(null, comp);
				m_comparators[id] = comp;
			}
			else
			{
				m_indexes[id] = new Hashtable();
			}
		}

		// Note that we "copy" the set simply by enabling shared access to
		// internal Set. Changes to the returned Set are reflected in this
		// QBSet and vice versa.
		public virtual Set bags()
		{
			return m_bags;
		}

		/*
		 * Returns true iff the set contains the given collection of property bags
		 */
		public bool containsAll(Set set)
		{
			if (Count < set.Count)
			{
				return false;
			}
			foreach (PropertyBag bag in set)
			{
				if (!contains(bag))
				{
					return false;
				}
			}
			return true;
		}

		/*
		 * Determines if a PropertyBag is in the set.
		 */

		public bool contains(PropertyBag bag)
		{
			return m_bags.Contains(bag) || find(bag).Count > 0;
		}

		/*
		 * Given a PropertyBag, find() finds all the bags in the set
		 * that contain all of the name/value pairs in 'bag'
		 * The algorithm to find matches proceeds by performing an indexed
		 * search against every property in the bag.
		 * Then, we revisit each set to make sure its contents are equivalent
		 * to the property in the search bag.
		 */
		private Set find(PropertyBag bag)
		{
			Query q = new Query();

			// Construct a query across all properties in the bag.
			foreach (int id in bag.Keys)
			{
				Property property = bag.getItem(id);
				if (property==null)
				{
					continue;
				}

				Object propVal = extractValues(property.Value);
				foreach (Object value in (IEnumerable) propVal)
				{
					if (value != null)
					{
						q.addTerm(id, value);
					}
				}
			}

			// perform the query
			Set results = query(q);

			// Remove entries where there the property names from the bag can be found,
			// but their respective values are different in 'results'
			{
				ArrayList removeList = new ArrayList();
				IEnumerator i = results.GetEnumerator();
				while (i.MoveNext())
				{
					PropertyBag result = (PropertyBag) i.Current;
					if (result.Count != bag.Count)
					{
						removeList.Add(result);
					}
					else
					{
						IEnumerator bi = result.Keys.GetEnumerator();
						while (bi.MoveNext())
						{
							int j = (int) bi.Current;
							Object v = result.getItem(j).Value;
							IList values1 = extractValues(v);
							Property prop2 = bag.getItem(j);
							if (prop2 != null)
							{
								Object v2 = prop2.Value;
								if (v2 != null)
								{
									IList values2 = extractValues(v2);

									IComparer comp = (IComparer) m_comparators[j];
									if (compareCollections(values1, values2, comp))
									{
										continue;
									}
								}
							}
							removeList.Add(result);
							break;
						}
					}
				}

				foreach (Object removeMe in removeList)
				{
					results.Remove(removeMe);
				}

				return results;
			}
		}

		/*
		 * Adds a bag to the set.
		 */

		public bool add(PropertyBag bag)
		{
			// Knowing that a PropertyBag implements hashCode() and equals(), we can very
			// quickly determine whether or not the bag exists in the set
			if (!contains(bag))
			{
				m_bags.Add(bag);

				foreach (object indexID in m_indexes.Keys)
				{
					IDictionary index = (IDictionary) m_indexes[indexID];
					Property prop = bag.getItem(indexID);
					if(prop!=null)
					{
						Object v = prop.Value;
						
						// Add the PropertyBag under all index keys
						foreach (Object seg in (ICollection)extractValues(v))
						{
							Set set = (Set) index[seg];
							if (set == null)
							{
								set = new Set();
								index[seg] = set;
							}

							set.Add(bag);
						}
					}

				}

				return true;
			}

			return false;
		}

		/*
		 * Utility method to add all the items in a collection
		 */

		public void addAll(ICollection c)
		{
			foreach (PropertyBag pb in c)
			{
				add(pb);
			}
		}

		/*
		 * Utility method to add all the PropertyBags in the provided array
		 */

		public void addAll(PropertyBag[] bags)
		{
			foreach (PropertyBag bag in bags)
			{
				add(bag);
			}
		}

		/*
		 * Returns a PropertyBag with the given id & value
		 */

		public PropertyBag get(int id, string value)
		{
			Query q = new Query();
			q.addTerm(id, value);
			Set s = query(q);

			LOG.assertLog(s.Count <= 1, "get(): shouldn't have more than one match");

			if (s.Count == 0)
			{
				return null;
			}
			else
			{
				IEnumerator i = s.GetEnumerator();
				bool next = i.MoveNext();
				LOG.assertEquals(next, true);
				return (PropertyBag) i.Current;
			}
		}

		/*
		 * Queries the set and return the matching PropertyBags
		 */

		public Set query(Query query)
		{
			Set tempBags = new Set(m_bags);
			// get all the query terms
			Set qterms = query.Terms;
			Set missing = new Set();

			// Select out of the results QueryTerms that have indices
			IEnumerator terms = qterms.GetEnumerator();
			while (terms.MoveNext() && tempBags.Count > 0)
			{
				QueryTerm term = (QueryTerm) terms.Current;
				Hashtable index = (Hashtable) m_indexes[term.ID];
				LOG.assertNotNull(index, "index");
				if (index != null)
				{
					Set idx = (Set) index[term.Value];
					if (idx != null)
					{
						tempBags.retainAll(idx);
					}
					else
					{
						tempBags.Clear();
					}
				}
				else
				{
					missing.Add(term);
				}
			}

			// Go through the results and select out the stuff that already has a match
			if (tempBags.Count > 0)
			{
				continueQuery(missing, tempBags);
			}

			return tempBags;
		}

		private void continueQuery(Set terms, Set results)
		{
			if (terms.Count > 0)
			{
				ArrayList removals = new ArrayList();

				foreach (PropertyBag bag in results)
				{
					foreach (QueryTerm term in terms)
					{
						int id = term.ID;
						Property prop = bag.getItem(id);
						if(prop!=null)
						{
							Object bagValue = prop.Value;
							Object termValue = term.Value;
							if(bagValue != null)
							{
								IList values = extractValues(bagValue);
								if (!values.Contains(termValue))
								{
									removals.Add(bag);
									break;
								}
							}
							else
							{
								if(termValue != null)
								{
									removals.Add(bag);
									break;
								}
							}
						}
						else
						{
							removals.Add(bag);
							break;
						}
					}
				}

				// perform removals
				foreach (PropertyBag bag in removals)
				{
					results.Remove(bag);
				}
			}
		}

		/*
		 * Removes an item from the QBSet
		 */

		public void remove(PropertyBag bag)
		{
			// This has the effect of only removing this bag if it's actually
			// in the set. If the bag doesn't exist in the set, contains()
			// checks the indexed locations of the bag's properties to see if
			// they're there-- remove() will remove those properties then.
			Set removalSet;
			if (!m_bags.Contains(bag))
			{
				removalSet = find(bag);

				if (!m_bags.RemoveAll(removalSet))
				{
					return ;
				}
			}
			else
			{
				m_bags.Remove(bag);
				removalSet = new Set();
				removalSet.Add(bag);
			}

			// Update all indexes
			foreach (PropertyBag removeMe in removalSet)
			{
				foreach (int propID in m_indexes.Keys)
				{
					Property prop = removeMe.getItem(propID);
					if (prop == null)
					{
						continue;
					}

					Hashtable index = (Hashtable) m_indexes[propID];

					Object v = prop.Value;
					foreach (Object value in extractValues(v))
					{
						Set bagList = (Set) index[value];

						// only remove from the index if it exists
						if (bagList == null)
						{
							continue;
						}

						bagList.Remove(removeMe);

						if (bagList.Count == 0)
						{
							index.Remove(value);
						}

					}
				}
			}
		}

		/*
		 * Utility method of sorts: given a list of property bags, set the given value
		 * to the given id in each of the bags.
		 * Note: This has all sorts of implications inside the set.
		 */

		public void set(ICollection bags, int id, Object newValue)
		{
			if (bags.Count == 0)
			{
				return ;
			}

			// Need to update all indexes here...
			Hashtable index = (Hashtable) m_indexes[id];
			IComparer comp = (IComparer) m_comparators[id];

			// Add all the bags to the index under the new value
			if (index != null)
			{
				// Get the property value
				IList values = extractValues(newValue);

				// Add the PropertyBag under all index keys
				foreach (Object seg in values)
				{
					Set set = (Set) index[seg];
					if (set == null)
					{
						set = new Set();
						index[seg] = set;
					}

					// Update index & properties
					foreach (PropertyBag bag in bags)
					{
						// Update the old index
						Property prop = bag.getItem(id);
						if(prop!=null)
						{
							Object v = prop.Value;
							

							// delete the old record
							foreach (Object oldSeg in extractValues(v))
							{
								// some values may stay
								if (contains(values, oldSeg, comp))
								{
									continue;
								}
								Set removeBags = (Set) index[oldSeg];

								if (removeBags != null)
								{
									removeBags.Remove(bag);
								}
							}

							// overwrite the property guts
							prop.RawValue = newValue;
						}
						else
						{
							bag.SetProperty(id, seg);
						}

						// add the new record
						set.Add(bag);
					}
				}
			}
			else
			{
				foreach (PropertyBag bag in bags)
				{
					bag.SetProperty(id, newValue);
				}
			}
		}
		// lazy implementation - use only if absolutely necessary
		private bool contains(IList values, Object value, IComparer comp)
		{
			if (comp == null)
			{
				return values.Contains(value);
			}
			else
			{
				foreach (Object obj in values)
				{
					if (value.Equals(obj) || comp.Compare(obj, value) == 0)
					{
						return true;
					}
				}

				return false;
			}
		}

		private bool compareCollections(ICollection values1, ICollection values2, IComparer comp)
		{
			if (values1 == null || values2 == null)
			{
				return values1 == values2;
			}
			else if (values1.Count != values2.Count)
			{
				return false;
			}
			else if (comp == null && !(values1 is IList && values2 is IList))
			{
				return values1 == values2;
			}
			else if (values1 is IList && values2 is IList)
			{
				IEnumerator e2 = ((IList) values1).GetEnumerator();
				IEnumerator e1 = ((IList) values2).GetEnumerator();

				while (e1.MoveNext())
				{
					if (!e2.MoveNext())
					{
						return false;
					}

					int compVal = (comp ?? Comparer.Default).Compare(e2.Current, e1.Current);

					if (compVal != 0)
					{
						return false;
					}
				}

				return true;
			}
			else
			{
				throw new System.NotSupportedException("Operation not supported");
			}
		}
		/*
		 * Utility method - see set(Set, int, Object)
		 */

		public void set(PropertyBag bag, int id, Object value)
		{
			PropertyBag[] bags = new PropertyBag[1];
			bags[0] = bag;
			set(bags, id, value);
		}

		/*
		 * Removes all items in the given collection
		 */

		public void removeAll(ICollection c)
		{
			foreach (PropertyBag bag in c)
			{
				remove(bag);
			}
		}

		/*
		 * Utility method for removing items in the given array. Considered dirty.
		 */

		public virtual void removeAll(PropertyBag[] bags)
		{
			for (int i = 0; i < bags.Length; i++)
			{
				remove(bags[i]);
			}
		}

		/*
		 * Returns the number of bags in the set
		 */

		public virtual int size()
		{
			return m_bags.Count;
		}

		public int Count
		{
			get
			{
				return m_bags.Count;
			}
		}

		/*
		 * Print the contents of this set
		 */

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			foreach (PropertyBag bag in m_bags)
			{
				sb.AppendFormat( "{0}\n", bag);
			}
			return sb.ToString();
		}

		private IList extractValues(Object value)
		{
			IList values;

			if (value is PropertyBag)
			{
				ICollection c = new PropertyArrayHelper((PropertyBag) value, IDHelper.define("SI_TOTAL"));
				values = new ArrayList(c);
			}
			else if (value is IList)
			{
				values = (IList) value;
			}
			else if (value !=null )
			{
				values = new ArrayList(1);
				values.Add(value);
			}
			else
			{
				values = new ArrayList();
			}

			return values;
		}

		public void dump()
		{
			Debug.WriteLine(string.Format("QBSet - {0} PropertyBags", Count));
			Debug.Indent();
			foreach (PropertyBag bag in m_bags)
			{
				bag.dump();
			}
			Debug.Unindent();
		}

		public Set Bags
		{
			get
			{
				return m_bags;
			}
		}
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(QBSet).FullName);

		/*
		 * Private query handler class
		 */

		internal class Query
		{
			private Set m_terms;

			internal Set Terms
			{
				get
				{
					return m_terms;
				}
			}

			public Query()
			{
				m_terms = new Set();
			}

			public void addTerm(int id, Object value)
			{
				m_terms.Add(new QueryTerm(id, value));
			}
			public void addTerm(int id, Object value, bool bCaseSensitive)
			{
				m_terms.Add(new QueryTerm(id, value, bCaseSensitive));
			}

			public void clear()
			{
				m_terms.Clear();
			}

			public void removeTerm(int id)
			{
				ArrayList removeList = new ArrayList();
				foreach (QueryTerm term in m_terms)
				{
					if (term.ID == id)
					{
						removeList.Add(term);
					}
				}

				foreach (QueryTerm removeTerm in removeList)
				{
					m_terms.Remove(removeTerm);
				}
			}

			public void dump()
			{
				Debug.WriteLine(string.Format("Query dump - {0} QueryTerms", m_terms.Count));
				Debug.Indent();
				foreach (QueryTerm term in m_terms)
				{
					Debug.WriteLine(string.Format("{0}({1})={2}", IDHelper.idToName(term.ID), term.ID, term.Value));
				}
				Debug.Unindent();
			}
		}

		/*
		 * Private query Term class
		 */

		internal class QueryTerm
		{
			private readonly int m_id;

			private Object m_value;
			public int ID
			{
				get
				{
					return m_id;
				}
			}

			public object Value
			{
				get
				{
					return m_value;
				}
			}
			public bool CaseSensitive
			{
				get
				{
					return m_caseSensitive;
				}
			}
	

			public QueryTerm(int id, Object value) : this(id, value, false)
			{
			}

			private bool m_caseSensitive = false;
			public QueryTerm(int id, Object value, bool bCaseSensitive)
			{
				m_id = id;
				m_value = value;
				m_caseSensitive = bCaseSensitive;
			}

			public override bool Equals(object obj)
			{
				if (obj is QueryTerm)
				{
					QueryTerm term = (QueryTerm) obj;
					return term.ID.Equals(m_id);
				}
				else
				{
					return false;
				}
			}

			public static bool operator ==(QueryTerm l, QueryTerm r)
			{
				return l.Equals(r);
			}

			public static bool operator !=(QueryTerm l, QueryTerm r)
			{
				return !l.Equals(r);
			}

			public override int GetHashCode()
			{
				return m_id.GetHashCode();
			}
		}
	}
}
