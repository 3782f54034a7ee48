/*
 * Defines the FSSL types used by the setup code in FSSL.cs. The Holder and Helper classes follow
 * the CORBA Holder/Helper shape, but only their local parts return normally. id() gives a
 * repository id and narrow casts, while every stream, Any and TypeCode method throws MARSHAL or
 * BAD_OPERATION, so these values cannot be marshaled. Config turns property strings into a list of
 * named OCI Params, which create_poa_manager copies into the FSSLIOP acceptor configuration.
 * Current_impl reports the peer certificate chain and cipher from the OCI transport info, and
 * ContextPolicy_impl exposes a context's id as a policy value. The cipher id structs at the end
 * supply the lists returned by FSSL's get_*_ciphers methods.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Holds a certificate array for out and inout use. Only the value field is usable, since every
    /// stream and type method throws.
    /// </summary>
    public class CertificateSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        public Certificate[] value_Renamed;
        public CertificateSeqHolder()
        {
        }
        public CertificateSeqHolder(Certificate[] initial)
        {
            value_Renamed = initial;
        }

        /// <summary>
        /// Both stream methods throw MARSHAL, so a certificate sequence cannot be read from or
        /// written to a CORBA stream through this holder.
        /// </summary>
        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        /// <summary>
        /// Throws BAD_OPERATION instead of returning a TypeCode, so code that asks a holder for its
        /// type must not rely on this one.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// A Cipher is a plain int, matching the ids in the *_Fields structs below. Every method except
    /// id throws.
    /// </summary>
    public class CipherHelper
    {
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        /// <summary>
        /// The only member that returns normally: the repository id string for Cipher.
        /// </summary>
        public static System.String id()
        {
            return "IDL:belralin.com/FSSL/Cipher:1.0";
        }

        /// <summary>
        /// Stream reads and writes throw MARSHAL, as do insert and extract on an Any.
        /// </summary>
        public static int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Helper for an int[] of cipher ids, shaped like CipherHelper. Only id returns a value.
    /// </summary>
    public class CipherSeqHelper
    {
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int[] val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static int[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id()
        {
            // Repository id for the sequence type. All other members throw.
            return "IDL:belralin.com/FSSL/CipherSeq:1.0";
        }

        public static int[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int[] val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Sealed holder for an int[] of cipher ids. The array is stored by reference when passed to
    /// the constructor.
    /// </summary>
    public sealed class CipherSeqHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        public int[] value_Renamed;
        public CipherSeqHolder()
        {
        }
        public CipherSeqHolder(int[] initial)
        {
            value_Renamed = initial;
        }

        /// <summary>
        /// Throws MARSHAL, like the write method below.
        /// </summary>
        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    using System.Collections.Specialized;

    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage;
    using BusinessObjects.ThirdParty.BELRALIN.OCI;
    using BusinessObjects.ThirdParty.BELRALIN.OB;

    /// <summary>
    /// Collects FSSLIOP acceptor parameters from a property collection. Each parse method reads one
    /// property. If the property is absent, nothing changes. If the value is bad, the method logs
    /// through logger_ and throws INITIALIZE. Otherwise it writes the value into the Param that
    /// findParam returns for a fixed name ("host", "port", "backlog", "bind" or "numeric").
    /// </summary>
    internal class Config
    {
        private NameValueCollection props_;

        private Logger logger_;

        private ORB orb_;

        /// <summary>
        /// A synchronized list with initial capacity 10. Params stay in the order their names were
        /// first created.
        /// </summary>
        private System.Collections.ArrayList params_;

        /// <summary>
        /// Copies into a new array on each read, so changing the returned array does not change the
        /// list.
        /// </summary>
        internal Param[] Params
        {
            get
            {
                Param[] result = new Param[params_.Count];
                params_.CopyTo(result);

                return result;
            }

        }

        /// <summary>
        /// Linear search by exact, case-sensitive name. A missing name is appended with a fresh
        /// empty Any, so each name appears once and a later parse of the same name overwrites the
        /// earlier value. Example: host from the defaults, then host from the acceptor prefix,
        /// leaves one "host" Param holding the second list.
        /// </summary>
        private Param findParam(System.String name)
        {
            for (int i = 0; i < params_.Count; i++)
            {
                Param param = (Param)params_[i];
                if (param.name.Equals(name))
                    return param;
            }

            Param result = new Param(name, orb_.create_any());
            params_.Add(result);

            return result;
        }

        private void parseHost(System.String prop)
        {
            System.String value_Renamed = props_.Get(prop);
            if (value_Renamed != null)
            {
                // Splits on the delimiter characters space and comma, so "h1, h2" gives two hosts.
                // A value made only of delimiters gives count 0 and raises INITIALIZE.
                SupportClassEBUS.Tokenizer st = new SupportClassEBUS.Tokenizer(value_Renamed, " ,");
                int count = st.Count;
                if (count == 0)
                {
                    System.String msg = prop + ": no hosts specified";
                    logger_.error(msg);
                    throw new INITIALIZE(msg);
                }
                System.String[] hosts = new System.String[count];
                int j = 0;
                while (st.HasMoreTokens())
                {
                    hosts[j++] = st.NextToken();
                }

                Param p = findParam("host");
                BusinessObjects.ThirdParty.OMG.CORBA.StringSeqHelper.insert(p.value_Renamed, hosts);
            }
        }

        private void parsePort(System.String prop)
        {
            System.String portStr = props_.Get(prop);
            if (portStr != null)
            {
                // A non-numeric value makes Int32.Parse throw FormatException, not INITIALIZE.
                int port = System.Int32.Parse(portStr);
                if (port < 1 || port > 65535)
                {
                    System.String msg = prop + ": port must be between 1 and 65535";
                    logger_.error(msg);
                    throw new INITIALIZE(msg);
                }
                short sPort;
                // Folds 0 to 65535 into a short with the same 16 bits. For example, 8080 stays
                // 8080, while 40000 becomes 40000 - 65535 - 1 = -25536, which insert_ushort stores
                // as the unsigned 40000.
                if (port < 32768) /* 2^15 */
                    sPort = (short)port;
                else
                    sPort = (short)(port - 65535 - 1);
                Param p = findParam("port");
                p.value_Renamed.insert_ushort(sPort);
            }
        }

        private void parseBacklog(System.String prop)
        {
            System.String boStr = props_.Get(prop);
            if (boStr != null)
            {
                int bo = System.Int32.Parse(boStr);
                // Unlike port, 0 is allowed here. Values use the same 16-bit folding as parsePort.
                if (bo < 0 || bo > 65535)
                {
                    System.String msg = prop + ": backlog must be between 0 and 65535";
                    logger_.error(msg);
                    throw new INITIALIZE(msg);
                }
                short sBo;
                if (bo < 32768) /* 2^15 */
                    sBo = (short)bo;
                else
                    sBo = (short)(bo - 65535 - 1);
                Param p = findParam("backlog");
                p.value_Renamed.insert_ushort(sBo);
            }
        }

        private void parseBind(System.String prop)
        {
            System.String value_Renamed = props_.Get(prop);
            if (value_Renamed != null)
            {
                System.String trimValue = value_Renamed.Trim();
                if (trimValue.Length == 0)
                {
                    System.String msg = prop + ": no address specified";
                    logger_.error(msg);
                    throw new INITIALIZE(msg);
                }

                Param p = findParam("bind");
                p.value_Renamed.insert_string(trimValue);
            }
        }

        private void parseNumeric(System.String prop)
        {
            System.String value_Renamed = props_.Get(prop);
            if (value_Renamed != null)
            {
                // Only the exact lowercase "true" sets true. "TRUE", "yes" or "1" all store false,
                // and no error is raised.
                bool numeric = value_Renamed.Equals("true");

                Param p = findParam("numeric");
                p.value_Renamed.insert_boolean(numeric);
            }
        }

        public Config(NameValueCollection props, Logger logger)
        {
            props_ = props;
            logger_ = logger;
            // orb_ is used only to create the empty Any for each new Param in findParam.
            orb_ = ORB.init();
            params_ = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
        }

        public void parseDefaultPort()
        {
            parsePort("belralin.fssl.port");
        }

        public void parseDefaultBind()
        {
            parseBind("belralin.fssl.bind");
        }

        /// <summary>
        /// Port and bind are left out here. Their global properties apply only to RootPOAManager,
        /// through parseAll.
        /// </summary>
        public void parseDefaults()
        {
            parseHost("belralin.fssl.host");
            parseNumeric("belralin.fssl.numeric");
            parseBacklog("belralin.fssl.backlog");
        }

        public void parseForName(System.String name)
        {
            // Per-acceptor keys take the form belralin.fssl.acceptor.<name>.<field>. Example: name
            // "MyMgr" reads belralin.fssl.acceptor.MyMgr.port.
            System.String prefix = "belralin.fssl.acceptor." + name + ".";

            System.String prop = prefix + "host";
            parseHost(prop);

            prop = prefix + "numeric";
            parseNumeric(prop);

            prop = prefix + "port";
            parsePort(prop);

            prop = prefix + "backlog";
            parseBacklog(prop);

            prop = prefix + "bind";
            parseBind(prop);
        }

        /// <summary>
        /// Order sets precedence: global defaults first, then root-only port and bind, then
        /// per-name keys, which overwrite earlier values through findParam. Example:
        /// belralin.fssl.port=5001 with belralin.fssl.acceptor.RootPOAManager.port=5002 leaves port
        /// 5002. name must not be null, since Equals is called on it.
        /// </summary>
        public void parseAll(System.String name)
        {
            parseDefaults();
            if (name.Equals("RootPOAManager"))
            {
                parseDefaultPort();
                parseDefaultBind();
            }
            parseForName(name);
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// A ContextID is a plain int. As with the other helpers, only id returns normally.
    /// </summary>
    public class ContextIDHelper
    {
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, int val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static int extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id()
        {
            // Repository id for ContextID. The stream and Any methods all throw.
            return "IDL:belralin.com/FSSL/ContextID:1.0";
        }

        public static int read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, int val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Helper for ContextPolicy. Besides id, only narrow works. The stream and Any methods throw
    /// MARSHAL, and type throws BAD_OPERATION.
    /// </summary>
    public class ContextPolicyHelper
    {
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, ContextPolicy val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static ContextPolicy extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id()
        {
            return "IDL:belralin.com/FSSL/ContextPolicy:1.0";
        }

        public static ContextPolicy read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, ContextPolicy val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        /// <summary>
        /// Local cast only. A null reference returns null, and an object that is not a
        /// ContextPolicy raises BAD_PARAM instead of InvalidCastException.
        /// </summary>
        public static ContextPolicy narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
        {
            if (val != null)
            {
                try
                {
                    return ((ContextPolicy)val);
                }
                catch (System.InvalidCastException)
                {
                }
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
            }
            return null;
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Holds a ContextPolicy reference. Its stream and type methods throw like the other holders.
    /// </summary>
    public class ContextPolicyHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        public ContextPolicy value_Renamed;
        public ContextPolicyHolder()
        {
        }
        public ContextPolicyHolder(ContextPolicy initial)
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    using BusinessObjects.ThirdParty.BELRALIN.CORBA;
    using BusinessObjects.ThirdParty.BELRALIN.OCI;

    /// <summary>
    /// A local policy object that wraps a ContextData. The policy value is that context's id, and
    /// its policy type is CONTEXT_POLICY.
    /// </summary>
    public class ContextPolicy_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, ContextPolicy
    {
        internal ContextData context_;

        /// <summary>
        /// Asks the wrapped context for its id on each call, so nothing is cached here.
        /// </summary>
        public int value_Renamed()
        {
            return context_.id();
        }

        public int policy_type()
        {
            return CONTEXT_POLICY_Fields.value_Renamed;
        }

        /// <summary>
        /// Returns this same instance, so the "copy" shares its context with the original.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.Policy copy()
        {
            return this;
        }

        /// <summary>
        /// Throws NotImplementedError, so callers must not destroy this policy.
        /// </summary>
        public void destroy()
        {
            throw new BusinessObjects.ThirdParty.BELRALIN.CORBA.NotImplementedError();
        }

        public ContextPolicy_impl(ContextData context)
        {
            context_ = context;
        }

        /// <summary>
        /// Gives FSSL code direct access to the wrapped context.
        /// </summary>
        public ContextData _FSSL_getContext()
        {
            return context_;
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// The policy type that ContextPolicy_impl.policy_type returns.
    /// </summary>
    public struct CONTEXT_POLICY_Fields
    {
        public static readonly int value_Renamed = 100;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Helper for the FSSL Current. create_poa_manager uses its narrow to resolve the "FSSLCurrent"
    /// initial reference.
    /// </summary>
    public class CurrentHelper
    {
        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, Current val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static Current extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        public static System.String id()
        {
            return "IDL:belralin.com/FSSL/Current:1.0";
        }

        public static Current read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, Current val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        /// <summary>
        /// Plain cast. null gives null, and any non-Current object raises BAD_PARAM.
        /// </summary>
        public static Current narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
        {
            if (val != null)
            {
                try
                {
                    return ((Current)val);
                }
                catch (System.InvalidCastException)
                {
                }
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
            }
            return null;
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Holds a Current reference. Stream and type methods throw.
    /// </summary>
    public class CurrentHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        public Current value_Renamed;
        public CurrentHolder()
        {
        }
        public CurrentHolder(Current initial)
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    using BusinessObjects.ThirdParty.BELRALIN.CORBA;

    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;

    using BusinessObjects.ThirdParty.BELRALIN.FSSL.CurrentPackage;

    /// <summary>
    /// Reports peer details of the current connection by reading the transport info from the OCI
    /// Current resolved at construction. Both public methods go through the TransportInfo property,
    /// so each can throw NoContext, NoPeer or InternalError.
    /// </summary>
    public class Current_impl : BusinessObjects.ThirdParty.BELRALIN.CORBA.LocalObject, Current
    {
        private BusinessObjects.ThirdParty.BELRALIN.OCI.Current current_;
        /// <summary>
        /// Queries on every access, with no caching. No transport info raises NoContext, info that
        /// does not narrow to the FSSLIOP type raises NoPeer, and a wrong tag raises InternalError.
        /// </summary>
        private BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfo TransportInfo
        {
            get
            {
                BusinessObjects.ThirdParty.BELRALIN.OCI.TransportInfo info = current_.get_oci_transport_info();
                if (info == null)
                    throw new NoContext();
                BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfo result = null;
                try
                {
                    result = BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfoHelper.narrow(info);
                }
                catch (BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM)
                {
                    throw new NoPeer();
                }
                // Accepts only info whose tag equals TAG_FREESSL_IOP. Any other tag is treated as
                // an internal error.
                if (result.tag() != BusinessObjects.ThirdParty.BELRALIN.FSSLIOP.TAG_FREESSL_IOP_Fields.value_Renamed)
                    throw new InternalError();
                return result;
            }

        }

        /// <summary>
        /// Returns the chain exactly as the transport info reports it.
        /// </summary>
        public Certificate[] get_peer_certificate_chain()
        {
            BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfo fsslInfo = TransportInfo;
            return fsslInfo.certificate_chain();
        }

        /// <summary>
        /// The result is an int cipher id, comparable with the *_Fields values below.
        /// </summary>
        public int get_peer_cipher()
        {
            BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TransportInfo fsslInfo = TransportInfo;
            return fsslInfo.negotiated_cipher();
        }

        /// <summary>
        /// Resolves OCICurrent once and keeps it. A missing reference becomes INITIALIZE, and a
        /// null narrow result becomes InternalError.
        /// </summary>
        public Current_impl(BusinessObjects.ThirdParty.OMG.CORBA.ORB orb)
        {
            try
            {
                current_ = BusinessObjects.ThirdParty.BELRALIN.OCI.CurrentHelper.narrow(orb.resolve_initial_references("OCICurrent"));
            }
            catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
            {
                throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
            }
            if (current_ == null)
                throw new InternalError();
        }
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Cipher ids with DHE and DSS keys take 14 to 16 and appear only in FSSL.get_DSS_ciphers.
    /// </summary>
    public struct DHE_DSS_EXPORT_WITH_DES40_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 14;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DHE_DSS_WITH_3DES_EDE_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 16;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DHE_DSS_WITH_DES_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 15;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// DHE with RSA ids take 11 to 13. The export variant, 11, is listed by get_export_ciphers, and
    /// 12 and 13 by get_non_export_ciphers.
    /// </summary>
    public struct DHE_RSA_EXPORT_WITH_DES40_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 11;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DHE_RSA_WITH_3DES_EDE_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 13;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DHE_RSA_WITH_DES_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 12;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// Anonymous DH ids take 17 to 21 and appear only in FSSL.get_ADH_ciphers.
    /// </summary>
    public struct DH_anon_EXPORT_WITH_DES40_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 19;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DH_anon_EXPORT_WITH_RC4_40_MD5_Fields
    {
        public static readonly int value_Renamed = 17;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DH_anon_WITH_3DES_EDE_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 21;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    public struct DH_anon_WITH_DES_CBC_SHA_Fields
    {
        public static readonly int value_Renamed = 20;
    }
}
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
    /// <summary>
    /// The last of the anonymous DH block. It is counted among the five ids get_ADH_ciphers
    /// returns.
    /// </summary>
    public struct DH_anon_WITH_RC4_128_MD5_Fields
    {
        public static readonly int value_Renamed = 18;
    }
}
