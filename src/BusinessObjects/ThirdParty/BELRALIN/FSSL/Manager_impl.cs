/*
 * Keeps a table of SSL context data keyed by integer ids, creating entries through the FSSLImpl.
 * Both create methods take the next id from a counter and store what the implementation returns.
 * destroy_context removes an entry and destroys its data, and set_context wraps an entry in a
 * context policy and adds it as an override on the ORB policy manager. Methods that touch the
 * table or counter lock the instance. Construction needs a non-null implementation and a
 * resolvable policy manager.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    using System;
    using System.Collections;

    public class Manager_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, Manager
    {
        private FSSLImpl impl_;
        private BusinessObjects.ThirdParty.OMG.CORBA.PolicyManager policyManager_;
        /// <summary>
        /// Maps boxed int ids to ContextData; being a Hashtable, its indexer yields null for a
        /// missing id instead of throwing.
        /// </summary>
        private IDictionary contexts_;
        /// <summary>
        /// Next id to hand out; ids start at 0 and are not reused after destroy_context.
        /// </summary>
        private int count_ = 0;
        private Logger logger_;

        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy create_context_policy(int id)
        {
            lock (this)
            {
                // An unknown id raises NoContext rather than building a policy around null.
                if (!contexts_.Contains(id))
                {
                    throw new ManagerPackage.NoContext();
                }
                return new ContextPolicy_impl((ContextData) contexts_[id]);
            }
        }

        private int newContextID()
        {
            // Post-increment returns the old value, so the first context gets 0 and the next 1;
            // callers hold the lock, so two creations cannot share an id.
            return count_++;
        }

        public virtual int create_context(Certificate[] chain, byte[] private_key, byte[] passphrase, TrustDecider decider, int[] ciphers)
        {
            lock (this)
            {
                int id = newContextID();
                contexts_[id] = impl_.createContextData(id, chain, private_key, passphrase, decider, ciphers, logger_);
                return id;
            }
        }

        public virtual int create_anon_context(int[] ciphers)
        {
            lock (this)
            {
                int id = newContextID();
                contexts_[id] = impl_.createAnonContextData(id, ciphers, logger_);
                return id;
            }
        }

        public virtual void destroy_context(int id)
        {
            lock (this)
            {
                // Reading before removing lets an unknown id pass silently: the indexer returns
                // null, Remove ignores the missing key and nothing is destroyed.
                Object o = contexts_[id];
                contexts_.Remove(id);
                if (o != null)
                {
                    ContextData data = (ContextData) o;
                    data.destroy();
                }
            }
        }

        public virtual void set_context(int id)
        {
            lock (this)
            {
                if (!contexts_.Contains(id))
                {
                    throw new ManagerPackage.NoContext();
                }
                try
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.Policy[] policies = new BusinessObjects.ThirdParty.OMG.CORBA.Policy[1];
                    // Calls create_context_policy while already holding the lock; C# monitors are
                    // reentrant, so this does not block.
                    policies[0] = create_context_policy(id);
                    policyManager_.add_policy_overrides(policies);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies)
                {
                    // A rejection of the single context policy is reported as InternalError.
                    throw new InternalError();
                }
            }
        }

        public virtual Certificate create_certificate(byte[] oct)
        {
            // Takes no lock because it reads neither the context table nor the counter.
            return impl_.createCertificate(oct, logger_);
        }

        public Manager_impl(BusinessObjects.ThirdParty.OMG.CORBA.ORB orb, FSSLImpl impl, BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger, System.Collections.Specialized.NameValueCollection props)
        {
            if (impl == null)
            {
                throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
            }
            impl_ = impl;

            contexts_ = new System.Collections.Hashtable();

            try
            {
                // An unknown name leaves policyManager_ null, which the check below turns into
                // InternalError.
                policyManager_ = BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerHelper.narrow(orb.resolve_initial_references("ORBPolicyManager"));
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
            {
            }

            if (policyManager_ == null)
            {
                throw new InternalError();
            }

            // Built only after the policy manager is confirmed; it wraps the given logger and
            // reads the trace level from props.
            logger_ = new Logger(logger, props);
        }

        /// <summary>
        /// Returns the live ContextData stored for an id, throwing NoContext when none exists.
        /// </summary>
        public virtual ContextData _FSSL_getContextData(int id)
        {
            lock (this)
            {
                if (!contexts_.Contains(id))
                {
                    throw new ManagerPackage.NoContext();
                }
                return (ContextData) contexts_[id];
            }
        }
    }
}
