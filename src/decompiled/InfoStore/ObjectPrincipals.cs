/*
 * Holds the principals attached to one object's security settings, keyed by integer id, and moves
 * their rights between the object and a rights store. Principals enter either through the public
 * add, which creates one on demand with advanced-inheritance defaults, or through preloadRights,
 * which stores each principal the cache reports under its name. remove only marks a principal and
 * records it in a second table, while the principal stays in the main table. saveRights writes the
 * recorded removals first and then every principal in the main table. Each principal shares the
 * known rights, limits, roles and session given to the constructor.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
	using System;
	
	using IRightsAdmin = BusinessObjects.Enterprise.Security.Internal.IRightsAdmin;
	using ICacheControllerAdmin = BusinessObjects.Enterprise.Security.Internal.ICacheControllerAdmin;
	using IBatch = BusinessObjects.Enterprise.Security.Internal.IBatch;

    internal class ObjectPrincipals:IObjectPrincipals
	{
		private int m_type = (int) ISecurityInfoFields.CeRightModes.ALL; // loadRights always loads all rights
		private const int PRINCIPAL_COMMIT_LIMIT = 100;
		/// <summary>
		/// Principals by id; removed principals remain here as well as in m_removed.
		/// </summary>
		private System.Collections.IDictionary m_principals;
		private System.Collections.IDictionary m_removed;
		private IRightID[] m_knownRights;
		private IRightID[] m_knownLimits;
		private System.Collections.Hashtable m_knownRoles;
		private BusinessObjects.Enterprise.Security.Internal.ISecuritySession m_session;
		
		public int gettype()
		{
			return m_type;
		}

		public ObjectPrincipals(IRightID[] knownRights, IRightID[] knownLimits, System.Collections.Hashtable knownRoles, BusinessObjects.Enterprise.Security.Internal.ISecuritySession session)
		{
			m_principals = new System.Collections.Hashtable();
			m_removed = new System.Collections.Hashtable();
			m_knownRights = knownRights;
			m_knownLimits = knownLimits;
			m_knownRoles = knownRoles;
			m_session = session;
		}
		
		/// <summary>
		/// An existing principal for the id is returned unchanged. Only a newly created one gets an
		/// empty name, non-inherited state and the advanced role with inheritance from both groups
		/// and folders.
		/// </summary>
		public virtual IObjectPrincipal add(int id)
		{
			System.Int32 ownerID_Renamed = id;
			ObjectPrincipal principal = (ObjectPrincipal) m_principals[ownerID_Renamed];
			if (principal == null)
			{
				principal = new ObjectPrincipal(id, "", m_knownRights, m_knownLimits, m_knownRoles, m_session);
				m_principals[id] = principal;
				
				principal.Inherited = false;
				principal.AdvancedInheritGroups = true;
				principal.AdvancedInheritFolders = true;
				principal.Role = IRole_Fields.ADVANCED;
			}
			
			return principal;
		}
		
		public virtual IObjectPrincipal get_Renamed(int id)
		{
			return (IObjectPrincipal) m_principals[id];
		}
		
		public virtual System.Collections.IEnumerator iterator()
		{
			return m_principals.Values.GetEnumerator();
		}
		
		/// <summary>
		/// The id must already be present: for a missing id the table yields null and the
		/// setRemoved call throws. The principal is not taken out of m_principals, so size,
		/// iterator and loadRights still include it.
		/// </summary>
		public virtual void  remove(int id)
		{
			System.Int32 ownerID_Renamed = id;
			ObjectPrincipal principal = (ObjectPrincipal) m_principals[ownerID_Renamed];
			principal.setRemoved();
			
			m_removed[ownerID_Renamed] = principal;
		}
		
		public virtual int size()
		{
			return m_principals.Count;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			buff.Append('(');
			System.Collections.IEnumerator it = m_principals.Values.GetEnumerator();
			while (it.MoveNext())
			{
				ObjectPrincipal principal = (ObjectPrincipal) it.Current;
				buff.Append(principal.ToString());
			}
			
			buff.Append(')');
			return buff.ToString();
		}
		
		/// <summary>
		/// Unlike the public add, this overload always creates a new principal and replaces any
		/// principal already stored under the same id.
		/// </summary>
		internal virtual IObjectPrincipal add(int id, System.String name)
		{
			ObjectPrincipal principal = new ObjectPrincipal(id, name, m_knownRights, m_knownLimits, m_knownRoles, m_session);
			m_principals[id] = principal;
			return principal;
		}
		
		/// <summary>
		/// Asks the cache to load the object's principals and registers each one by id and name. It
		/// then preloads their rights in batches of at most PRINCIPAL_COMMIT_LIMIT, with each batch
		/// opened by batch and closed by commit.
		/// </summary>
		internal virtual void  preloadRights(ICacheControllerAdmin cache, int objectID, System.String type)
		{
			BusinessObjects.Enterprise.Holder.Internal.ArrayHolder holder = new BusinessObjects.Enterprise.Holder.Internal.ArrayHolder();
			cache.cachePrincipals("#" + objectID, type);
			((IRightsAdmin)cache).getPrincipals("#" + objectID, type, holder);
			BusinessObjects.Enterprise.Security.Internal.IPrincipal[] principals = (BusinessObjects.Enterprise.Security.Internal.IPrincipal[]) holder.get_Renamed();
			
			for (int i = 0; i < principals.Length; i++)
			{
				// The first character of each principal id is dropped before parsing; the rest
				// must be an integer or Parse throws.
				int id = System.Int32.Parse(principals[i].ID.Substring(1));
				add(id, principals[i].Name);
			}
			
			// We add our principals to the cache (only the <=100 at a time).
			int nBatches = m_principals.Count / PRINCIPAL_COMMIT_LIMIT;
			if ((m_principals.Count % PRINCIPAL_COMMIT_LIMIT) != 0)
			{
				nBatches++;
			}
			int itemNum = 0;
			System.Collections.IEnumerator it = m_principals.Values.GetEnumerator();
			for (int batch = 0; batch < nBatches; batch++)
			{
				// Cache the rights we are about to load.
				cache.batch();
				// itemNum and the enumerator both carry over between batches, so batch 1 handles
				// items 100 to 199; MoveNext returning false ends the final partial batch.
				for (; (itemNum < (batch + 1) * PRINCIPAL_COMMIT_LIMIT) && it.MoveNext(); itemNum++)
				{
					ObjectPrincipal item = (ObjectPrincipal) it.Current;
					item.preloadRights(cache, objectID, type);
				}
				// Commit the cached rights.
				cache.commit();
			}
		}
		
		internal virtual void  loadRights(IRightsAdmin source, int objectID, System.String type)
		{
			System.Collections.IEnumerator it = m_principals.Values.GetEnumerator();
			while (it.MoveNext())
			{
				ObjectPrincipal principal = (ObjectPrincipal) it.Current;
				principal.loadRights(source, objectID, type);
			}
		}
		
		internal virtual void  saveRights(IRightsAdmin dest, int objectID, System.String type)
		{
			System.Collections.IEnumerator it = m_removed.Values.GetEnumerator();
			while (it.MoveNext())
			{
				System.Object obj = it.Current;
				ObjectPrincipal principal = (ObjectPrincipal) obj;
				principal.saveRights(dest, objectID, type);
			}
			
			// Doesn't remove removed principals because we need them later to build
			// rights diffs.
			it = m_principals.Values.GetEnumerator();
			while (it.MoveNext())
			{
				System.Object obj = it.Current;
				ObjectPrincipal principal = (ObjectPrincipal) obj;
				principal.saveRights(dest, objectID, type);
			}
		}
		
		/// <summary>
		/// Enumerates the values of m_principals and casts each one to AbstractRight. Current
		/// remembers the last value returned, so that remove can record it in m_removed under its
		/// ID. Reset does nothing.
		/// </summary>
		internal class SecuritySetIterator:System.Collections.IEnumerator
		{
			private void  InitBlock(ObjectPrincipals enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  Reset()
			{
			}
			public virtual System.Object Current
			{
				get
				{
					m_lastRight = (AbstractRight) m_internal.Current;
					return m_lastRight;
				}
				
			}
			public ObjectPrincipals Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			internal System.Collections.IEnumerator m_internal;
			private ObjectPrincipals enclosingInstance;
			internal AbstractRight m_lastRight;
			public SecuritySetIterator(ObjectPrincipals enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_internal = Enclosing_Instance.m_principals.Values.GetEnumerator();
			}
			
			public virtual bool MoveNext()
			{
				return m_internal.MoveNext();
			}
			
			/// <summary>
			/// Must follow a read of Current; before that m_lastRight is null and reading its ID
			/// throws.
			/// </summary>
			public void  remove()
			{
				// Save the object in the list of removed rights.
				System.Int32 rightID = m_lastRight.ID;
				Enclosing_Instance.m_removed[rightID] = m_lastRight;
			}
		}
	}
}
