/*
 * Attaches per-instance values to objects that expose an ObjectLocals dictionary, in the manner of
 * a thread-local but keyed by owner object. Each ObjectLocal owns a private key object and stores
 * its value under that key in the owner's dictionary, so several ObjectLocals can share one owner
 * without colliding. Both get and set lock on the owner.
 */
namespace BusinessObjects.Enterprise.Lib.Collections
{
    public class ObjectLocal
    {
        private class Key
        {
        }

        /// <summary>
        /// A fresh Key instance that compares by reference, so it gives this ObjectLocal its own
        /// slot that no other key can match.
        /// </summary>
        private System.Object m_key = new Key();

        public ObjectLocal()
        {
        }
        /// <summary>
        /// Subclasses override this to supply the first value; get stores it, so it runs only once
        /// per owner unless set came first.
        /// </summary>
        protected virtual System.Object initialValue()
        {
            return null;
        }

        ///@GuardedBy("objectLocal")
        public virtual System.Object get(ISupportObjectLocal objectLocal)
        {
            lock (objectLocal)
            {
                System.Collections.IDictionary locals = objectLocal.ObjectLocals;
                if ((locals == null) || !locals.Contains(m_key))
                {
                    // The shared EmptyCollections.MAP is swapped for a new Hashtable before
                    // writing, so the shared empty map is not written to.
                    if (locals == EmptyCollections.MAP)
                    {
                        objectLocal.ObjectLocals = locals = new System.Collections.Hashtable();
                    }

                    System.Object initial = initialValue();
                    // Storing the initial value, even null, makes Contains true afterwards, so
                    // later calls return it without calling initialValue again.
                    locals[m_key] = initial;
                    return initial;
                }
                else
                {
                    return locals[m_key];
                }
            }
        }

        public virtual System.Object set(ISupportObjectLocal objectLocal, System.Object val)
        {
            lock (objectLocal)
            {
                System.Collections.IDictionary locals = objectLocal.ObjectLocals;
                if (locals == EmptyCollections.MAP)
                {
                    objectLocal.ObjectLocals = locals = new System.Collections.Hashtable();
                }
                locals[m_key] = val;
                return val;
            }
        }
    }
}
