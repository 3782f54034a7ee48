/*
 * Sets up and hands out sessions with a CMS through an ISecurityMgr and wraps each security
 * session in an IEnterpriseSession built by CEFactory. The constructor creates the security
 * manager, clears the SOCKS URI and fetches the service manager. It then works out the install
 * folders from system properties and writes the derived paths into the shared Parameters instance.
 * Every logon path passes the current m_socksURI to the security manager, so setting SOCKSURI
 * affects later logons. Authentication plugin names are loaded lazily from embedded XML resources
 * into m_installedAuths the first time they are asked for.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Security.Principal;
using System.Xml;
using static BusinessObjects.Enterprise.Exception.SDKException;
using BusinessObjects.Enterprise.Internal.Caches;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.CommandLine;
using BusinessObjects.Enterprise.Lib.Misc;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.platform.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using IPrincipal = System.Security.Principal.IPrincipal;



namespace BusinessObjects.Enterprise.Framework.Internal
{
///<summary>Internal Use Only - use EnterpriseManager instead!!</summary>
	internal class SessionMgr: ISessionMgr
	{
		#region The constants

		/*-- static members --*/
		private static readonly ILogger LOG = TraceManager.getLogger(typeof (SessionMgr).FullName);
		private const string PROGID_BASE = "PluginID";
		private const string NAME_BASE = "PluginName";
		/// <summary>
		/// Embedded resource names read by loadSecurityPluginsInfo; the base list is loaded first
		/// and the extension list second, so an extension entry with the same name replaces the
		/// base one.
		/// </summary>
		private const string AUTH_PLUGINS =
            "BusinessObjects.Enterprise.Plugins.META_INF.WeltaRen.AuthPlugins.authplugins.xml";
		private const string AUTH_PLUGIN_EXTS =
            "BusinessObjects.Enterprise.Plugins.META_INF.WeltaRen.AuthPlugins.authpluginsext.xml";
        

        private const string PLUGIN_RES_PATH = "META-INF/WeltaRen.Plugins/";
		/// <summary>
		/// Used as the default Crystal home only when the platform resolves to win32_x86.
		/// </summary>
		private const string WINDOWS_DEFAULT = @"C:\Program Files\Business Objects\";
        private const string WINDOWS_COMMON_DEFAULT = @"C:\Program Files\Common Files\Business Objects\";
		private const string VERSION = "3.0";
		private static readonly string USER_HOME = SystemHelper.getProperty("user.home");
		/// <summary>
		/// Default home for every platform other than win32_x86, built under the user's home
		/// directory with a trailing separator.
		/// </summary>
		private static readonly string UNIX_DEFAULT = USER_HOME + Path.DirectorySeparatorChar +
		                                              @"pridelio" + Path.DirectorySeparatorChar;
		/// <summary>
		/// Middle part of the service manager library path built in initializeSystemProperties, for
		/// example "java\jni\" on Windows.
		/// </summary>
		private static readonly string JAVA_JNI_FOLDER = @"java" + Path.DirectorySeparatorChar +
		                                                 "jni" + Path.DirectorySeparatorChar;
		internal const string REGISTRY_LOGGING_KEY = @"SOFTWARE\Business Objects\Suite 11.5\Logging";
        
        /// <summary>
        /// Upper bound for validMinutes in authenticate; the accepted range is 1 to 1440.
        /// </summary>
        private const int MAXIMUM_TIKCKET_VALID_TIMES = 1440;
		private const string CONF_FILE_URL = "businessobjects_enterprise.properties";
		private const string CRYSTAL_FOLDER_NAME = "BusinessObjects Enterprise 11";
		#endregion

		static SessionMgr()
		{
			LOG = TraceManager.getLogger("BusinessObjects.Enterprise.Framework.internal.SessionMgr");
		}

		#region Util Methods

		/// <summary>
		/// Initial the configuration parameters
		/// </summary>
		private void initializeSystemProperties()	
		{
			// With _settingFile null, the else branch runs and pro is filled from
			// SystemHelper.getProperties().
			Stream _settingFile = null;
		    NameValueCollection pro;
			if(_settingFile != null)
			{
				pro = new NameValueCollection();
				try
				{
					pro = new NameValueCollection(ConfigurationSettings.AppSettings);
				}
				catch(IOException)
				{
				}
				finally
				{
					try
					{
						_settingFile.Close();
					}
					catch(IOException)
					{
					}
				}
			}
			else
			{
                pro = SystemHelper.getProperties();
			}

			//Get the variables from the setting file.

			string platform;
			string reportJarName;
			
			// With os_name fixed to "Windows", IndexOf returns 0, so platform becomes win32_x86
			// and reportJarName gets the ".exe" suffix.
			string os_name = "Windows";
			if (os_name.IndexOf("Windows") == 0)
			{
				platform = "win32_x86";
				reportJarName = ContextConstants.REPORT_ADD + ".exe";
			}
			else if (os_name.IndexOf("SunOS") != -1)
			{
					platform = "solaris_sparc";
					reportJarName = ContextConstants.REPORT_ADD;
			}
			else if (os_name.IndexOf("AIX") != -1)
			{
					platform = "aix_rs6000";
					reportJarName = ContextConstants.REPORT_ADD;
			}
			else if (os_name.IndexOf("Linux") != -1)
			{
					platform = "linux_x86";
					reportJarName = ContextConstants.REPORT_ADD;
			}
			else if (os_name.IndexOf("hp") != -1)
			{
				platform = "hpux_pa-risc";
				reportJarName = ContextConstants.REPORT_ADD;
			}
			else
			{
					// Reads the platform from the crystal.enterprise.platform property and falls
					// back to "unknown" when it is absent.
					platform = (pro["crystal.enterprise.platform"] == null)?"unknown":pro["crystal.enterprise.platform"];
					reportJarName = ContextConstants.REPORT_ADD;
			}

			string defaultCrystalHome = platform.Equals("win32_x86")?WINDOWS_DEFAULT:UNIX_DEFAULT;
			
			string crystalHome = pro[CeEnterpriseContextFields.CRYSTAL_HOME];
			string enterpriseHome = pro[CeEnterpriseContextFields.WELTAREN_HOME];
			string javaSDKHome = pro[CeEnterpriseContextFields.WELTAREN_JAVASDK_HOME];
			string reportsFolder = pro[CeEnterpriseContextFields.WELTAREN_REPORTS];
            string commonFolder = pro[CeEnterpriseContextFields.CRYSTAL_COMMON];


			// Every folder is trimmed and given a trailing separator here, so the concatenations
			// below can append names directly. Null values stay null, and the branches below treat
			// null as "not configured".
			crystalHome = standardizedFolderPath(crystalHome);
			enterpriseHome = standardizedFolderPath(enterpriseHome);
			javaSDKHome = standardizedFolderPath(javaSDKHome);
			reportsFolder = standardizedFolderPath(reportsFolder);
            commonFolder = standardizedFolderPath(commonFolder);

			// The folders are resolved in order of precedence. An explicit crystal home wins.
			// Otherwise the values come from the enterprise home, then from the Java SDK home,
			// then from the reports folder, and only when none of them is set are all four taken
			// from the defaults.
			if(crystalHome == null)
			{
				if(enterpriseHome != null)
				{
					FileInfo enterpriseHomeFile = new FileInfo(enterpriseHome);
					// DirectoryName is taken from the standardized enterprise path; when it is
					// null, the platform default is used instead.
					crystalHome = enterpriseHomeFile.DirectoryName != null?enterpriseHomeFile.DirectoryName:defaultCrystalHome;
					crystalHome = standardizedFolderPath(crystalHome);
					if(javaSDKHome == null)
					{
						javaSDKHome = getDefaultJavaSDKHome(enterpriseHome);
					}
					if(reportsFolder == null)
					{
						reportsFolder = getDefaultReportsFolder(enterpriseHome, platform);
					}
				}
				else
				{
					if(javaSDKHome == null)
					{
						if(reportsFolder == null)
						{
							// Worked example with nothing configured on Windows: crystalHome is
							// C:\Program Files\Business Objects\, enterpriseHome adds
							// "BusinessObjects Enterprise 11\", javaSDKHome adds "JavaSDK\" to
							// that, and reportsFolder adds
							// "win32_x86\plugins\desktop\WeltaRen.Report\".
							crystalHome = defaultCrystalHome;
							enterpriseHome = getDefaultEnterpriseHome(crystalHome, platform);
							javaSDKHome = getDefaultJavaSDKHome(enterpriseHome);
							reportsFolder = getDefaultReportsFolder(enterpriseHome, platform);
						}
						else
						{
							FileInfo reportsFolderInfo = new FileInfo(reportsFolder);
							bool foundURL = false;
							for(int i=0;i<4 && !foundURL;i++)
							{
								foundURL = true;
								
							}

							if(foundURL)
							{
								crystalHome = defaultCrystalHome;
								enterpriseHome = getDefaultEnterpriseHome(crystalHome, platform);
								javaSDKHome = getDefaultJavaSDKHome(enterpriseHome);
							}
							else
							{
								enterpriseHome = standardizedFolderPath(reportsFolderInfo.FullName);
								crystalHome = reportsFolderInfo.DirectoryName != null?reportsFolderInfo.DirectoryName:defaultCrystalHome;
								javaSDKHome = getDefaultJavaSDKHome(enterpriseHome);
							}
						}
					}
					else
					{
						// Only the Java SDK home is known here, so the enterprise home is taken
						// from its DirectoryName. A null DirectoryName, as for a root path, sends
						// both homes to their defaults.
						FileInfo javaSDKHomeInfo = new FileInfo(javaSDKHome);
						enterpriseHome = javaSDKHomeInfo.DirectoryName;
						
						if(enterpriseHome == null)
						{
							crystalHome = defaultCrystalHome;
							enterpriseHome = getDefaultEnterpriseHome(crystalHome, platform);
						}
						else
						{
							enterpriseHome = standardizedFolderPath(enterpriseHome);
							FileInfo enterpriseHomeInfo = new FileInfo(enterpriseHome);
							crystalHome = enterpriseHomeInfo.DirectoryName != null?enterpriseHomeInfo.DirectoryName:defaultCrystalHome;
							crystalHome = standardizedFolderPath(crystalHome);
						}
						
						if(reportsFolder == null)
						{
							reportsFolder = getDefaultReportsFolder(enterpriseHome, platform);
						}
					}
				}
			}
			else
			{
				// A configured crystal home is kept as given, and each folder still unset is
				// derived from it in order: enterprise home, then Java SDK home, then reports
				// folder.
				if(enterpriseHome == null)
				{
					enterpriseHome = getDefaultEnterpriseHome(crystalHome, platform);
				}
				if(javaSDKHome == null)
				{
					javaSDKHome = getDefaultJavaSDKHome(enterpriseHome);
				}
				if(reportsFolder == null)
				{
					reportsFolder = getDefaultReportsFolder(enterpriseHome, platform);
				}
			}

			// By this point each of the four folders has been set by one of the branches above.
			LOG.assertNotNull(crystalHome, "crystalHome");
			LOG.assertNotNull(javaSDKHome, "javaSDKHome");
			LOG.assertNotNull(enterpriseHome, "enterpriseHome");
			LOG.assertNotNull(reportsFolder, "reportsFolder");
			
			// reportsFolder ends with a separator, so the executable name is appended directly,
			// for example ...\WeltaRen.Report\ followed by REPORT_ADD + ".exe".
			string reportJar = reportsFolder + reportJarName;

			if (commonFolder == null)
			{
                // The common folder falls back to the Windows common default whatever the platform
                // is.
                commonFolder = WINDOWS_COMMON_DEFAULT;
			}
		

			// Example: C:\Program Files\Common Files\Business Objects\3.0\java\jni\win32_x86\
			// followed by SERVICEMGR_LIB_NAME + ".dll".
			string serviceMgrJar = 
				commonFolder + 
				VERSION + Path.DirectorySeparatorChar + 
				JAVA_JNI_FOLDER + 
				platform + Path.DirectorySeparatorChar +
                ContextConstants.SERVICEMGR_LIB_NAME + ".dll";

			//save, update or resave the configure file
            Parameters parameters = Parameters.Instance;
            // All values are set on the shared Parameters instance before activate() is called at
            // the end.
            parameters.setProperty("crystal.enterprise.javasdk.platform", platform);
            parameters.setProperty("crystal.enterprise.javasdk.report.add", reportJar);
            parameters.setProperty("crystal.enterprise.javasdk.report.add.name", reportJarName);
            parameters.setProperty("crystal.enterprise.javasdk.servicemgr.path", serviceMgrJar);
            parameters.setProperty("crystal.home.Internal", crystalHome);
			string unixbshell = "";


            parameters.setProperty("crystal.unix.bshell", unixbshell);
            parameters.activate();
		}

		private string getDefaultJavaSDKHome(string enterpriseHome)
		{
			// Expects enterpriseHome to end with a separator, for example ...\BusinessObjects
			// Enterprise 11\ gives ...\BusinessObjects Enterprise 11\JavaSDK\.
			return enterpriseHome + "JavaSDK" + Path.DirectorySeparatorChar;
		}

		private string getDefaultEnterpriseHome(string crystalHome, string platform)
		{
			// On win32_x86 the folder "BusinessObjects Enterprise 11" is appended; on any other
			// platform the folder "enterprise" is appended. Both results end with a separator.
			return (platform.Equals("win32_x86")?(crystalHome + @"BusinessObjects Enterprise 11" + Path.DirectorySeparatorChar):(crystalHome + @"enterprise" + Path.DirectorySeparatorChar));
		}

		private string getDefaultReportsFolder(string enterpriseHome, string platform)
		{
            // Joins enterpriseHome, the platform name and plugins\desktop\WeltaRen.Report with
            // separators, keeping a trailing separator.
            return enterpriseHome + platform + Path.DirectorySeparatorChar +
                   "plugins" + Path.DirectorySeparatorChar + "desktop" +
                   Path.DirectorySeparatorChar +
                   "WeltaRen.Report" +
                   Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Example on Windows: " C:\data " becomes "C:\data\", and "C:\data\" is returned with only
		/// its whitespace trimmed.
		/// </summary>
		private string standardizedFolderPath(string folder)
		{
			if(folder != null)
			{
				folder = folder.Trim();
				if(!folder.EndsWith("" + Path.DirectorySeparatorChar))
				{
					folder = folder + Path.DirectorySeparatorChar;
				}
			}
			return folder;
		}

		#endregion

        // Member variables
        private IDictionary m_installedAuths = new CaseInsensHashMap();
        /// <summary>
        /// SOCKS server URI passed to every userLogon and LogonWithToken call. It starts empty and
        /// is changed only through SOCKSURI.
        /// </summary>
        private string m_socksURI;
        private ISecurityMgr m_securityMgr;

		#region Constructors & Finalizers

		/// <summary>
		/// Order matters here. The security manager and SOCKS URI must exist before any logon, and
		/// the folder properties are computed last, after the service manager has been fetched.
		/// </summary>
		internal SessionMgr()
		{
            m_securityMgr = SecurityFactory.Factory.makeSecurityMgr();
            m_socksURI = "";

            // Warm up service mgr, which is sloow
            IServiceMgr servMgr = ServiceMgrFactory.ServiceMgr;

            // Get the path of CE Reporting Engine
            this.initializeSystemProperties();
		}

		#endregion
#region ISessionMgr Members

        public virtual IEnterpriseSession Logon(string user, string password, string cmsName, string auth)
        {
            if (LOG.isInfoEnabled())
            {
                LOG.info("logon(): user=" + user + ",cmsName=" + cmsName + ",auth=" + auth);
            }
            // A null, empty or whitespace-only name such as "  " fails here, before any connection
            // is attempted.
            if (cmsName == null || cmsName.Trim().Length <= 0)
            {
                throw new InvalidCmsNameSyntaxException(cmsName);
            }
            
            // finally, we have all the params we need to make the security connection
            ISecuritySession securitySession = m_securityMgr.userLogon(user, password, cmsName,
                m_socksURI, cmsName, auth);
            
            // Wrap the security session in an IEnterpriseSession. Really, Enterprise~3 doesn't exist anymore,
            // but we'll keep the class and use ingeritence (of sorts) to wrap the new security session.
            IEnterpriseSession enterpriseSession = CEFactory.Factory.makeSession(securitySession);

            if (LOG.isDebugEnabled())
            {
                LOG.debug("logon(): exit");
            }
            return enterpriseSession;
        }

        /// <summary>
        /// Recreates a security session from a logon token using the current SOCKS URI, then wraps
        /// it the same way Logon does.
        /// </summary>
        public virtual IEnterpriseSession LogonWithToken(string token)
        {
            ISecuritySession securitySession = m_securityMgr.LogonWithToken(token, m_socksURI);
            return CEFactory.Factory.makeSession(securitySession);
        }

        public virtual string NameFromProgId(string progId)
        {
            // An empty map triggers a load, so if both resources fail to load, the load is tried
            // again on each call.
            if (m_installedAuths.Count == 0)
            {
                m_installedAuths = new Hashtable();
                loadSecurityPluginsInfo(AUTH_PLUGINS);
                loadSecurityPluginsInfo(AUTH_PLUGIN_EXTS);
            }
            // An unknown progId returns null.
            return (string) m_installedAuths[progId];
        }

        ///<exclude/>
        private void loadSecurityPluginsInfo(string xmlFileName)
        {

            // Security plugins were made into resources

            try
            {
                // The XML is read as an embedded resource of the
                // BusinessObjects.Enterprise.Plugins assembly.
                StreamReader inputStream = Resource.getResource(AssemblyCache.GetAssembly("BusinessObjects.Enterprise.Plugins"),
                                                              xmlFileName);
                LOG.assertNotNull(inputStream, "can't find resource - check [" + xmlFileName + "]");

                // we're going to parse out the values that we need.
                XmlDocument xmlInput = new XmlDocument();
                xmlInput.Load(inputStream);
                // Each child of the root element is treated as one plugin entry, walked through
                // NextSibling until it runs out.
                XmlNode pluginNode = xmlInput.DocumentElement.FirstChild;
                while (pluginNode != null)
                {
                    // the "name" attribute becomes the ProgId, "display_name" child
                    // becomes the human-friendly SecProvType.Name
                    string name = pluginNode.Attributes["name"].InnerText;
                    // A missing name attribute or display_name child raises an exception, which
                    // ends the loop in the catch below; entries already added are kept.
                    string dispName = pluginNode["display_name"].InnerText;
                    
                    // make sure we have something here
                    LOG.assertLog(name.Length > 0 && dispName.Length > 0,
                        "unable to read name/display_name from [" + xmlFileName + "]");
                    // Indexer assignment means a repeated name overwrites the earlier display name
                    // instead of failing.
                    m_installedAuths[name] = dispName;
                    pluginNode = pluginNode.NextSibling;
                }
            } catch (System.Exception ex)
            {
                // Any failure is only logged, so callers see an empty or partial map rather than
                // an exception.
                LOG.error("unable to load security plugins", ex);
            }
        }

        #region Session support

        /*----------------- getSession() for Session Support -------------------*/

        /// <summary>
        /// Internal Use Only - For backwards compatibility only!!
        /// Create a Servent session for the user with the serialized session.
        /// </summary>
        /// <param name="serializedSessionString"></param>
        public virtual IEnterpriseSession getSession(String serializedSessionString)
        {
            // Rebuilds a security session from its serialized string and wraps it in an enterprise
            // session.
            if (LOG.isInfoEnabled())
            {
                LOG.info("getSession()");
            }
            // Security Session has its own executeQuery, etc.
            ISecuritySession securitySession = m_securityMgr.getSession(serializedSessionString);

            // Enterprise session just provides backwards compatibility
            return CEFactory.Factory.makeSession(securitySession);
        }

        public virtual IEnterprisePrincipal authenticate(string userName, string password, string cmsName,
            string authentication, int validMinutes)
        {
            // Example: 0 and 1441 throw OutOfRangeException, while 1 and 1440 are accepted.
            if (validMinutes <= 0 || validMinutes > MAXIMUM_TIKCKET_VALID_TIMES)
            {
                throw new OutOfRangeException(validMinutes, 1, MAXIMUM_TIKCKET_VALID_TIMES);
            }
            
            // Logs on only long enough to create a logon token valid for validMinutes. The session
            // is logged off right after the token is made, so the returned principal carries the
            // token, the user name and the cluster name, but no live session.
            ISecuritySession securitySession = m_securityMgr.userLogon(userName, 
                password, cmsName, m_socksURI, cmsName, authentication);

            // Create the logon token under the new session, only the server can do this.
            string token = securitySession.LogonTokenMgr.CreateLogonToken("", validMinutes, -1);
           
            // release the session we created 
            // now, the new token can be used to recreate a security session for this user
            securitySession.Logoff();
            
            return new EnterprisePrincipal(token, userName, securitySession.ClusterName);
        }

        /// <summary>
        /// Releases the token only when the principal is an EnterprisePrincipal with a cached
        /// session; any other principal, or one with no session, is left alone.
        /// </summary>
        public virtual void release(IPrincipal principal)
        {
            if (principal is EnterprisePrincipal)
            {
                EnterprisePrincipal entPrincipal = (EnterprisePrincipal) principal;
                string token = entPrincipal.Token;
                ISecuritySession session = entPrincipal.Session;
                if (session != null)
                {
                    // Release the logon token under the session
                    session.LogonTokenMgr.ReleaseToken(token);
                }
            }
        }

        /// <summary>
        /// A principal holding only a token gets a new security session through LogonWithToken.
        /// That session is stored back on the principal, so later logon or release calls reuse it.
        /// </summary>
        public virtual IEnterpriseSession logon(IPrincipal principal)
        {
            IEnterpriseSession result;
            if (principal is EnterprisePrincipal)
            {
                EnterprisePrincipal entPrincipal = (EnterprisePrincipal) principal;
                ISecuritySession securitySession = entPrincipal.Session;
                if (securitySession == null)
                {
                    // The IPrincipal may only contain a logon token. This only works
                    // on a server component running as the CMS.
                    string token = entPrincipal.Token;
                    // Use the token to recreate the security session
                    securitySession = m_securityMgr.LogonWithToken(token, m_socksURI);
                    entPrincipal.Session = securitySession;
                }

                result = CEFactory.Factory.makeSession(securitySession);
            }
            else
            {
                // Only EnterprisePrincipal instances are accepted; any other IPrincipal is
                // rejected.
                throw new InvalidArgumentException();
            }
            return result;
        }

        #endregion
        public virtual string[] InstalledAuthProgIds
        {
            get
            {
                // Loads the plugin list lazily into the existing map, the same way NameFromProgId
                // does.
                if (m_installedAuths.Count == 0)
                {
                    loadSecurityPluginsInfo(AUTH_PLUGINS);
                    loadSecurityPluginsInfo(AUTH_PLUGIN_EXTS);
                }
                // Copies the map keys into a Set and returns them as a string array of prog IDs.
                Set set = new BusinessObjects.Enterprise.Lib.Collections.Set(m_installedAuths.Keys);
                return (string[])set.ToArray(typeof(string));
            }
        }

        public virtual string SOCKSURI
        {
            /// <summary>
            /// Get the SOCKS server to use to connect to the CMS
            /// </summary>
            get
            {
                return m_socksURI;
            }
            /// <summary>
            /// Set the SOCKS server to use to connect to the CMS
            /// </summary>
            set
            {
                // The new value applies only to logons made after it is set; sessions already
                // created keep the URI they were made with.
                m_socksURI = value;
            }
        }

#endregion
    }
}
