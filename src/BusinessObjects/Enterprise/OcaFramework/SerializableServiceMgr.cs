using System;
using System.IO;

using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.OcaFramework
{
	[Serializable]
    class SerializableServiceMgr
	{
        /// <summary>
        /// server info
        /// </summary>
        private Set m_servers;

        /// <summary>
        /// This constructor starts with an empty set for readExternal to fill.
        /// </summary>
        public SerializableServiceMgr()
        {
            m_servers = new Set();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        internal SerializableServiceMgr(Set servers)
		{
            m_servers = servers;
		}
 
        /// <summary>
		/// writes the contents of service mgr in serialize form.
		/// </summary>
		/// <param name="out_Renamed">the stream being serialized</param>
		public void writeExternal(System.IO.BinaryWriter out_Renamed)
		{
			BusinessObjects.Enterprise.Lib.SupportClassCELIB.ListCollectionSupport l;
            // The read lock of the shared service manager is held while the servers are packed,
            // which keeps out writers that use LockModify. Serialize runs after the lock is
            // released.
            ServiceMgr sm = (ServiceMgr) ServiceMgrFactory.ServiceMgr;

			//wait for all access to finish before returning the serialized version
			sm.LockRead();

			try
            {
                l = new BusinessObjects.Enterprise.Lib.SupportClassCELIB.ListCollectionSupport(m_servers.Count);
                foreach(PropertyBag prop in m_servers)
                {
                    IBagPacker packer = new WireOb3Packer();
                    l.Add(packer.pack(prop, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, false));
                }
			}
			finally
			{
				sm.ReleaseLock();
			}

			BusinessObjects.Enterprise.Lib.SupportClassCELIB.Serialize(out_Renamed, l.ToArray());
		}
		
		/// <summary>
		/// reads servers off the serialized stream.
		/// </summary>
		/// <param name="in_Renamed">the input stream to reconstruct the service mgr from</param>
		public void readExternal(System.IO.BinaryReader in_Renamed)
        {
            // The stream must hold an object array of packed bags, as writeExternal writes it.
            // Servers are added to m_servers, not put in its place.
            foreach(object wire in (object[]) BusinessObjects.Enterprise.Lib.SupportClassCELIB.Deserialize(in_Renamed))
            {
                IBagUnpacker unpacker = new WireOb3Unpacker();
                unpacker.initialize(wire);
                
                FrameworkPropertyBag p = new FrameworkPropertyBag();
                p.unpack(unpacker);
                m_servers.Add(p);
            }
		}

		/// <summary>
		/// gets the service manager after the object is deserialized
		/// </summary>
		/// <returns>the current service manager, merged with the deserialized servers</returns>
		public virtual Object readResolve()
		{
            // This returns the live singleton instead of this object, after merging the read
            // servers into it.
            ServiceMgr sm = (ServiceMgr)ServiceMgrFactory.ServiceMgr;

            //must merge current sm with the newly deserialized instance
            sm.merge(m_servers);

            return sm;
		}
	}
}
