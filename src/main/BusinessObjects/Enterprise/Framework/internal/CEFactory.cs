using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Framework.Internal {
    ///
    /// 
    ///	Enterprise factory class to create Enterprise session.
    ///	The singleton instance is obtained through the Factory property.
    /// 
    public class CEFactory {
		/// <summary>
		/// This property returns a singleton CEFactory instance.
		///</summary>
		/// <returns>
		/// a singleton CEFactory instance.
		/// </returns>
		///<exception method="getFactory">
		///  throw no exception
		/// </exception>
        public static CEFactory Factory
        {
            get
            {
                // Locking on the type object makes the null check and the creation one atomic
                // step, so callers racing on first use all get the same instance. Every read takes
                // the lock.
                lock (typeof(CEFactory))
                {
                    if (singleton == null)
                    {
                        singleton = new CEFactory();
                    }
                    return singleton;
                }
            }
        }
        /// <summary>
        /// This method returns a new Enterprise session based on a security session.
        /// 
        ///</summary>
        /// <param name="logon"> a user logon-specific security session
        /// </param>
        /// <returns>
        /// a new Enterprise session
        /// </returns>
        ///<exception method="makeSession">
        ///  throw no exception
        /// </exception>
        virtual public IEnterpriseSession makeSession(ISecuritySession logon) {
			// Each call builds a new session over the given logon. Nothing is cached or shared
			// here.
			return new EnterpriseSession(logon);
		}
        /// <summary>
        /// This method returns a session manager to manage Enterprise session.
        /// 
        ///</summary>
        /// <returns>
        /// a session manager.
        /// </returns>
        ///<exception method="makeSessionMgr">
        ///  throw no exception
        /// </exception>
        virtual public ISessionMgr makeSessionMgr() {
			return new SessionMgr();
		}
        /// <summary>
        /// Created on the first read of Factory and never reset afterwards.
        /// </summary>
        private static CEFactory singleton;
    }
}
