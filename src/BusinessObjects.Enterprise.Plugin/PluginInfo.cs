/*
 * Wraps one plugin description, received as a URL-encoded property bag, and exposes its fields as
 * typed properties. The constructor unpacks the bag, with nested bags decoded by the WireOb3
 * unpacker, and then resolves the plugin's factory. A process-wide cache maps plugin names to
 * factory class names; it is filled once from an XML resource embedded in the plugins assembly,
 * and the entry for this plugin's ProgID is instantiated by reflection. Security information is
 * built lazily on first access from the roles, rights and limits bags and the root folder list,
 * then kept for the life of the object.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;

using BusinessObjects.Enterprise.Lib.Misc;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Properties.Internal;

using Resource = BusinessObjects.Enterprise.Lib.Misc.Resource;
using BusinessObjects.Enterprise.Internal.Caches;

namespace BusinessObjects.Enterprise.Plugin.Internal
{
    internal class PluginInfo : IPluginInfo, IInternalPluginInfo
    {
        /// <summary>
        /// Unpacks the outer bag in the URL format but hands any nested bag to a WireOb3Unpacker,
        /// so nested values in the plugin description are decoded in that wire format.
        /// </summary>
        private class PluginUnpacker : URLUnpacker
        {
            public override IBagUnpackerFactory NestedUnpackerFactory
            {
                get { return s_unpackerFactory; }
            }

            /// <summary>
            /// One factory is shared by every PluginUnpacker; it keeps no state and creates a fresh
            /// unpacker on each call.
            /// </summary>
            private static readonly IBagUnpackerFactory s_unpackerFactory = new WireOb3UnpackerFactory();

            private class WireOb3UnpackerFactory : IBagUnpackerFactory
            {
                public virtual IBagUnpacker makeUnpacker()
                {
                    return new WireOb3Unpacker();
                }
            }
        }

        public int RootFolderID
        {
            get { return m_properties.GetInt(PropertyIds.SI_PLUGIN_ROOTFOLDERID); }
        }

        /// <summary>
        /// The stored value is itself a URL-encoded bag whose array elements are folder IDs held as
        /// text. Each element is parsed with int.Parse, so a non-numeric element throws
        /// FormatException. An empty array yields a zero-length result.
        /// </summary>
        public virtual int[] RootFolderIDs
        {
            get
            {
                string rootFolderIDs = m_properties.GetString(PropertyIds.SI_PLUGIN_ROOTFOLDERIDS);
                IBagUnpacker unpacker = new URLUnpacker();
                unpacker.initialize(rootFolderIDs);

                PropertyBag bag = new PropertyBag();
                bag.unpack(unpacker);

                PropertyArrayHelper arr = new PropertyArrayHelper(bag);
                int[] retval = new int[arr.size()];
                int count = 0;
                // Elements are enumerated as strings in array order and written into retval by
                // position.
                foreach (string s in arr)
                {
                    retval[count++] = int.Parse(s);
                }
                return retval;
            }
        }

        public string Category
        {
            get
            {
                // Maps the stored numeric category to the names GetPlugins accepts. For example, a
                // stored 3 gives "auth", while any value other than 1 to 4, such as 0 or 5, gives
                // "unknown".
                switch (m_properties.GetInt(PropertyIds.SI_PLUGIN_CAT))
                {
                    case 1:
                        return "desktop";
                    case 2:
                        return "admin";
                    case 3:
                        return "auth";
                    case 4:
                        return "dest";
                    default:
                        return "unknown";
                }
            }
        }

        public IPluginFactory Factory
        {
            get { return m_factory; }
        }

        public bool IsSchedulable
        {
            // Any non-zero flag counts as true.
            get { return !(m_properties.GetInt(PropertyIds.SI_PLUGIN_OBJECTS_CAN_BE_SCHEDULED) == 0); }
        }

        public virtual bool Sendable
        {
            get { return m_properties.GetInt(PropertyIds.SI_PLUGIN_OBJECTS_CAN_BE_SENT_TO_DEST) != 0; }
        }

        public virtual bool ManagedDestination
        {
            get { return m_properties.GetInt(PropertyIds.SI_MANAGED_DEST) != 0; }
        }

        public virtual bool UseOnlyOwnRights
        {
            get { return m_properties.GetInt(PropertyIds.SI_PLUGIN_USEONLYOWNRIGHTS) != 0; }
        }

        public string Name
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_NAME); }
        }

        public string ObjectTypeName
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_OBJECTTYPENAME); }
        }

        public string ProgID
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_PROGID); }
        }

        public string PropertyIndex
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_PROPINDEX); }
        }

        /// <summary>
        /// Built once under a lock on this instance, so concurrent first callers share one
        /// PluginSecurityInfo.
        /// </summary>
        public IPluginSecurityInfo SecurityInfo
        {
        get
        {
            lock (this)
            {
                if (m_securityInfo == null)
                {
                    PropertyBag roleInfos = m_properties.GetPropertyBag(PropertyIds.SI_PLUGIN_ROLES);
                    // Missing bags are replaced by EMPTY_BAG so PluginSecurityInfo receives
                    // non-null bags. Because that bag is shared across all instances, a change to
                    // it would be seen by every plugin lacking that bag.
                    roleInfos = (roleInfos == null)? EMPTY_BAG: roleInfos;

                    PropertyBag rightInfos = m_properties.GetPropertyBag(PropertyIds.SI_PLUGIN_RIGHTS);
                    rightInfos = (rightInfos == null)? EMPTY_BAG: rightInfos;

                    PropertyBag limitInfos = m_properties.GetPropertyBag(PropertyIds.SI_PLUGIN_LIMITS);
                    limitInfos = (limitInfos == null)? EMPTY_BAG: limitInfos;

                    // A plugin counts as a meta plugin when any of its root folders is the
                    // meta-plugins folder. PluginRole.getRightMask returns 0 for meta plugins.
                    bool isMetaPlugin = false;
                    foreach(int folderID in RootFolderIDs) {
                        if (BusinessObjects.Enterprise.Security.Internal.SecurityIDs.SEC_ID_META_PLUGINS == folderID) {
                            isMetaPlugin = true;
                            break;
                        }
                    }

                    m_securityInfo = new PluginSecurityInfo(roleInfos, rightInfos, 
                                                            limitInfos, Type, isMetaPlugin, this);
                }

                return m_securityInfo;
            }
        }
        }

        public short Type
        {
            // Stored as an int and narrowed to short, so in the default unchecked context a value
            // outside the short range wraps rather than throws.
            get { return (short) m_properties.GetInt(PropertyIds.SI_PLUGIN_TYPE); }
        }

        public virtual string Kind
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_KIND); }
        }
        public string Version
        {
            get { return m_properties.GetString(PropertyIds.SI_PLUGIN_VERSION); }
        }

        /// <summary>
        /// The url is the encoded plugin description. Unpacking must finish before
        /// initializeFactory runs, because initializeFactory reads ProgID from m_properties.
        /// </summary>
        public PluginInfo(string url)
        {
            m_properties = new PropertyBag();
            IBagUnpacker unpacker = new PluginUnpacker();
            unpacker.initialize(url);
            m_properties.unpack(unpacker);

            initializeFactory();

        }

        /// <summary>
        /// Works in two phases: it fills the shared name-to-factory-class cache if that cache is
        /// empty, then looks up this plugin's ProgID and instantiates that class. Every exception
        /// is logged and rethrown, so a failure aborts the PluginInfo constructor.
        /// </summary>
        private void initializeFactory()
        {
            try
            {
                string factoryName;
                IDictionary factories = CacheMaps.GetCache("PluginFactories");
                // Double-checked: the unlocked Count test skips locking once the cache is filled,
                // and the second test inside the lock stops two threads from both loading the XML.
                if (factories.Count == 0)
                {
                    lock (factories.SyncRoot)
                    {
                        if (factories.Count == 0)
                        {
                            String resourceName = "BusinessObjects.Enterprise.Plugins.META_INF"
                                                  + ".WeltaRen.Plugins.plugins.xml";
                            Assembly assembly = AssemblyCache.GetAssembly("BusinessObjects.Enterprise.Plugins");
                            if (assembly == null)
                            {
                                // Without the plugins assembly, the method returns with m_factory
                                // still null and the cache still empty, so the next PluginInfo
                                // retries the load.
                                return;
                            }
                            LOG.assertNotNull(assembly, "can't load BusinessObjects.Enterprise.Plugins");
                            StreamReader stream
                                = Resource.getResource(
                                    assembly, resourceName);
                            LOG.assertNotNull(stream, "can't find resource - check [" + resourceName + "]");
                            XmlDocument xdoc = new XmlDocument();
                            xdoc.Load(stream);

                            XmlNode pluginsNode = xdoc["plugins"];
                            // Only element children of the root count. Each contributes its name
                            // attribute as the key and the text of its factory child as the value,
                            // and a later duplicate name overwrites an earlier one.
                            foreach (XmlNode pluginNode in pluginsNode.ChildNodes)
                            {
                                if (pluginNode.NodeType == XmlNodeType.Element)
                                {
                                    string pluginName = pluginNode.Attributes["name"].InnerText;
                                    factoryName = pluginNode["factory"].InnerText;
                                    factories[pluginName] = factoryName;
                                }
                            }
                        }
                    }
                }

                // The read also locks SyncRoot because other threads may be filling the same
                // cache.
                lock (factories.SyncRoot)
                {
                    factoryName = (string) factories[ProgID];
                }
                LOG.assertNotNull(factoryName, "can't find " + ProgID + " factory in plugin factory cache. is it in the xml file?");

                if (null != factoryName)
                {
                    // instantiate the plugin factory
                    //
                    Assembly assembly = null;

                    try
                    {
                        assembly = AssemblyCache.GetAssembly("BusinessObjects.Enterprise.Plugins");
                        // If no type has that name, CreateInstance returns null and m_factory
                        // stays null. A type lacking a public parameterless constructor raises
                        // MissingMethodException, and one not implementing IPluginFactory fails
                        // the cast.
                        object obj = assembly.CreateInstance(factoryName);
                        LOG.assertNotNull(obj, "factoryName");
                        m_factory = (IPluginFactory) obj;

                        if(null == m_factory)
                        {
                            Type[] tmptypes = assembly.GetTypes();
                        }
                    }
                    catch (ArgumentException e)
                    {
                        LOG.error("xx: should never happen", e);
                        throw e;
                    }
                    catch (MissingMethodException e)
                    {
                        LOG.error("xx: should never happen", e);
                        throw e;
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        LOG.error("Unable to load Assembly: " + assembly.FullName, e);
                        throw e;
                    }
                    catch (System.Exception e)
                    {
                        LOG.error("initializeFactory(): should never happen", e);
                        throw e;
                    }

                }
            }
            catch (System.Exception e)
            {
                // This outer handler also receives exceptions already logged by the inner
                // handlers, so one failure can be logged twice before it propagates.
                LOG.error("initializeFactory(): can't create instance", e);
                throw e;
            }
        }

        public override String ToString()
        {
            return "PluginInfo[m_properties=" + m_properties + ",m_factory=" +
                   m_factory + "]";
        }

        /// <summary>
        /// Stays null when the plugins assembly or the factory entry cannot be found;
        /// PluginMgr.GetPluginInterface checks for that.
        /// </summary>
        private IPluginFactory m_factory = null;
        private PropertyBag m_properties;
        /// <summary>
        /// Set lazily by SecurityInfo and guarded by lock(this).
        /// </summary>
        private IPluginSecurityInfo m_securityInfo;

        private static readonly ILogger LOG = TraceManager.getLogger(typeof (PluginInfo).FullName);
        /// <summary>
        /// Shared empty bag substituted for missing roles, rights or limits.
        /// </summary>
        private static readonly PropertyBag EMPTY_BAG = new PropertyBag();
    }
}
