/*
 * Registers connect callbacks and turns object references into FSSLIOP connectors.
 * ConFactoryInfo_impl keeps the callback list under a lock on itself, refuses duplicates by
 * reference identity, and hands out copies of the list. ConFactory_impl owns one such info object.
 * create_connectors reads the context from the supplied policies and decodes each matching profile
 * of the IOR. Every connector gets the context data and a copy of the callbacks current at that
 * moment, so callbacks added later do not reach connectors already made.
 */
using System;
using System.Collections.Generic;


namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
    sealed class ConFactoryInfo_impl
    :  BELRALIN.CORBA.LocalObject
    , ConFactoryInfo
    {
        /// <summary>
        /// Registered callbacks in insertion order; every read and write of this list happens
        /// inside lock(this).
        /// </summary>
        System.Collections.ArrayList connectCBVec_ = null;

        public ConFactoryInfo_impl() {
            connectCBVec_ = new System.Collections.ArrayList();
        }

        //Methods
        //from OCI::ConFactoryInfo

        public int id() {
            return TAG_FSSLIOP_Fields.value_Renamed;
        }

        public int tag() {
            return BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;
        }

        public System.String describe() {
            lock (this) {
                return "id: TAG_FSSLIOP";
            }
        }

        //from OCI::FSSLIOP::ConFactoryInfo

        public void add_connect_cb(ConnectCB cb) {
            lock (this) {
                int size = connectCBVec_.Count;
                for (int i = 0; i < size; ++i) {
                    // Search for cb to avoid duplicates.
                    // Use identity comparison, because equals() may not be
                    // implemented well.
                    if (connectCBVec_ [i] == cb) {
                        // Found, no need to add it again

                        return;
                    }
                }

                connectCBVec_.Add(cb);
            }
        }

        public void remove_connect_cb(ConnectCB cb) {
            lock (this) {
                int size = connectCBVec_.Count;
                for (int i = 0; i < size; ++i) {
                    // Search for cb to remove it
                    // Use identity comparison, because equals() may not be
                    // implemented well.
                    if (connectCBVec_ [i] == cb) {
                        // Found, remove it
                        connectCBVec_.RemoveAt(i);
                        // Only the first identical entry is removed, and add_connect_cb keeps at
                        // most one such entry anyway.
                        return;
                    }
                }
            }
        }

        ///////////////////////////////////////////////////////////

        internal ConnectCB[] _OB_getConnectCBSeq() {
            // The copied array lets callers run the callbacks without holding the lock, and later
            // add or remove calls do not change it.
            lock (this) {
                int size = connectCBVec_.Count;
                ConnectCB[] result = new ConnectCB [size];
                for (int i = 0; i < size; ++i) {
                    result [i] = (ConnectCB) connectCBVec_ [i];
                }
                return result;
            }
        }
    }
    
    sealed class ConFactory_impl
    :  BELRALIN.CORBA.LocalObject
    , ConFactory
    {
        ConFactoryInfo_impl info_ = null;

        //Methods

        //from OCI::ConFactory

        public int id()
        {
            return TAG_FSSLIOP_Fields.value_Renamed;

        }

        public int tag()
        {
            return BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed;

        }

        //from OCI::FSSLIOP::ConFactory

        public Connector[] create_connectors(OMG.IOP.IOR ior, OMG.CORBA.Policy[] policies) {

            //find context policy and protocol policy
            BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicy context = null;
            // Policies are scanned in order. When several context policies are present, the last
            // one wins, and a protocol policy naming a different id ends the call with no
            // connectors.
            for (int i = 0; i < policies.Length; i++) {
                if (policies [i].policy_type() == 1330577410) {
                    BusinessObjects.ThirdParty.BELRALIN.OB.ProtocolPolicy protocol = BELRALIN.OB.ProtocolPolicyHelper.narrow(policies [i]);

                    if (protocol.value_Renamed() != id()) {
                        // should not happen !!!
                        return new Connector [0];
                    }
                } else if (policies [i].policy_type() == BusinessObjects.ThirdParty.BELRALIN.FSSL.CONTEXT_POLICY_Fields.value_Renamed) {
                    context = BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicyHelper.narrow(policies [i]);
                } else {
                    // Nothing: ignore unknown policies.
                }
            }

            // Without a context policy no connector is built, even when the IOR has matching
            // profiles.
            if (context == null) {
                // Cannot create a connector w/o context.
                return new Connector [0];
            } else {
                System.Collections.ArrayList connectorVec = new System.Collections.ArrayList();

                for (int i = 0; i < ior.profiles.Length; i++) {
                    // Only profiles whose tag equals tag() are decoded. Each one gives one
                    // connector, so an IOR with no such profile yields an empty array.
                    if (ior.profiles [i].tag == tag()) {
                        byte[] profileData = ior.profiles [i].profile_data;
                        Buffer buf = new Buffer(profileData, profileData.Length);
                        BELRALIN.CORBA.InputStream _in = new BELRALIN.CORBA.InputStream(buf, 0, false);
                        // The endian marker written by the acceptor's add_profiles comes first and
                        // sets the byte order for the rest of the body.
                        _in._OB_readEndian();
                        BELRALIN.FSSLIOP.ProfileBody body = BELRALIN.FSSLIOP.ProfileBodyHelper.read(_in);
                        int port;
                        // This undoes the signed storage of high ports: for example, -25536
                        // becomes 65535 - 25536 + 1 = 40000.
                        if (body.port < 0) {
                            port = (int)(65535L + body.port + 1L);
                        } else {
                            port = body.port;
                        }

                        // The policy must be this library's ContextPolicy_impl; for any other
                        // implementation the cast throws InvalidCastException.
                        BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicy_impl ctxPolicy = (BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextPolicy_impl)context;
                        BusinessObjects.ThirdParty.BELRALIN.FSSL.ContextData ctx = ctxPolicy._FSSL_getContext();

                        // A destroyed context aborts the whole call with BAD_INV_ORDER and
                        // discards the connectors already built for earlier profiles.
                        if (ctx.destroyed()) {
                            throw new OMG.CORBA.BAD_INV_ORDER();
                        }

                        ConnectCB[] cbSeq = info_._OB_getConnectCBSeq();
                        connectorVec.Add(new Connector_impl(body.host, port, cbSeq, ctx));
                    }
                }

                Connector[] connectorSeq = new Connector [connectorVec.Count];
                connectorVec.CopyTo(connectorSeq);

                return connectorSeq;
            }
        }

        public bool equivalent(OMG.IOP.IOR ior1, OMG.IOP.IOR ior2) {
            return OCI.FSSLIOP.Util.equivalent(ior1, ior2);
        }

        public int hash(OMG.IOP.IOR ior, int max){
            return OCI.FSSLIOP.Util.hash(ior, max);
        }

        //from OCI::ConFactoryInfo

        public BusinessObjects.ThirdParty.BELRALIN.OCI.ConFactoryInfo get_info()
        {
            return info_;

        }


        ~ConFactory_impl()
        {
        }

        /// <summary>
        /// The info object is created once here and returned by get_info, so callbacks registered
        /// through it reach every connector created afterwards.
        /// </summary>
        public ConFactory_impl() {
            info_ = new ConFactoryInfo_impl();
        }
    }
}
