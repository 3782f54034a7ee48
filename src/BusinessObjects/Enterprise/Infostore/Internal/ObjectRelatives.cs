using System;
using System.Collections;
using System.Threading;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
	/// <summary> Represents a list of IDs. There is one instance of the list for each relationship
	/// type (SI_ASSOCIATE_SET_ID, SI_ADD_ASSOCIATE, SI_REMOVE_ASSOCIATE).
	/// </summary>
	public class ObjectRelatives : Set
	{
		/// <summary>
		/// The delta bag names are these prefixes followed by the name of the main bag's ID. A main
		/// bag named X pairs with SI_ADM_ADD_X and SI_ADM_DEL_X.
		/// </summary>
		private const System.String SI_ADM_ADD = "SI_ADM_ADD_";
		private const System.String SI_ADM_DEL = "SI_ADM_DEL_";
		
		private const int BAG_FLAG = Property.BAG;
		/// <summary>
		/// This flag goes on every bag that will not be committed. findPropertyBag gives it to the
		/// delta bags when the main bag is committed, and to the main bag otherwise.
		/// </summary>
		private const int READONLY_FLAG = 33554432;
		
		virtual public int Count
		{
			get
			{
				LockRead();
				try
				{
					PropertyArrayHelper groupBag = GroupBagHelper;
					return groupBag.size();
				}
				finally
				{
					Unlock();
				}
			}
			
		}
		/// <summary>
		/// A null key leaves all three IDs at zero. Any non-null key must be a boxed Int32, or the
		/// cast throws.
		/// </summary>
		virtual protected internal System.Object BagIDs
		{
			set
			{
				if (value != null)
				{
					m_groupBagID = (System.Int32) value;
					m_addBagID = defineDeltaAddProp(m_groupBagID);
					m_remBagID = defineDeltaDelProp(m_groupBagID);
				}
			}
			
		}
		private PropertyArrayHelper GroupBagHelper
		{
			get
			{
				// Each helper is built once, on first use, and creates its bag if it is absent.
				// The main bag is committed only when m_isCommitMainBag is set; the delta bags are
				// committed only when it is not.
				if (m_groupBagHelper == null)
				{
					m_groupBagHelper = new PropertyArrayHelper(this.findPropertyBag(m_groupBagID, true, m_isCommitMainBag), PropertyIds.SI_TOTAL);
				}
				return m_groupBagHelper;
			}
		}
		private PropertyArrayHelper AddBagHelper
		{
			get
			{
				if (m_addBagHelper == null)
				{
					m_addBagHelper = new PropertyArrayHelper(this.findPropertyBag(m_addBagID, true, !m_isCommitMainBag), PropertyIds.SI_TOTAL);
				}
				return m_addBagHelper;
			}
		}
		private PropertyArrayHelper RemBagHelper
		{
			get
			{
				if (m_remBagHelper == null)
				{
					m_remBagHelper = new PropertyArrayHelper(this.findPropertyBag(m_remBagID, true, !m_isCommitMainBag), PropertyIds.SI_TOTAL);
				}
				return m_remBagHelper;
			}
		}
		
		private static readonly ILogger LOG = TraceManager.getLogger("com.crystaldecisions.sdk.occa.infostore.internal.ObjectRelatives");
		
		private PropertyBag m_topLevelBag;
		
		protected internal int m_groupBagID = 0;
		protected internal int m_addBagID = 0;
		protected internal int m_remBagID = 0;
		
		private PropertyArrayHelper m_groupBagHelper = null;
		private PropertyArrayHelper m_addBagHelper = null;
		private PropertyArrayHelper m_remBagHelper = null;
		
		private ReaderWriterLock m_rwLock;
		private bool m_isCommitMainBag = false;
		
		/// <summary> ObjectRelatives holds a set as a property bag with dynamic IDs (row
		/// ID in properties table). Perform the operations needed to read and
		/// modify the dynamic bag based on the name of the relationship.
		/// </summary>
		virtual protected internal int defineDeltaAddProp(int id)
		{
			return IDHelper.define(SI_ADM_ADD + IDHelper.idToName(id));
		}
		
		/// <summary> Define name delta del property name
		/// 
		/// </summary>
		/// <param name="id">name of the property
		/// </param>
		/// <returns> int
		/// </returns>
		virtual protected internal int defineDeltaDelProp(int id)
		{
			return IDHelper.define(SI_ADM_DEL + IDHelper.idToName(id));
		}
		
		private class AssociatesIterator : System.Collections.IEnumerator
		{
			virtual public System.Object Current
			{
				get
				{
					System.Object value;
					// Throws before the first MoveNext, after a remove, or when the list has
					// shrunk below the last index returned.
					if (m_last >= 0 && m_last < Enclosing_Instance.Count)
					{
						value = Enclosing_Instance.get_Renamed(m_last);
					}
					else
					{
						throw new System.ArgumentOutOfRangeException();
					}
					return value;
				}
				
			}
			private ObjectRelatives enclosingInstance;
			public ObjectRelatives Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private int m_pos = 0;
			private int m_last = - 1;
			public AssociatesIterator(ObjectRelatives enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(ObjectRelatives enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			virtual public bool MoveNext()
			{
				// Count is read again on every step, so items added during iteration are also
				// visited.
				bool result = m_pos < Enclosing_Instance.Count;
				if (result)
					m_last = m_pos++;
				return result;
			}
			
			/// <summary> Removes the associate returned last.
			/// </summary>
			virtual public void  remove()
			{
				// m_last is -1 before the first MoveNext and after each removal, so a second
				// remove for the same element throws.
				if (m_last < 0)
				{
					// no associate has been returned since the last removal
					throw new System.SystemException();
				}
				
				// now, remove the "associate".
				Enclosing_Instance.Remove(m_last);
				
				// adjust the "next" index to point to what will be the
				// next associate after the removed one, if necessary...
				if (m_last < m_pos)
				{
					m_pos--;
				}
				// ...and be sure that "last" is reset to indicate the
				// invariant that there is not yet an "associate" since
				// the last one returned has already been removed.
				m_last = - 1;
			}
			virtual public void  Reset()
			{
			}
		}
		/// <summary>
		/// Returns false and changes nothing if the ID is already present. Otherwise it cancels a
		/// pending removal of the same ID if there is one, and records an addition only when there
		/// was none, so an ID is never in both delta bags.
		/// </summary>
		virtual public bool add(int groupId)
		{
			//ensure writes to the relationships (bags) are atomic
			//and ensure thread safety
			LockModify();
			
			try
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("ObjectRelatives.add(): adding = " + groupId + " from relation " + IDHelper.idToName(m_groupBagID));
				}
				
				PropertyArrayHelper groupBagHelper = GroupBagHelper;
				
				if (indexOf(groupBagHelper, groupId) < 0)
				{
					groupBagHelper.Add(groupId);
					
					//Assume that delta contains the opposite of the group
					//when the addition was done,
					//remove obj from the removed list,
					// ... unless, of course, it's not there to begin with
					bool existsInRemovedList = false;
					// The bag is looked up without being created, so searching never adds an empty
					// remove bag.
					PropertyBag remBag = findPropertyBag(m_remBagID, false, !m_isCommitMainBag);
					if (remBag != null)
					{
						PropertyArrayHelper remList = RemBagHelper;
						int remPos = indexOf(remList, groupId);
						existsInRemovedList = (remPos >= 0 && remList.Remove(remPos) != null);
					}
					
					//if nothing has been removed let's assume
					//that object is added
					if (!existsInRemovedList)
					{
						PropertyArrayHelper aBagHelper = AddBagHelper;
						aBagHelper.Add(groupId);
					}
					
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				Unlock();
			}
		}
		
		virtual public System.Collections.IEnumerator GetEnumerator()
		{
			return new AssociatesIterator(this);
		}
		
		/// <summary>
		/// This is a linear search using Object.Equals, so boxed IDs compare by value. It returns
		/// -1 when the value is absent.
		/// </summary>
		private static int indexOf(PropertyArrayHelper list, System.Object value)
		{
			for (int i = 0; i < list.size(); i++)
			{
				if (System.Object.Equals(value, list.get(i)))
				{
					return i;
				}
			}
			return - 1;
		}
		
		private System.Object get_Renamed(int index)
		{
			LockRead();
			try
			{
				PropertyArrayHelper groupBag = GroupBagHelper;
				return groupBag.get(index);
			}
			finally
			{
				Unlock();
			}
		}
		
		/// <summary>
		/// This mirrors add. Removing an ID that is still a pending addition just drops it from the
		/// add bag; otherwise the removal is recorded in the remove bag.
		/// </summary>
		private System.Object Remove(int index)
		{
			//ensure add and delete are thread safe
			LockModify();
			try
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("ObjectRelatives.add(): removing = " + index + " from relation " + IDHelper.idToName(m_groupBagID));
				}
				
				PropertyArrayHelper groupBagHelper = GroupBagHelper;
				
				//remove obj from the group list
				System.Object obj = groupBagHelper.Remove(index);
				
				// Assume that delta contains the reverse of the group's content,
				// so remove the current item from the "added" list,
				// ...unless, of course, the "added" list doesn't exist.
				bool existsInAddedList = false;
				// Passing false keeps a missing add bag from being created just to be searched.
				PropertyBag addedBag = findPropertyBag(m_addBagID, false, !m_isCommitMainBag);
				if (addedBag != null)
				{
					PropertyArrayHelper addList = AddBagHelper;
					int addPos = indexOf(addList, obj);
					System.Object x = addPos >= 0 ? addList.Remove(addPos) : null;
					existsInAddedList = (x != null);
				}
				
				//if nothing has been added let's assume
				//that object is removed
				if (!existsInAddedList)
				{
					PropertyArrayHelper rBagHelper = RemBagHelper;
					rBagHelper.Add(obj);
				}
				
				return obj;
			}
			finally
			{
				Unlock();
			}
		}
		
		virtual public bool equals(System.Object o)
		{
			if (o == this)
			{
				return true;
			}
			
			if (!(o is ObjectRelatives))
			{
				return false;
			}
			
			// Elements are compared in enumeration order, and null matches only null.
			System.Collections.IEnumerator i1 = GetEnumerator();
			System.Collections.IEnumerator i2 = ((ObjectRelatives) o).GetEnumerator();
			
			while (i1.MoveNext() && i2.MoveNext())
			{
				System.Object o1 = i1.Current;
				System.Object o2 = i2.Current;
				if (!(o1 == null?o2 == null:o1.Equals(o2)))
					return false;
			}
			return (!(i1.MoveNext() || i2.MoveNext()));
		}
		
		/// <summary>
		/// This must run before any other member, because the lock and the top-level bag are only
		/// set here.
		/// </summary>
		virtual public void  initialize(System.Object key, IProperties topLevelBag, bool isOrderedList, bool isNewObj)
		{
			m_topLevelBag = (PropertyBag) topLevelBag;
			m_rwLock = new ReaderWriterLock();
			m_isCommitMainBag = isOrderedList;
			//Initialize bag ID variables
			BagIDs = key;
			
			//if object has just been created it won't have bags
			//for groups so - add all associates to add bag
			if (isNewObj && !m_isCommitMainBag)
			{
				PropertyArrayHelper groupBag = GroupBagHelper;
				int size = groupBag.size();
				if (size > 0)
				{
					PropertyArrayHelper addBag = AddBagHelper;
					for (int i = 0; i < size; i++)
					{
						System.Object id = groupBag.get(i);
						
						//If the id is not null it is a group
						if (id != null)
							addBag.Add(id);
					}
				}
			}
			
			if (LOG.isDebugEnabled())
			{
				if (m_isCommitMainBag)
				{
					LOG.debug("ObjectRelatives.initialize(): the main bag " + IDHelper.idToName(m_groupBagID) + " will be committed");
				}
				else
				{
					LOG.debug("ObjectRelatives.initialize(): the delta bags " + IDHelper.idToName(m_addBagID) + " and " + IDHelper.idToName(m_remBagID) + " will be committed");
				}
			}
		}
		
		public System.String toString()
		{
			System.String s = IDHelper.idToName(m_groupBagID) + " = ";
			// These lookups pass false so that printing never creates a bag, although an existing
			// bag can still have its read-only flag adjusted.
			if (findPropertyBag(m_groupBagID, false, m_isCommitMainBag) != null)
			{
				s += GroupBagHelper.ToString();
			}
			
			s += "; " + IDHelper.idToName(m_addBagID) + " = ";
			if (findPropertyBag(m_addBagID, false, !m_isCommitMainBag) != null)
			{
				s += AddBagHelper.ToString();
			}
			
			s += "; " + IDHelper.idToName(m_remBagID) + " = ";
			if (findPropertyBag(m_remBagID, false, !m_isCommitMainBag) != null)
			{
				s += RemBagHelper.ToString();
			}
			
			return s;
		}
		
		/// <summary>
		/// Returns the bag with this ID, or null when it is absent and createIfNotFound is false.
		/// If the bag's READONLY_FLAG disagrees with bagWillBeCommitted, the property is deleted
		/// and added again with the flag flipped, and the old bag value is reattached.
		/// </summary>
		private PropertyBag findPropertyBag(System.Object id, bool createIfNotFound, bool bagWillBeCommitted)
		{
			Property bagProp = m_topLevelBag.getItem(id);
			if (bagProp == null)
			{
				if (createIfNotFound)
				{
					bagProp = m_topLevelBag.addItem(id, null, BAG_FLAG | (bagWillBeCommitted?0:READONLY_FLAG));
					return (PropertyBag) bagProp.Value;
				}
				else
				{
					return null;
				}
			}
			else
			{
				int propFlags = bagProp.getFlags();
				
				// Equality here means a mismatch: the flag is set on a bag that is meant to be
				// committed, or clear on one that is not.
				if (bagWillBeCommitted == FlagHelper.isFlagSet(propFlags, READONLY_FLAG))
				{
					//Property exists, but is the wrong type.
					//There's no way to change a Property's flags, so unfortunately we
					//have to delete it and recreate it.
					System.Object obj = bagProp.Value;
					
					m_topLevelBag.delete(id);
					
					int newFlags = (bagWillBeCommitted?FlagHelper.unsetFlag(propFlags, READONLY_FLAG):FlagHelper.setFlag(propFlags, READONLY_FLAG));
					
					bagProp = m_topLevelBag.addItem(id, null, newFlags);
					bagProp.Value=obj;
				}
				
				return (PropertyBag) bagProp.Value;
			}
		}
		
		private void  LockRead()
		{
			// A timeout of -1 waits indefinitely.
			m_rwLock.AcquireReaderLock(- 1);
		}
		private void  LockModify()
		{
			m_rwLock.AcquireWriterLock(- 1);
		}
		/// <summary>
		/// Releases whichever lock this thread holds, checking the reader lock first. Calling it
		/// with no lock held throws.
		/// </summary>
		private void  Unlock()
		{
			if (m_rwLock.IsReaderLockHeld)
			{
				m_rwLock.ReleaseReaderLock();
			}
			else if (m_rwLock.IsWriterLockHeld)
			{
				m_rwLock.ReleaseWriterLock();
			}
			else
			{
				throw new System.ApplicationException("no lock held");
			}
		}
	}
}
