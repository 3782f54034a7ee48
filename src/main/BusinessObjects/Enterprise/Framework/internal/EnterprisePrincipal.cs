using System;
using System.Security.Principal;

namespace BusinessObjects.Enterprise.Framework.Internal {
	/// <summary>
	/// Enterprise user represented by a session token
	/// and a user name under a cluster.
	/// </summary>
	[Serializable]
	public class EnterprisePrincipal : IEnterprisePrincipal, IPrincipal {
		private string m_token = null;
		private string m_userName = null;
		private string m_clusterName = null;
		/// <summary>
		/// The constructor never sets this, so it stays null until the Session setter is used.
		/// </summary>
		private BusinessObjects.Enterprise.Security.Internal.ISecuritySession m_session = null;


		public virtual string Token {
			get {
				return m_token;
			}
		}

		public virtual BusinessObjects.Enterprise.Security.Internal.ISecuritySession Session {
			get {
				return m_session;
			}
			
			set {
				m_session = value;
			}
			
		}

		/// <summary>
		/// Construct a new Enterprise principal.
		/// 
		/// </summary>
		/// <param name="token">
		/// session token
		/// </param>
		/// <param name="userName">
		/// user name associated with this session
		/// </param>
		/// <param name="clusterName">
		/// cluster name associated with this session
		/// </param>
		public EnterprisePrincipal(string token, string userName, string clusterName) {
            m_token = token;
            m_userName = userName;
            m_clusterName = clusterName;
		}

		/// <summary>
		/// Get the name of this principal.
		/// </summary>
		public virtual string getName() {
            return m_userName;
		}

		/// <summary>
		/// Get the identity of this principal; always null.
		/// </summary>
        public IIdentity Identity {
            get {
			return null;
		}
        }

        public bool IsInRole(string role) {
            // Role checks are not supported, and every call throws.
            throw new SystemException();
        }

        /// <summary>
        /// check whether two principals are equal, i.e.,
        /// either the user name and cluster name are same or the object is itself.
        /// 
        /// </summary>
        /// <param name="obj">
        /// object to be compared with
        /// </param>
        /// <returns>
        /// <code>true</code> if two principals are equal. Otherwise, <code>false</code>
        /// </returns>
		/// <seealso cref="System.Object.Equals(object)"/>
        public override bool Equals(Object obj) {
            if (obj == this) {
                return true;
            } else if (obj is EnterprisePrincipal) {
                EnterprisePrincipal em = (EnterprisePrincipal)obj;
                // The user and cluster names are compared without regard to case, and the token
                // and session are ignored. Two principals for the same user and cluster with
                // different tokens are therefore equal. A null name on either side throws
                // NullReferenceException.
                return m_userName.ToUpper().Equals(em.m_userName.ToUpper()) && m_clusterName.ToUpper().Equals(em.m_clusterName.ToUpper());
            }
            return false;
        }

        /// <summary>
        /// get hash code of this principal.
        /// 
        /// </summary>
        /// <returns>
        /// hash code
        /// </returns>
		/// <seealso cref="System.Object.GetHashCode"/>
        public override int GetHashCode() {
            // This must upper-case the names the same way Equals does, so that equal principals
            // hash alike. The sum of the two hashes wraps on overflow in the default unchecked
            // context.
            return m_userName.ToUpper().GetHashCode() + m_clusterName.ToUpper().GetHashCode();
        }

		/// <summary>
		/// Get a string representation of this principal
		///  
		/// </summary>
		/// <returns>
		/// string representation  
		/// </returns>
		/// <seealso cref="System.Object.ToString"/>
        public override string ToString() {
            return "User name:" + m_userName + ", Cluster:" + m_clusterName;
		}
	}
}
