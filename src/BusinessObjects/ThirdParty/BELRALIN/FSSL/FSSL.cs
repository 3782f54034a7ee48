/*
 * Sets up the FSSLIOP transport on an ORB and offers small helpers for it. init runs first. It
 * handles and validates the properties, may install a protocol policy override, registers the
 * client-side connector factory and returns a Manager_impl. create_poa_manager takes that Manager,
 * registers the matching acceptor factory, builds acceptor configurations from the properties and
 * creates a named POA manager, making sure an FSSLCurrent initial reference exists. The other
 * static methods load files as bytes, return fixed lists of cipher ids and turn a pass phrase
 * string into bytes.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
      using System;
      using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.PortableServer;
      internal class FSSL
      {
	    // flag to diable initializing OCI with FSSLIOP (prefered if OCI conf has FSSLIOP)
	    public const string BELRALIN_FSSL_INIT_OCI = "belralin.fssl.init_oci";

 	    /*
 	     * Prevent from instantiating.
 	     */
	    
 	    private FSSL()
 	    {
 	    }
 	    public static Manager init(BusinessObjects.ThirdParty.OMG.CORBA.ORB orb, string[] args, FSSLImpl impl, System.Collections.Specialized.NameValueCollection properties)
	    {
		// The cast throws InvalidCastException for an ORB of any other type. The default property
		// set and the logger both come from this ORB.
		BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB _orb = (BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB) orb;
		if (properties == null) properties = _orb.properties();

		// Arguments are handled before validation, and every later property lookup in this method
		// reads this same collection.
		Util.parse_args(orb, args, properties);
		Util.validate_properties(orb, properties);

		BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger = _orb.logger();

		// An absent add_protocol_policy property counts as "true". A value that is neither "true"
		// nor "false" (any case) makes Boolean.Parse throw FormatException.
		if (Boolean.Parse((properties["belralin.fssl.add_protocol_policy"] == null) ? "true" :
				properties["belralin.fssl.add_protocol_policy"]))
		{
		    try {
			// The policy value is the FSSLIOP tag stored as an unsigned long in an Any, the form
			// create_policy takes.
			Any a = orb.create_any();
			a.insert_ulong(BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TAG_FSSLIOP_Fields.value_Renamed);

			Policy[] p = new Policy[1];
			p[0] = orb.create_policy(1330577410, a);

			// A missing ORBPolicyManager reference, a null narrow result, a rejected policy and
			// rejected overrides all end as a bare INITIALIZE, so the caller cannot tell these
			// causes apart.
			BusinessObjects.ThirdParty.OMG.CORBA.PolicyManager pm = BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerHelper.narrow(orb.resolve_initial_references("ORBPolicyManager"));
			if (pm == null)
			{
			    throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
			}

			pm.add_policy_overrides(p);
		    }
		    catch (PolicyError)
		    {
			throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.PolicyManagerPackage.InvalidPolicies)
		    {
			throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		    {
			throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE();
		    }
		}

		String fssl_init_oci_opt = properties.Get(BELRALIN_FSSL_INIT_OCI);
		// Both sides are upper-cased, so "Client" and "BOTH" also match.
		if (fssl_init_oci_opt == null || fssl_init_oci_opt.ToUpper().Equals("client".ToUpper())
			      || fssl_init_oci_opt.ToUpper().Equals("both".ToUpper()))
		{
		    BusinessObjects.ThirdParty.BELRALIN.OCI.ConFactoryRegistry cfr = null;
		    try
		    {
			BusinessObjects.ThirdParty.OMG.CORBA.Object o = orb.resolve_initial_references("OCIConFactoryRegistry");
			cfr = BusinessObjects.ThirdParty.BELRALIN.OCI.ConFactoryRegistryHelper.narrow(o);
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		    {
			// A missing registry aborts init.
			throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE("Cannot resolve OCIConFactoryRegistry");
		    }

		    try
		    {
			// If a factory is already registered the error is swallowed, so running init again on
			// the same ORB does not fail at this step.
			cfr.add_factory(new BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.ConFactory_impl());
		    }
		    catch (BusinessObjects.ThirdParty.BELRALIN.OCI.FactoryAlreadyExists)
		    {
		    }
		}

		// The manager keeps the property collection, possibly defaulted from the ORB. Pass it back
		// as fsslManager to create_poa_manager.
		return new Manager_impl(orb, impl, logger, properties);
	    }

	    /// <summary>
	    /// Creates the POA manager called name with an FSSLIOP acceptor that carries id as its
	    /// "context" parameter, plus a second acceptor when iiop is true. A name that already
	    /// exists is logged and raised as INITIALIZE. Global defaults and acceptor-specific
	    /// properties are merged by Config.parseAll.
	    /// </summary>
	    internal static POAManager create_poa_manager(String name, BusinessObjects.ThirdParty.OMG.CORBA.ORB orb, Manager fsslManager, int id, Boolean iiop, System.Collections.Specialized.NameValueCollection properties)
	    {
		BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB _orb = (BusinessObjects.ThirdParty.BELRALIN.CORBA.ORB) orb;
		if (properties == null) properties = _orb.properties();

		BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger = _orb.logger();

		BusinessObjects.ThirdParty.BELRALIN.OCI.AccFactoryRegistry afr = null;
		try
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.Object o = orb.resolve_initial_references("OCIAccFactoryRegistry");
		    afr = BusinessObjects.ThirdParty.BELRALIN.OCI.AccFactoryRegistryHelper.narrow(o);
		}
		catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		{
		    throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE("Cannot resolve OCIAccFactoryRegistry");
		}

		try
		{
		    // The acceptor factory holds fsslManager. An existing factory is ignored, so several
		    // POA managers can be created on one ORB.
		    afr.add_factory(new BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.AccFactory_impl(fsslManager));
		}
		catch (BusinessObjects.ThirdParty.BELRALIN.OCI.FactoryAlreadyExists)
		{
		}

		BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.AcceptorConfig[] configs;

		// Slot 0 always holds the FSSLIOP acceptor. Slot 1 exists only when iiop is true.
		if (iiop)
		{
		    configs = new BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.AcceptorConfig[2];
		}
		else
		{
		    configs = new BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.AcceptorConfig[1];
		}

		Config fssl_config = new Config(properties, new Logger(logger, properties));
		fssl_config.parseAll(name);

		BusinessObjects.ThirdParty.BELRALIN.OCI.Param[] param = fssl_config.Params;
		int length = param.Length;

		configs[0] = new BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.AcceptorConfig();

		configs[0].id = BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP.TAG_FSSLIOP_Fields.value_Renamed;
		// One extra slot is kept for the context parameter. Example: if only host and port were
		// parsed, length is 2, the array has 3 entries and "context" sits at index 2.
		configs[0].params_Renamed = new BusinessObjects.ThirdParty.BELRALIN.OCI.Param[length + 1];

		for (int i = 0; i < length; i++)
		{
		    configs[0].params_Renamed[i] = param[i];
		}

		configs[0].params_Renamed[length] = new BusinessObjects.ThirdParty.BELRALIN.OCI.Param();
		configs[0].params_Renamed[length].name = "context";
		configs[0].params_Renamed[length].value_Renamed = orb.create_any();
		// id travels as a CORBA long in the parameter named "context".
		configs[0].params_Renamed[length].value_Renamed.insert_long(id);

		if (iiop) {
		    BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig iiop_config = new BusinessObjects.ThirdParty.BELRALIN.OB.IIOPConfig(properties, logger);
		    iiop_config.parseAll(name);

		    BusinessObjects.ThirdParty.BELRALIN.OCI.Param[] iiop_param = iiop_config.Params;
		    int iiop_length = iiop_param.Length;

		    configs[1] = new BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.AcceptorConfig();

		    // The second acceptor uses its own fixed tag. Its parameters come from IIOPConfig,
		    // parsed for the same name.
		    configs[1].id = 1330577409;
		    configs[1].params_Renamed = new BusinessObjects.ThirdParty.BELRALIN.OCI.Param[iiop_length];

		    for (int i = 0; i < iiop_length; i++)
		    {
			configs[1].params_Renamed[i] = new BusinessObjects.ThirdParty.BELRALIN.OCI.Param();
			configs[1].params_Renamed[i] = iiop_param[i];
		    }
		}

		BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactory poa_factory = null;
		try
		{
		    // A missing POAManagerFactory reference is treated as impossible and only asserts.
		    poa_factory = BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryHelper.narrow(orb.resolve_initial_references("POAManagerFactory"));
		}
		catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		{
		    BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(false);
		}

		BusinessObjects.ThirdParty.OMG.PortableServer.POAManager poa_manager = null;
		try
		{
		    // NoSuchFactory and InvalidParam are treated as impossible, because the factory was
		    // registered above and the parameters come from the parsed configs.
		    poa_manager = poa_factory.create_poa_manager_with_config(name, configs);
		}
		catch (BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage.POAManagerAlreadyExists)
		{
		    String s = "POAManager `" + name + "': already exists";
		    logger.error(s);
		    throw new BusinessObjects.ThirdParty.OMG.CORBA.INITIALIZE(s);
		}
		catch (BusinessObjects.ThirdParty.BELRALIN.OCI.NoSuchFactory)
		{
		    BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(false);
		}
		catch (BusinessObjects.ThirdParty.BELRALIN.OCI.InvalidParam)
		{
		    BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(false);
		}

		Current fssl_current = null;
		try
		{
		    // FSSLCurrent is created and registered by the first call that fails to resolve it.
		    // Later calls resolve that shared instance.
		    fssl_current = CurrentHelper.narrow(orb.resolve_initial_references("FSSLCurrent"));
		}
		catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		{
		    try
		    {
			BusinessObjects.ThirdParty.OMG.PortableServer.POAHelper.narrow(orb.resolve_initial_references("RootPOA"));
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		    {
			BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(false);
		    }

		    try
		    {
			// The Current_impl constructor resolves OCICurrent itself and throws INITIALIZE if it
			// cannot.
			fssl_current = new Current_impl(orb);
			_orb.register_initial_reference("FSSLCurrent", fssl_current);
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.ORBPackage.InvalidName)
		    {
			BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(false);
		    }
		}

		return poa_manager;
	    }

	    /// <summary>
	    /// Reads the whole file into an array sized from the stream length. Any IOException,
	    /// including a missing file, becomes BAD_PARAM carrying the original message.
	    /// </summary>
	    public static byte[] load_file(String filename)
	    {
		byte[] bytes = null;
		try
		{
		    System.IO.FileStream r = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
		    bytes = new byte[r.Length];
		    r.Read(bytes, 0, bytes.Length);
		    r.Close();
		}
		catch (System.IO.IOException e)
		{
		    throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM(e.Message);
		}
		return bytes;
	    }

	    /// <summary>
	    /// Drops trailing CR and LF bytes. Example: "ab\r\n" (4 bytes) stops the scan at i = 1 and
	    /// returns the 2 bytes "ab". A file made only of line breaks gives i = -1 and an empty
	    /// array.
	    /// </summary>
	    public static byte[] load_file_trim(String filename)
	    {
		byte[] file_bytes = load_file(filename);
		int i;
		for (i = file_bytes.Length - 1; i >= 0; i--)
		{
		    if(file_bytes[i] != '\r' && file_bytes[i] != '\n') break;
		}
		byte[] bytes;
		// When nothing was trimmed, the loaded array is returned as is. An empty file also takes
		// this branch, since i ends at -1, which equals Length - 1.
		if (i == file_bytes.Length - 1)
		{
		    bytes = file_bytes;
		}
		else
		{
		    bytes = new byte[i + 1];
		    System.Array.Copy(file_bytes, 0, bytes, 0, i + 1);
		}
		return bytes;
	    }

	    /// <summary>
	    /// Twelve ids. get_export_ciphers and get_non_export_ciphers split exactly these twelve
	    /// between them, six each.
	    /// </summary>
	    public static int [] get_RSA_ciphers()
	    {
		return new int[]{
		    RSA_WITH_RC4_128_MD5_Fields.value_Renamed,
			RSA_WITH_RC4_128_SHA_Fields.value_Renamed,
			RSA_EXPORT_WITH_RC4_40_MD5_Fields.value_Renamed,
			RSA_EXPORT_WITH_RC2_CBC_40_MD5_Fields.value_Renamed,
			RSA_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
			RSA_WITH_DES_CBC_SHA_Fields.value_Renamed,
			RSA_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed,
			DHE_RSA_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
			DHE_RSA_WITH_DES_CBC_SHA_Fields.value_Renamed,
			DHE_RSA_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed,
			RSA_EXPORT_WITH_NULL_MD5_Fields.value_Renamed,
			RSA_EXPORT_WITH_NULL_SHA_Fields.value_Renamed
		    };
	    }

	   /// <summary>
	   /// Three DHE_DSS ids, none of which appear in the export or non-export lists.
	   /// </summary>
	   public static int [] get_DSS_ciphers()
	    {
		return new int[]{
			DHE_DSS_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
			DHE_DSS_WITH_DES_CBC_SHA_Fields.value_Renamed,
			DHE_DSS_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed
		    };
	    }

	    public static int [] get_export_ciphers()
	    {
		return new int[]{
		    RSA_EXPORT_WITH_RC4_40_MD5_Fields.value_Renamed,
		    RSA_EXPORT_WITH_RC2_CBC_40_MD5_Fields.value_Renamed,
		    RSA_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
		    DHE_RSA_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
		    RSA_EXPORT_WITH_NULL_MD5_Fields.value_Renamed,
		    RSA_EXPORT_WITH_NULL_SHA_Fields.value_Renamed
		};
	    }

	    public static int [] get_non_export_ciphers()
	    {
		return new int[]{
		    RSA_WITH_RC4_128_MD5_Fields.value_Renamed,
		    RSA_WITH_RC4_128_SHA_Fields.value_Renamed,
		    RSA_WITH_DES_CBC_SHA_Fields.value_Renamed,
		    RSA_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed,
		    DHE_RSA_WITH_DES_CBC_SHA_Fields.value_Renamed,
		    DHE_RSA_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed
		};
	    }

	    /// <summary>
	    /// Five anonymous-DH ids, found in no other list here.
	    /// </summary>
	    public static int [] get_ADH_ciphers()
	    {
		return new int[]{
		    DH_anon_EXPORT_WITH_RC4_40_MD5_Fields.value_Renamed,
		    DH_anon_WITH_RC4_128_MD5_Fields.value_Renamed,
		    DH_anon_EXPORT_WITH_DES40_CBC_SHA_Fields.value_Renamed,
		    DH_anon_WITH_DES_CBC_SHA_Fields.value_Renamed,
		    DH_anon_WITH_3DES_EDE_CBC_SHA_Fields.value_Renamed
		};
	    }

	    /// <summary>
	    /// Encodes as UTF-8, so "é" becomes 2 bytes. A null string makes GetBytes throw
	    /// ArgumentNullException.
	    /// </summary>
	    public static byte[] string_to_PassPhrase(String s)
	    {
		return System.Text.Encoding.UTF8.GetBytes(s);
	    }
      }
}
