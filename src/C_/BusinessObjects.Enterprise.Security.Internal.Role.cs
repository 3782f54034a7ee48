using System;
using System.Collections;
using System.Globalization;
using System.Text;

using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Collections;

namespace BusinessObjects.Enterprise.Infostore.Internal {
    /// <summary>
    /// Class Role. This class encapsulates an authorization or security role.
    /// It is constructed from an array of rights represented as their wire-id
    /// value.
    /// </summary>
    public class Role : IRole, IPersistRole {
        private int m_id;
        private string m_description;
        private Set m_rights;

        /// <summary>
        /// Gets the role ID for use in persistent structures.
        /// </summary>
        public virtual int ID {
            get {
                return m_id;
            }
        }

        /// <summary>
        /// Gets the Role Description ID for use in resource lookup.
        /// </summary>
        /// <returns></returns>
        public virtual string DescriptionID {
            get {
                return m_description;
            }
        }

        // getRoleForRights returns the role associated
        // with a given the set of rights. The rights
        // are being represented as the rightID's of
        // the rights that are granted.
        //
        // A Role is a collection of RightsIDs.
        // User/Group hangs around this collection
        // to describe its intersection of rights.
        //
        // In general if we want to return the role of an object,
        // then we pass in as rights the INHERIT property.
        // When we want to return the role of a "Principal",
        // then we pass as rights the Privileged property.
        internal static Role getRoleForRights(IDictionary knownRoles,
                SecurityRights rightValues, SecurityRights effectiveValues,
                bool rightsAreFromParent) {
            // These rights are "effective," ie. they include
            // inherited rights from the parent.

            ISecurityRight noInheritFoldersRight = rightValues.get(BusinessObjects.Enterprise.Security.Internal.SecurityIDs.SEC_ID_NoInheritFolders);
            // A missing NoInheritFolders right means the same as one that is present but not
            // granted: the principal inherits from folders.
            bool inheritsFolders = noInheritFoldersRight == null || !noInheritFoldersRight.Granted;

            ISecurityRight noInheritGroupsRight = rightValues.get(BusinessObjects.Enterprise.Security.Internal.SecurityIDs.SEC_ID_NoInheritGroups);
            // Unless the rights come from the parent, inheriting from groups or folders gives
            // ADVANCED before any role is compared.
            bool inheritsGroups = noInheritGroupsRight == null || !noInheritGroupsRight.Granted;

            // If the principal inherits from groups or folders then we're not user of any kind
            // unless rightsAreFromParent is true which is set only by the User Group
            // database plugin (userInfo.cs) for AdvancedUsers when getGroups() is
            // called.
            if (!rightsAreFromParent && (inheritsGroups || inheritsFolders))
                return (Role)IRole_Fields.ADVANCED;


            // See if they match a role exactly.
            // WARNING this is doing a linear search on a HashMap -
            // it may be necessary to have a special way to access
            // the predefined roles.
            // See if we have a direct match for the defined Roles.


            // Be very conservative and only say an object
            // has a certain role if it has exactly the same
            // right values as the predefined role.

            // Just checking for cardinality is wrong since
            // a user can have extraneous rights that don't
            // belong to any role, and still have one of
            // roles.
            IEnumerator enumerator = knownRoles.Values.GetEnumerator();
            // With an empty knownRoles, or no exact match, the result is ADVANCED.
            while (enumerator.MoveNext()) {
                IRole role = (IRole)enumerator.Current;

                IRightID[] roleRights = role.toArray();
                int numMatchedRights = 0;
                // Each role starts with one count for every no-inherit entry present in
                // effectiveValues, granted or not, so those entries are not treated as extra
                // rights in the exact-size test below.
                int numMatchedEffectiveRights = 0;

                // Count the no-inherit rights of folders and groups that are
                // present in the effective values.
                if (effectiveValues.get(BusinessObjects.Enterprise.Security.Internal.SecurityIDs.SEC_ID_NoInheritFolders) != null)
                    numMatchedEffectiveRights++;
                if (effectiveValues.get(BusinessObjects.Enterprise.Security.Internal.SecurityIDs.SEC_ID_NoInheritGroups) != null)
                    numMatchedEffectiveRights++;

                // For this defined Role, check all its rights
                // exactly match the actual rights of this PrincipalInfo.
                if (roleRights.Length + numMatchedEffectiveRights
                        <= effectiveValues.size()) {
                    // The loop runs only when the role's rights plus the counted entries fit in
                    // effectiveValues, because a role needing more rights than the principal has
                    // can never match.
                    for (int j = 0; j < roleRights.Length; j++) {
                        IRightID roleRight = roleRights[j];

                        AbstractRight right = (AbstractRight)
                            effectiveValues.get(roleRight.ID);
                        // A right that is present but not granted is not counted, so
                        // numMatchedRights falls short and this role cannot match.
                        if (right != null && ((ISecurityRight)right).Granted) {
                            numMatchedRights++;

                            // If we're an Advanced/Owner role then the effective values
                            // won't include the effective rights "as if" this were
                            // a User/Inherited profile.  In this case we need to reverse
                            // the sense of the effective right ourselves.
                            if (!roleRight.IsOwner && effectiveValues.get(
                                roleRight.ID | BusinessObjects.Enterprise.Security.Internal.SecurityIDs.OWNER) != null) {
                                // An owner-flagged twin (the ID OR'd with OWNER) that is present
                                // is counted too. For example, a role with 3 rights, both
                                // no-inherit entries present and one twin needs effectiveValues to
                                // hold exactly 3 + 2 + 1 = 6 entries.
                                numMatchedEffectiveRights++;
                            }
                        }
                    }
                    // If we had a complete match of the roles rights, and all
                    // of the marches were explicit, then return this role.
                    // Otherwise continue.
                    if (numMatchedRights == roleRights.Length
                            && numMatchedRights + numMatchedEffectiveRights
                                == effectiveValues.size()) {
                        // This role is returned only when every one of its rights is granted and
                        // effectiveValues holds nothing else beyond the no-inherit entries and
                        // twins. Any extra right skips the role, and the first match in the
                        // dictionary's enumeration order wins.
                        return (Role)role;
                    }
                }
            }
            // Didn't find a matching defined role. Create an Advanced Role
            return (Role)IRole_Fields.ADVANCED;
        }

        /// <summary>
        /// Makes a Role.
        /// </summary>
        /// <param name="id"> The role ID.</param>
        /// <param name="description"> The role's description. </param>
        public static IRole makeRole(int id, string description) {
            foreach (Role role in IRole_Fields.ALL_ROLES) {
                if (role.m_id == id) {
                    // for now, we construct a lite version of the role.
                    // this should be not constructed lite but simply be
                    // immutable.
                    int[] tmpOTHER_RIGHTS = new int[0];
                    // The ID must be one in ALL_ROLES, but a new Role with no rights is returned.
                    // It still equals the listed role because equality and hash use only the ID.
                    return new Role(id, description, tmpOTHER_RIGHTS);
                }
            }

            // Couldn't find it. Bad ID.
            throw new ArgumentException(Convert.ToString(id));
        }

        /// <summary>
        /// Gets a Role.
        /// </summary>
        /// <param name="id"></param>
        public static IRole getRole(int id) {
            foreach (Role role in IRole_Fields.ALL_ROLES) {
                if (role.m_id == id) {
                    // This returns the shared instance from ALL_ROLES. An unknown ID throws
                    // ArgumentException with the ID as its message.
                    return role;
                }
            }

            // Couldn't find it. Bad ID.
            throw new ArgumentException(Convert.ToString(id));
        }

        /// <summary>
        /// A Role is a collection of rightIDs. rights should not be null.
        /// </summary>
        /// <param name="id"> The role ID.</param>
        /// <param name="description"> The description of this role.</param>
        /// <param name="rights">An array of rightIDs. </param>
        public Role(int id, string description, int[] rights) {
            m_id = id;
            m_description = description;
            // rights must not be null, since rights.Length is read before any rights are added.
            m_rights = new Set(rights.Length);

            initRights(rights);
        }

        public void initRights(int[] rights) {
            lock (m_rights) {
                for (int i = 0; i < rights.Length; i++) {
                    int rid = rights[i];
                    /* rightID must be immutable */
                    m_rights.Add(new RightID(rid));
                }
            }
        }

        public virtual void addRights(int[] rights) {
        }

        public virtual void addPluginRights(IRightID[] rights) {
            lock (m_rights) {
                // Plugin rights join the same set under the same lock that initRights uses.
                m_rights.AddAll(new ArrayList(rights));
            }
        }

        public string getDescription(CultureInfo locale) {
            // When no string exists for this ID, the "unknown" resource is used instead.
            String result = ResMgr.GetString(m_id);
            if (result == null) {
                result = ResMgr.GetString("unknown");
            }
            return result;
        }

        /// <summary>
        /// Return an iterator over the RightIDs in this role.
        /// </summary>
        public IEnumerator GetRightsEnumerator() {
            IEnumerator result;
            lock (m_rights) {
                result = m_rights.GetEnumerator();
            }
            return result;
        }

        /// <summary>
        /// The number of rights in this group
        /// </summary>
        public virtual int size() {
            int result;
            lock (m_rights) {
                result = m_rights.Count;
            }
            return result;
        }

        public virtual IRightID[] toArray() {
            IRightID[] result;
            lock (m_rights) {
                result = (IRightID[])m_rights.ToArray(typeof(IRightID));
            }
            return result;
        }

        public override bool Equals(Object obj) {
            if (obj is Role) {
                Role r = (Role)obj;
                // Only the ID is compared, so roles with different rights or descriptions are
                // equal when their IDs match.
                return r.m_id == m_id;
            }
            return false;
        }

        public override int GetHashCode() {
            // The hash is the ID, which keeps it consistent with Equals.
            return m_id;
        }

        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append('(');
            // The output has the form "(id description rid rid )", for example "(3 desc 1 2 )" for
            // a role with two rights.
            sb.Append(m_id);
            sb.Append(' ');
            sb.Append(m_description);
            sb.Append(' ');
            foreach (IRightID right in m_rights) {
                sb.Append(right.ID);
                sb.Append(' ');
            }
            sb.Append(')');
            return sb.ToString();
        }

        private static readonly int[] OTHER_RIGHTS = {
            0x20000041,  0x20000003,  0x20000008,  0x20000016,  0x00000040,
            0x0000003F
        };
    }
}
