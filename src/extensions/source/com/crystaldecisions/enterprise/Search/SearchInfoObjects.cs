/*
 * Turns a search result property bag into a collection of info objects. The constructor runs the
 * base setup with the session and then init, which walks the bag's numbered items, builds one
 * object per item through the plugin manager, unpacks it from a wire record, reapplies its id and
 * parent id, and adds it. The lowercase contains delegates to the base class, while the listed
 * IList-style members all throw NotSupportedException.
 */
using System;
using Log = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using AbstractInfoObjects = BusinessObjects.Enterprise.Infostore.Internal.AbstractInfoObjects;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
using IPluginInfo = BusinessObjects.Enterprise.Plugin.IPluginInfo;
using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
using IPersistInfoObject = BusinessObjects.Enterprise.Infostore.Internal.IPersistInfoObject;
using IInfoObject = BusinessObjects.Enterprise.Infostore.IInfoObject;
using InfoObject = BusinessObjects.Enterprise.Infostore.Internal.InfoObject;
using Property = BusinessObjects.Enterprise.Lib.Properties.Property;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using info_wire_ob3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3;

namespace BusinessObjects.Enterprise.Search
{
    internal class SearchInfoObjects : AbstractInfoObjects
    {

        //-----------------------------------------------------
        // fields/ attributes
        //-----------------------------------------------------
        private static readonly Log LOG = TraceManager.getLogger(" BusinessObjects.Enterprise.Search.SearchInfoObjects");
        //-----------------------------------------------------
        // constructors
        //-----------------------------------------------------
        internal SearchInfoObjects(ISecuritySession session, IPluginMgr pluginMgr, PropertyBag XRLPropertyBag)
            : base(null)
        {

            // Base setup runs before init, because init passes this collection to each object's
            // unpack and calls Add on it.
            initialize(session, null);
            init(session, pluginMgr, XRLPropertyBag);

        }

        private void init(ISecuritySession session, IPluginMgr pluginMgr, PropertyBag XRLPropertyBag)
        {
            // With no bag, the collection stays empty and no error is raised.
            if (XRLPropertyBag == null)
            {
                return;
            }
            // Items are keyed by their 1-based position as a string, so an SI_TOTAL of 3 reads
            // keys "1", "2" and "3". A total of 0 or less reads nothing.
            int total = XRLPropertyBag.GetInt(PropertyIds.SI_TOTAL);
            for (int i = 1; i <= total; i++)
            {
                Property p = XRLPropertyBag.getItem(System.Convert.ToString(i));
                // The item's whole string form becomes the object data passed to unpack, while its
                // inner bag supplies the id, parent id, name and kind.
                String objectData = p.ToString();
                PropertyBag innerPropertyBag = p.PropertyBag;
                int id = innerPropertyBag.GetInt(PropertyIds.SI_ID);
                int parentId = innerPropertyBag.GetInt(PropertyIds.SI_PARENTID);
                // test the type
                String name = innerPropertyBag.GetString(PropertyIds.SI_NAME);
                String kind = innerPropertyBag.GetString(PropertyIds.SI_KIND);

                // The plugin info is fetched outside the try because its Type is needed both by
                // the first fallback and by the wire record.
                IPluginInfo pluginInfo = pluginMgr.GetPluginInfo(kind);
                // if still nothing or in which case, create default
                // IPersistInfoObject
                IPersistInfoObject persist = null;
                // The desktop plugin interface is tried first. If that plugin is not found, a
                // default object of the plugin's type is built instead. If it is not found at the
                // CMS, a plain InfoObject is used.
                try
                {
                    persist = (IPersistInfoObject)pluginMgr.GetPluginInterface(kind, "desktop");
                }
                catch (BusinessObjects.Enterprise.Exception.SDKException.PluginNotFoundException)
                {
                    // unknown plugin, create a default info object of the plugin's type
                    persist = (IPersistInfoObject)newInfoObject(pluginInfo.Type);
                }
                catch (BusinessObjects.Enterprise.Exception.SDKException.PluginNotFoundAtCmsException)
                {
                    // still nothing, create a plain info object
                    persist = new InfoObject();
                }

                // unpack the object
                info_wire_ob3 ob3 = new info_wire_ob3(id, parentId, name,
                                                    pluginInfo.Type, 0, 0,
                                                    objectData, "", "");
                // The object fills itself from the wire record, with this collection passed as its
                // container.
                persist.unpack(session, this, ob3);

                IInfoObject info = (IInfoObject)persist;
                // The id and parent id are written again on the object's properties after
                // unpacking.
                info.Properties.SetProperty(PropertyIds.SI_ID, id);
                info.Properties.SetProperty(PropertyIds.SI_PARENTID, parentId);

                // add it
                Add(info);
            }
        }

        //-----------------------------------------------------
        // methods
        //-----------------------------------------------------
        // implements IEnumerable interface
        public override bool contains(Object o)
        {
            return base.contains(o);
        }

        /// <summary>
        /// Unlike the lowercase contains above, this overload does not search the collection.
        /// </summary>
        public override bool Contains(Object o)
        {
            throw new NotSupportedException();
        }

        public override void CopyTo(System.Array array, Int32 index)
        {
            throw new NotSupportedException();
        }

        public override bool IsFixedSize
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override bool IsSynchronized
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        public override void Remove(Object value)
        {
            throw new NotSupportedException();

        }

        public override Object SyncRoot
        {
            get
            {
                throw new NotSupportedException();
            }
        }
    }
}
