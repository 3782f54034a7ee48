/*
 * Holds one user's or group's security settings on a single InfoObject as five value sets built
 * from the same known IDs: explicit rights, rights found on parents, effective rights, inherited
 * rights and limits. Callers run preloadRights to register every known ID and prime values from
 * the cache, then loadRights to fill each set by aggregation mode, and saveRights to write
 * explicit rights and limits back. Two hidden rights, ADVANCED_INHERIT_FOLDERS and
 * ADVANCED_INHERIT_GROUPS, are taken out of m_rights after loading and held in their own fields.
 * When granted, they turn the matching advanced inheritance off, and saveRights puts them back
 * into m_rights just before saving. The Role property maps the current rights onto an entry of the
 * known-roles table, and setting it rebuilds m_rights from that role.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;
using System.Runtime.Remoting;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// <code>ObjectPrincipal</code> is an implementation of the
	/// <code>IObjectPrincipal</code> interface, which defines a set of
	/// security methods for individual InfoObjects. You can
	/// use the methods available through this interface to query or modify the
	/// security settings for individual InfoObjects. These security settings
	/// are applicable to both Users and Groups.
	/// </summary>
	internal class ObjectPrincipal:IObjectPrincipal
	{
		/// <summary>
		/// IDs of the two hidden rights; AdvancedInheritFolders and AdvancedInheritGroups read as
		/// true unless the matching right exists and is granted.
		/// </summary>
		private const int ADVANCED_INHERIT_FOLDERS = 64;
		private const int ADVANCED_INHERIT_GROUPS = 63;

		private int m_id;
		private string m_name;
		private SecurityRights m_rights;
		private SecurityRights m_rightsOnParent;
		private SecurityRights m_effectiveRights;
		private SecurityRights m_inheritedRights;
		private SecurityLimits m_limits;
		private bool m_principalOnParent;
		private Role m_role;
		private IRightID[] m_knownRights;
		private IRightID[] m_knownLimits;
		/// <summary>
		/// Known roles, indexed by role; the Role getter hands the table to Role.getRoleForRights
		/// and the setter reads its entries.
		/// </summary>
		private Hashtable m_knownRoles;
		private ISecuritySession m_session;

		public virtual int ID
		{
			get
			{
				return m_id;
			}
			
		}
		/// <summary>
		/// True when loadRights found no explicit rights for this principal on the object and
		/// filled m_rightsOnParent instead.
		/// </summary>
		public virtual bool Inherited
		{
			get
			{
				return m_principalOnParent;
			}
			
			// Only a change from true to false is accepted; false to true throws
			// SetInheritedException, and an unchanged value returns early. The rights sets are not
			// touched here.
			set
			{
				if (m_principalOnParent == value)
					return ;

				if (!m_principalOnParent)
				{
					// if it is false and you are trying to set it to true - this is not allowed  
					if (value)
						throw new SDKRuntimeException.SetInheritedException();
				}    // From true to false does not require any special processing  
				m_principalOnParent = false;
			}
			
		}
		public virtual string Name
		{
			get
			{
				return m_name;
			}
			
		}
		public virtual ISecurityRights Rights
		{
			get
			{
				return m_rights;
			}
			
		}
		/// <summary>
		/// Computed on first read and cached; while inherited, the role is matched against the
		/// rights found on parents instead of the explicit rights.
		/// </summary>
		public virtual IRole Role
		{
			get
			{
				if (m_role == null)
					m_role = BusinessObjects.Enterprise.Infostore.Internal.Role.getRoleForRights(m_knownRoles, m_principalOnParent ? m_rightsOnParent : m_rights, m_effectiveRights, m_principalOnParent);
				return m_role;
			}
			
            
			// A role missing from the table gives ADVANCED with an empty m_rights and clears
			// inheritance. For a known role, the inherited branch starts a fresh set with only the
			// role's rights granted. The other branch strips the role's IDs out of m_rights and
			// then replaces m_rights with a new set that holds just the role's rights, granted.
			// For example, a role with rights 3 and 5 applied to explicit rights {5, 7} yields {3,
			// 5}.
			set
			{
				m_role = (Role) m_knownRoles[value];
				if (m_role == null)
				{
					m_role = (Role) IRole_Fields.ADVANCED;
					m_principalOnParent = false;
					m_rights = new SecurityRights(m_session, m_knownRights);
				}
				else
				{
					if (m_principalOnParent)
					{
						m_principalOnParent = false;
						m_rights = new SecurityRights(m_session, m_knownRights);
						foreach(IRightID id in ((IRole) m_knownRoles[m_role]).toArray())
						{
							m_rights.add(id.ID).Granted = true;
						}
					}
					else
					{
						SecurityRights effectiveRights = new SecurityRights(m_session, m_knownRights);
						foreach(IRightID id in ((IRole) m_knownRoles[m_role]).toArray())
						{
							// clear an existing right before granting the role's right
							SecurityRights.SecurityRight currentRight = (SecurityRights.SecurityRight) m_rights.get(id.ID);
							if (currentRight != null)
							{
								m_rights.remove(id.ID);
							}
							SecurityRights.SecurityRight tempSecurityRight = (SecurityRights.SecurityRight) effectiveRights.add(id.ID);
							tempSecurityRight.Granted = true;
						}
						foreach(SecurityRights.SecurityRight right in m_rights)
						{
							effectiveRights.remove(right.ID);
						}
						m_rights = effectiveRights;
					}
					// Any known role grants both hidden rights, turning both advanced inheritance
					// flags off; saveRights later writes them.
					if (m_NoInheritFoldersRight == null)
					{
						m_NoInheritFoldersRight = new SecurityRights.SecurityRight(ADVANCED_INHERIT_FOLDERS, null, null);
					}
					m_NoInheritFoldersRight.Granted = true;
					if (m_NoInheritGroupsRight == null)
					{
						m_NoInheritGroupsRight = new SecurityRights.SecurityRight(ADVANCED_INHERIT_GROUPS, null, null);
					}
					m_NoInheritGroupsRight.Granted = true;
				}
			}
			
		}
		public virtual ISecurityRights InheritedRights
		{
			get
			{
				return m_inheritedRights;
			}
			
		}
		/// <summary>
		/// The setter is ignored while inherited. True drops the hidden right so saveRights will
		/// not add it; false creates it if needed and grants it.
		/// </summary>
		public virtual bool AdvancedInheritGroups
		{
			get
			{
				return ((m_NoInheritGroupsRight == null) || (m_NoInheritGroupsRight.Granted == false));
			}
			
			set
			{
				if (m_principalOnParent)
					return ;

				if (value == true)
				{
					if (m_NoInheritGroupsRight != null)
					{
						m_NoInheritGroupsRight = null;
					}
				}
				else
				{
					if (m_NoInheritGroupsRight == null)
					{
						m_NoInheritGroupsRight = new SecurityRights.SecurityRight(ADVANCED_INHERIT_GROUPS, null, null);
					}
					m_NoInheritGroupsRight.Granted = true;
				}
			}
			
		}
		public virtual bool AdvancedInheritFolders
		{
			get
			{
				return ((m_NoInheritFoldersRight == null) || (m_NoInheritFoldersRight.Granted == false));
			}
			
			set
			{
				if (m_principalOnParent)
					return ;

				if (value == true)
				{
					if (m_NoInheritFoldersRight != null)
					{
						m_NoInheritFoldersRight = null;
					}
				}
				else
				{
					if (m_NoInheritFoldersRight == null)
					{
						m_NoInheritFoldersRight = new SecurityRights.SecurityRight(ADVANCED_INHERIT_FOLDERS, null, null);
					}
					m_NoInheritFoldersRight.Granted = true;
				}
			}
			
		}
		/// <summary>
		/// Bit mask of RIGHTS and LIMITS, set by loadRights when the matching sets hold entries
		/// after pruning.
		/// </summary>
		public virtual int AttributesSet
		{
			get
			{
				return (m_isRightsPrincipal?IObjectPrincipal_Fields.RIGHTS:0) | (m_isLimitsPrincipal?IObjectPrincipal_Fields.LIMITS:0);
			}
			
		}
		public virtual ISecurityLimits Limits
		{
			get
			{
				return m_limits;
			}
			
		}
		private ISecurityRight m_NoInheritFoldersRight = null;
		private ISecurityRight m_NoInheritGroupsRight = null;
		private bool m_isRightsPrincipal = false;
		private bool m_isLimitsPrincipal = false;
		
		/// <summary>
		/// Creates empty sets only; IDs are registered later by preloadRights, which walks
		/// knownRights and knownLimits, so both arrays must be non-null.
		/// </summary>
		public ObjectPrincipal(int id, string name, IRightID[] knownRights, 
			IRightID[] knownLimits, Hashtable knownRoles, ISecuritySession session)
		{
			m_id = id;
			m_name = name;
			m_session = session;
			
			// initialize rights
			m_rights = new SecurityRights(m_session, knownRights);
			m_rightsOnParent = new SecurityRights(m_session, knownRights);
			m_limits = new SecurityLimits(m_session, knownLimits);
			m_effectiveRights = new SecurityRights(m_session, knownRights);
			m_inheritedRights = new SecurityRights(m_session, knownRights);
			
			m_knownRights = knownRights;
			m_knownLimits = knownLimits;
			m_knownRoles = knownRoles;
		}
		
		/// <summary>
		/// Formats as the name and ID in parentheses, e.g. "(admins 12)".
		/// </summary>
		public override string ToString()
		{
			StringBuilder tmp = new StringBuilder();
			tmp.Append('(');
			tmp.Append(m_name);
			tmp.Append(' ');
			tmp.Append(m_id);
			tmp.Append(')');
		    return tmp.ToString();
		}
		
		/// <summary>
		/// Must run before loadRights so the sets contain entries to fill. Every known right goes
		/// into all four rights sets, but the hidden IDs go into only three of them, not
		/// m_inheritedRights. m_inheritedRights is also left out of the cache preload.
		/// </summary>
		public virtual void  preloadRights(ICacheControllerAdmin cacheAdmin, int objectID, string type)
		{
			// rights
			for (int i = 0; i < m_knownRights.Length; i++)
			{
				IRightID right = m_knownRights[i];
				m_rights.add(right.ID);
				m_rightsOnParent.add(right.ID);
				m_effectiveRights.add(right.ID);
				m_inheritedRights.add(right.ID);
			}
			m_rights.addHidden(ADVANCED_INHERIT_FOLDERS);
			m_rights.addHidden(ADVANCED_INHERIT_GROUPS);
			m_rightsOnParent.addHidden(ADVANCED_INHERIT_FOLDERS);
			m_rightsOnParent.addHidden(ADVANCED_INHERIT_GROUPS);
			m_effectiveRights.addHidden(ADVANCED_INHERIT_FOLDERS);
			m_effectiveRights.addHidden(ADVANCED_INHERIT_GROUPS);
			
			// limits
			for (int i = 0; i < m_knownLimits.Length; i++)
			{
				IRightID limit = m_knownLimits[i];
				m_limits.Add(limit.ID);
			}
			
			// preload on all
			m_rights.preloadRights(cacheAdmin, objectID, m_id, type);
			m_rightsOnParent.preloadRights(cacheAdmin, objectID, m_id, type);
			m_effectiveRights.preloadRights(cacheAdmin, objectID, m_id, type);
			m_limits.preloadRights(cacheAdmin, objectID, m_id, type);
		}

        /// <summary>
        /// Each set is loaded with its own aggregation mode; explicit rights come first because
        /// their count decides whether the principal is treated as inherited.
        /// </summary>
        public virtual void loadRights(IRightsAdmin rightsAdmin, int objectID, string type)
        {
            // load all rights values on the object
            m_rights.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_PRINCIPAL_ON_OBJECT);

            // The hidden rights are captured here, before they are removed from m_rights below, so
            // the flags and saveRights can still use them.
            m_NoInheritFoldersRight = m_rights.get(ADVANCED_INHERIT_FOLDERS);
            bool advancedInheritFoldersTrue = ((m_NoInheritFoldersRight == null) || (m_NoInheritFoldersRight.Granted == false));

            m_NoInheritGroupsRight = m_rights.get(ADVANCED_INHERIT_GROUPS);
            bool advancedInheritGroupsTrue = ((m_NoInheritGroupsRight == null) || (m_NoInheritGroupsRight.Granted == false));

            // if no principal specific rights were defined on the object:
            if (m_rights.existing() == 0)
            {
                // if the principal is not specific on the parents as well, the principal iss probably just some arbitrary principal with no relation at all:
                m_rightsOnParent.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_PRINCIPAL_ON_PARENTS);
                // With no explicit rights on the object, the rights on parents are loaded and the
                // principal is marked inherited.
                m_principalOnParent = true;
            }

            // load all limit values on the object
            m_limits.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_PRINCIPAL_ON_OBJECT);
            // Limits fall back to the values found on parents when none are set on the object
            // itself.
            if (m_limits.existing() == 0)
            {
                m_limits.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_PRINCIPAL_ON_PARENTS);
            }

            // load all effective rights that the principal has
            m_effectiveRights.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_EFFECTIVE);

            // load all inherited rigths - any groups from parents:
            if (m_principalOnParent)
            {
                // An inherited principal's inherited rights are its effective rights.
                m_inheritedRights.copy(m_effectiveRights);
            }
            else if (advancedInheritGroupsTrue && advancedInheritFoldersTrue != false)
            {
                // Both advanced inheritances on: load groups on the object and parents together
                // with the principal on the parents.
                m_inheritedRights.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_GROUPS_ON_OBJECT_AND_PARENTS_PRINCIPAL_ON_PARENT);
            }
            else if (advancedInheritFoldersTrue)
            {
                // Folder inheritance only: load the principal's rights on parents. If neither
                // inheritance is on, the set keeps only its registered entries.
                m_inheritedRights.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_PRINCIPAL_ON_PARENTS);
            }
            else if (advancedInheritGroupsTrue)
            {
                // Group inheritance only: load the groups' rights on this object.
                m_inheritedRights.loadRights(rightsAdmin, objectID, m_id, type, CeRightAggregation.CE_AGG_GROUPS_ON_OBJECT);
            }

            // Every set is pruned before the size checks below, so those checks count only loaded
            // entries.
            m_rights.removeNonExistent();
            m_rightsOnParent.removeNonExistent();
            m_effectiveRights.removeNonExistent();
            m_limits.removeNonExistent();
            m_inheritedRights.removeNonExistent();

            // The hidden IDs are still in m_rights at this point, so a granted no-inherit right
            // alone is enough to make this a rights principal.
            if (m_rights.size() != 0 || m_rightsOnParent.size() != 0)
            {
                m_isRightsPrincipal = true;
            }
            if (m_limits.size() != 0)
            {
                m_isLimitsPrincipal = true;
            }

            // remove hidden rights that were added to every principal to denote it's role but really shouldn't.
            m_rights.remove(ADVANCED_INHERIT_FOLDERS);
            // The hidden rights leave the visible sets here but survive in the m_NoInherit fields.
            m_rights.remove(ADVANCED_INHERIT_GROUPS);
            m_inheritedRights.remove(ADVANCED_INHERIT_FOLDERS);
            m_inheritedRights.remove(ADVANCED_INHERIT_GROUPS);
        }
		
		/// <summary>
		/// Puts the kept hidden rights back into m_rights before saving, so turned-off inheritance
		/// is stored along with the explicit rights.
		/// </summary>
		public virtual void  saveRights(IRightsAdmin rightsAdmin, int objectID, System.String type)
		{
			// save all rights
			if (m_NoInheritFoldersRight != null)
			{
				m_rights.addHidden((AbstractRight) m_NoInheritFoldersRight);
			}
			if (m_NoInheritGroupsRight != null)
			{
				m_rights.addHidden((AbstractRight) m_NoInheritGroupsRight);
			}
			m_rights.saveRights(rightsAdmin, objectID, m_id, type);
			m_limits.saveRights(rightsAdmin, objectID, m_id, type);
		}
		
		/// <summary>
		/// Clears every value in rights and limits and drops the hidden rights, so a following
		/// saveRights has nothing to re-add.
		/// </summary>
		internal virtual void  setRemoved()
		{
			m_rights.removeAllValues();
			m_limits.removeAllValues();
			m_NoInheritFoldersRight = null;
			m_NoInheritGroupsRight = null;
		}
	}
}
