using System;
using System.Collections;
using BusinessObjects.Enterprise.Exception;
using static BusinessObjects.Enterprise.Exception.SDKException;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using CopyModes = BusinessObjects.Enterprise.Infostore.IInfoObjectsFields.CopyModes;

namespace BusinessObjects.Enterprise.Infostore.Internal
{

    internal class InfoObjects : System.Collections.CollectionBase, IInfoObjects, IPersistInfoObjects, IPersistRights
    {
        /// <summary>
        /// Marks that no SI_RESULT_SIZE has been unpacked, so ResultSize falls back to Count.
        /// </summary>
        private const int UNINITIALIZED = -1;
        /// <summary>
        /// This right ID is checked before Update and before deep copies or updates, and it is
        /// passed to the no-right exceptions.
        /// </summary>
        private const int RIGHT_EDIT = 61;

        /// <summary>  
        /// Returns true if there is at least one InfoObject in the internal store that has changes that
        /// have not been committed.
        /// </summary>
        public bool Dirty
        {
            get
            {
                IPersistInfoObject obj;
                IEnumerator iter = GetEnumerator();
                // Returns at the first dirty object. An empty collection is never dirty.
                while (iter.MoveNext())
                {
                    obj = (IPersistInfoObject) iter.Current;

                    if (obj.IsDirty)
                    {
                        return true;
                    }
                }
                return false;
            }

        }

        /// <summary> 
        /// Returns the <code>InfoObject</code> at the specified index. Setting the value at the
        /// specified index replaces an existing <code>InfoObject</code> with the one given.
        /// </summary>
        ///  <param name="index">the index to the <code>InfoObject</code></param>
        /// <seealso cref="IInfoObjects">
        /// </seealso>
        public virtual IInfoObject this[int index]
        {
            get
            {
                return (IInfoObject) base.List[index];
            }
            set { base.List[index] = value; }
        }


        private ISecuritySession m_session;
        private IInfoStore m_infoStore;
        private int m_resultSize = UNINITIALIZED;
        private IEnumerator m_nextIter;
        private BatchSecurityInfo m_securityInfo;

        public virtual IBatchSecurityItems BatchSecurityItems
        {
            get
            {
                // A new instance is built on every read.
                return new BatchSecurityItems(m_session);
            }
        }

        public virtual int ResultSize
        {
            get
            {
                int resultSize;

                // The server-reported total is preferred, because it can exceed the objects
                // actually held when results are paged.
                if (m_resultSize != UNINITIALIZED)
                {
                    resultSize = m_resultSize;
                }
                else
                {
                    resultSize = Count;
                }
                return resultSize;
            }
        }

        private ISecurityInfo SecurityInfo
        {
            get
            {
                // Created once on first use over this collection and the current session.
                if (m_securityInfo == null)
                {
                    m_securityInfo = new BatchSecurityInfo(this, m_session);
                }
                return m_securityInfo;
            }
        }

        #region IPersistInfoObjects Members

        internal InfoObjects()
        {
        }

        public void cleanupChanges()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("cleanupChanges(): enter");
            }

            IPersistInfoObject obj;
            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                obj = (IPersistInfoObject) iter.Current;

                // Only dirty objects are asked to clean up. An empty collection does nothing
                // beyond logging.
                if (!obj.IsDirty)
                {
                    continue;
                }

                obj.cleanupChanges();
            }

            if (LOG.isDebugEnabled())
            {
                LOG.debug("cleanupChanges(): exit");
            }
        }

        public virtual void initialize(ISecuritySession session, IInfoStore infoStore)
        {
            // This must run before any method that reads the session or the plugin manager.
            // startUnpack sets the same fields itself.
            m_session = session;
            m_infoStore = infoStore;
        }

        /// <summary>
        /// Packs the first portion of InfoObject data (as info_wire_ob3s). The amount of the packed data does not exceed the specified maximum size. 
        /// Because the size of the packed output cannot be determined in advance, the specified maximum size restricts packing during the process. Usually the packed data
        /// size slightly exceeds the maximum size. continuePack must be called repeatedly until the entire suite of info objects is packed.
        /// </summary>
        /// <param name="maxPackSize">maximum size of the packed data.</param>
        /// <param name="dirtyOnly">pack only dirty objects if <code>true</code></param>
        /// <param name="flag">used when certain operations are not system-required, e.g. SI_NEW_REPORTS for schedule and SI_RECIPIENT_NUM for publish</param>
        /// <returns>the packed wire objects, or <code>null</code> if the collection is empty.</returns>
        /// <throws>OutOfRangeException if the flag is invalid</throws>
        public info_wire_ob3[] startPack(int maxPackSize, bool dirtyOnly, int flag)
        {
            info_wire_ob3[] result;

            if (LOG.isDebugEnabled())
            {
                LOG.debug("startPack(): dirtyOnly=" + dirtyOnly + ",forSchedule=" + flag + ",maxPackSize=" + maxPackSize);
            }

            // Restarting the shared iterator is what makes this the start of a pack. afterCommit
            // also resets m_nextIter, so a pack in progress cannot continue after a commit.
            m_nextIter = GetEnumerator();
            result = continuePack(maxPackSize, dirtyOnly, flag);

            return result;
        }

        public info_wire_ob3[] continuePack(int maxPackSize, bool dirtyOnly, int flag)
        {
            info_wire_ob3[] info_wire_ob3_Array;
            // An empty collection yields null, not an empty array, and the flag is not checked in
            // that case.
            if (base.Count <= 0)
                info_wire_ob3_Array = null;
            else
            {
                System.Collections.IList wire = new System.Collections.ArrayList(base.Count);
                int packSize = 0;


                if (flag == (int) IPersistInfoObjectsFields.CommitFlags.SCHEDULE)
                {
                    // new reports for schedule after enterprise
                    packForNonCommitOperation(dirtyOnly, wire, maxPackSize, packSize, IInfoObjectEvent_CeEventType.PREPARE_SCHEDULE, 16777216);
                }
                else if (flag == (int) IPersistInfoObjectsFields.CommitFlags.SEND_TO)
                {
                    // new reports for publish
                    packForNonCommitOperation(dirtyOnly, wire, maxPackSize, packSize, IInfoObjectEvent_CeEventType.PREPARE_SEND_TO, 67108864);
                }
                else if (flag == (int) IPersistInfoObjectsFields.CommitFlags.COMMIT)
                {
                    // other normal operations (commit)
                    int count = base.Count;
                    int times = 0;
                    // m_nextIter keeps its position between calls, so the next continuePack
                    // resumes with the object after the one that ended this batch. Once the
                    // iterator is used up and the collection is not empty, the result is an empty
                    // array rather than null.
                    while (m_nextIter.MoveNext())
                    {
                        IPersistInfoObject obj = (IPersistInfoObject)m_nextIter.Current;
                        times++;
                        if (!(dirtyOnly && !obj.IsDirty))
                        {
                            IInfoObjectEventListener before;
                            // Objects flagged for deletion get the PREPARE_DELETE listener. All
                            // others get PREPARE_COMMIT.
                            if (((InfoObject)(obj)).isFlagSet(IPersistInfoObjectFields.Flags.DELETE))
                            {
                                before = obj.getInfoObjectEventListener(IInfoObjectEvent_CeEventType.PREPARE_DELETE);
                            }
                            else
                            {
                                before = obj.getInfoObjectEventListener(IInfoObjectEvent_CeEventType.PREPARE_COMMIT);
                            }

                            if ((before != null))
                                before.process(new AnonymousClassAbstractInfoObjectEvent(obj,this));

                            // Dirty state is checked again because the prepare listener runs in
                            // between and can change IsDirty.
                            if (!(dirtyOnly && !obj.IsDirty))
                            {
                                info_wire_ob3 packedObj = obj.pack(dirtyOnly);
                                wire.Add(packedObj);

                                // The size is added only after the object is already in wire, so a
                                // batch can go past maxPackSize by one object's size. With
                                // maxPackSize 1000 and objects of 400 each, the third object
                                // brings packSize to 1200 and stops the batch at three objects.
                                // The last object of the collection is never measured, and
                                // maxPackSize <= 0 means no limit.
                                if (times < count && maxPackSize > 0)
                                {
                                    packSize = packSize + (int) OCASizeOf.sizeof_Renamed(packedObj);
                                    if (packSize > maxPackSize)
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An unknown flag throws only when the collection is not empty. The bounds 0
                    // and 2 are what the exception reports.
                    throw new OutOfRangeException(flag, 0, 2);
                }

                if (LOG.isDebugEnabled())
                {
                    LOG.debug("pack(): packed size=" + wire.Count);
                }

                info_wire_ob3[] packedInfoObjs = new info_wire_ob3[wire.Count];
                wire.CopyTo(packedInfoObjs, 0);
                info_wire_ob3_Array = packedInfoObjs;
            }

            return info_wire_ob3_Array;
        }

        /// <param name="dirtyOnly"></param>
        /// <param name="wire"></param>
        /// <param name="maxPackSize"></param>
        /// <param name="packedSize"></param>
        /// <param name="beforeEvent"></param>
        /// <param name="persistFlag"></param>
        private void packForNonCommitOperation(bool dirtyOnly, System.Collections.IList wire, int maxPackSize, int packedSize, int beforeEvent, int persistFlag)
        {
            int count = Count;
            int times = 0;
            // Unlike the commit path, every remaining object is packed and sized here. dirtyOnly
            // is only passed on to pack and never used to skip an object. packedSize is a by-value
            // parameter, so its total does not reach the caller.
            while (m_nextIter.MoveNext())
            {
                IPersistInfoObject obj = (IPersistInfoObject) m_nextIter.Current;
                times++;

                IInfoObjectEventListener before = obj.getInfoObjectEventListener(beforeEvent);
                if ((before != null))
                    before.process(new AnonymousClassAbstractInfoObjectEvent1(obj,this));

                info_wire_ob3 packedObj = obj.pack(dirtyOnly);
                // on schedule or send_to operation info objects must always be saved to the IS_INFOBJECTS2
                packedObj.options |= persistFlag;
                wire.Add(packedObj);
                if (times < count && maxPackSize > 0)
                {
                    packedSize += (int) OCASizeOf.sizeof_Renamed(packedObj);
                    if (packedSize > maxPackSize)
                        break;
                }
            }
        }

        internal virtual void afterCommit()
        {
            m_nextIter = GetEnumerator();
            while (m_nextIter.MoveNext())
            {
                IPersistInfoObject obj = (IPersistInfoObject) m_nextIter.Current;

                // Every object gets an after event, dirty or not. The DELETE flag decides between
                // AFTER_DELETE and AFTER_COMMIT.
                if (((InfoObject) obj).isFlagSet(IPersistInfoObjectFields.Flags.DELETE))
                {
                    IInfoObjectEventListener after = obj.getInfoObjectEventListener(IInfoObjectEvent_CeEventType.AFTER_DELETE);
                    if ((after != null)) after.process(new AnonymousClassAbstractInfoObjectEvent2(obj,this));
                }
                else
                {
                    IInfoObjectEventListener after = obj.getInfoObjectEventListener(IInfoObjectEvent_CeEventType.AFTER_COMMIT);
                    if ((after != null)) after.process(new AnonymousClassAbstractInfoObjectEvent3(obj,this));
                }
            }
        }

        /// <summary>
        /// Starts an unpacking of the specified array of info_wire_ob3s. Unpacking restores information
        /// from the wire objects. As required by the unpacker, this method is to be followed by zero or more calls
        /// to continueUnpack, then followed finally by a call to finishUnpack.
        /// </summary>
        /// <param name="session">security session</param>
        /// <param name="infoStore">current InfoStore object</param>
        /// <param name="wireObjs">array of wire objects to be unpacked.</param>
        /// <seealso cref="IPersistInfoObjects">
        /// </seealso>
        public void startUnpack(ISecuritySession session, IInfoStore infoStore, info_wire_ob3[] wireObjs)
        {
            m_session = session;
            m_infoStore = infoStore;

            if (LOG.isDebugEnabled())
            {
                LOG.debug("startUnpack(): wire objects size=" + wireObjs.Length);
            }

            continueUnpack(wireObjs);
            LOG.debug("startUnpack(): exit");
        }


        /// <summary>
        /// Continue unpacking the InfoObject(s) in the specified array.
        /// </summary>
        /// <param name="wireObjs">array of wire objects to be unpacked.</param>
        /// <throws>  SDKException </throws>
        /// <seealso cref="IPersistInfoObjects">
        /// </seealso>
        public void continueUnpack(info_wire_ob3[] wireObjs)
        {
           
            LOG.debug("continueUnpack(): enter");

            for (int index = 0; index < wireObjs.Length; index++)
            {
                // no need to record which ones are new, 
                // when new objects are deleted, they won't have ID 
                // in InfoObject events
                if (wireObjs[index].uid == 0)
                {
                    if (LOG.isDebugEnabled())
                    {
                        LOG.debug("continueUnpack(): handling ID=0 object");
                    }
                    // return the new object added after a listObjects call
                    IInfoObject newObj = newInfoObject();
                    IPersistInfoObject impl = (IPersistInfoObject) newObj;
                    impl.unpack(m_session, this, wireObjs[index]);
                    // Changes are cleared right after unpacking so freshly loaded objects do not
                    // count as dirty. Otherwise Dirty, dirtyOnly packing and cleanUpChanges would
                    // treat them as edits.
                    impl.cleanupChanges();

                    // capture the result size for non-WebI objects.
                    IProperty resultSize = newObj.Properties.GetProperty(PropertyIds.SI_RESULT_SIZE);

                    if (resultSize != null)
                    {
                        if (LOG.isDebugEnabled())
                        {
                            LOG.debug("continueUnpack(): result size=" + resultSize.Value);
                        }
                        // The unboxing cast requires the boxed value to be an int. If several
                        // uid-0 objects arrive, the last one wins.
                        m_resultSize = (int) resultSize.Value;

                        // in the SDK we don't want to return this property 
                        // to the user.
                        newObj.Properties.SetProperty(PropertyIds.SI_RESULT_SIZE, null);
                    }
                    IProperty aggregateCountProperty = newObj.Properties.GetProperty(PropertyIds.SI_AGGREGATE_COUNT);
                    if (aggregateCountProperty != null)
                    {                        
                        if (aggregateCountProperty.Value is IProperties)
                        {
                            // Aggregate count is sent from server side as properties; wrap it into an infoObject
                            LOG.debug("SI_AGGREGATE_COUNT found");
                            Add(newObj);
                        }
                    }
                }
                else
                {
                    //
                    //  Take a look at the CEID and try to get an implementation
                    //  from the plugin manager from there.
                    int CEID = wireObjs[index].objType & 32767; // CEID can be up to 15 bits.
                    //
                    //  NOTE: the PluginManager uses the plugin framework type system, which
                    //  is different from the (CE) Oca system.
                    IPersistInfoObject impl = null;
                    try
                    {
                        impl = (IPersistInfoObject) m_infoStore.PluginMgr.GetPluginInterface(CEID, "desktop");
                    }
                    catch (PluginNotFoundException e)
                    {
                        LOG.warn("continueUnpack(): plugin not found, type=" + CEID, e);
                        impl = (IPersistInfoObject) newInfoObject(CEID);
                    }
                    catch (PluginNotFoundAtCmsException)
                    {
                        // fall back to a plain InfoObject
                        impl = (IPersistInfoObject) newInfoObject() ;
                    }
                    impl.unpack(m_session, this, wireObjs[index]);
                    impl.cleanupChanges();
                    Add((IInfoObject) impl);
                }
            }
            LOG.debug("continueUnpack(): exit");
        }

        private IInfoObject newInfoObject()
        {
            return new InfoObject();
        }

        /// <summary></summary>
        /// <param name="plgKey"></param>
        /// <returns></returns>
        ///
        protected internal virtual System.Object newInfoObject(System.Object plgKey)
        {
            System.Object newObj = null;
            try
            {
                IPluginInfo pi;
                if (plgKey is IPluginInfo)
                {
                    pi = (IPluginInfo)plgKey;
                }
                else
                {
                    pi = m_infoStore.PluginMgr.GetPluginInfo(plgKey);
                }
                if (pi != null && pi.IsSchedulable)
                {
                    newObj = new SchedulableInfoObject();
                }
            }
            catch (System.Exception e)
            {
                if (LOG.isWarnEnabled())
                {
                    LOG.warn("newInfoObject(): plugin info not found, type=" + plgKey, e);
                }
            }

            if (newObj == null)
            {
                newObj = newInfoObject();
            }
            return newObj;
        }

        /// <summary> Finishes an unpacking.</summary>
        public void finishUnpack()
        {
        }

        /// <summary> Merges the InfoObjects in the specified array of info_wire_ob3 into
        /// existing InfoObject that has the same ID as the info object in the array. 
        /// </summary>
        public void merge(info_wire_ob3[] wireObjs)
        {
            // An empty array returns at once and changes nothing.
            if (wireObjs.Length == 0)
            {
                return ;
            }

            // build a temp table for wires
            System.Collections.IDictionary objById = new System.Collections.Hashtable();
            int index;
            for (index = 0; index < wireObjs.Length; index++)
            {
                info_wire_ob3 wire = wireObjs[index];
                objById[wire.uid] = wire;
            }

            // iterate our infoObjects 
            {
                IInfoObject infoObj;
                IEnumerator iter = GetEnumerator();
                while (iter.MoveNext())
                {
                    infoObj = (IInfoObject) iter.Current;

                    // Objects without persistence support are left alone, as are objects with no
                    // matching wire. Wires with no matching object are ignored.
                    if (!(infoObj is IPersistInfoObject))
                    {
                        continue;
                    }
                    IPersistInfoObject impl = (IPersistInfoObject) infoObj;

                    info_wire_ob3 wire = (info_wire_ob3) objById[((IInfoObject) impl).ID];

                    if (wire == null)
                    {
                        continue;
                    }

                    impl.merge(wire);
                }
            }

            if (LOG.isDebugEnabled())
            {
                LOG.debug("merge(): exit");
            }
        }

        /// <summary></summary>
        /// <param name="rightsAdmin"></param>
        /// <throws>  SDKException </throws>
        /// <seealso cref="IPersistRights">
        /// </seealso>
        public void saveRights(IRightsAdmin rightsAdmin)
        {
            IPersistRights persistRights;
            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                // Every element must implement IPersistRights, or the cast throws.
                persistRights = (IPersistRights) iter.Current;
                persistRights.saveRights(rightsAdmin);
            }
        }

        #endregion

        #region IInfoObjects Members

        public void Add(IInfoObject obj)
        {
            InnerList.Add(obj);
        }

        /// <summary>
        /// Adds a new object to the memory store based on the specified InfoObject info.
        /// </summary>
        /// <param name="info">info about the new InfoObject to add to the memory store.</param>
        /// <seealso cref="IInfoObjects"/>
        public virtual IInfoObject Add(IPluginInfo info)
        {
            IPersistInfoObject obj;
            try
            {
                obj = (IPersistInfoObject) m_infoStore.PluginMgr.GetPluginInterface(info.ProgID, "desktop");
            }
            catch (PluginNotFoundException e)
            {
                LOG.warn("add(): plugin not found, progid=" + info.ProgID, e);
                obj = (IPersistInfoObject) newInfoObject(info);
            }

            // call initialize on the new object
            // get the object ID
            obj.initialize(m_session, this, ((INewID) m_infoStore).newID(), info.Type);

            // add to the object list
            InnerList.Add(obj);
            return (IInfoObject) obj;
        }

        /// <summary>
        /// This method flags the object for deletion 
        /// from the infostore.
        /// </summary>
        /// <seealso cref="IInfoObjects"/>
        public virtual void Delete(IInfoObject obj)
        {
            // add to the delete list
            ((IPersistInfoObject) obj).delete();
        }

        /// <summary>
        /// copy on the specified IInfoObject to the current InfoObjects
        /// </summary>
        /// <param name="source">the source IInfoObject</param>
        /// <param name="mode">copy mode can be used to overwrite old objects or for copying</param>
        /// <returns>the IInfoObject added to the current InfoObjects</returns>
        /// <seealso cref="IInfoObjects"/>
        /// <example>
        ///    IInfoObjects copyObjs;
        ///    IInfoObject source;
        ///    IInfoObject newCopyObj;
        ///    
        ///    
        ///    newCopyObj = copyObjs.Copy(source, CopyModes.CopyNewObjectKeepRuid);
        ///    
        /// </example>
        public virtual IInfoObject Copy(IInfoObject source, CopyModes mode)
        {
            // The PREPARE_COPY listener runs before an ID is allocated or anything is added to
            // this collection.
            IInfoObjectEventListener before = ((IPersistInfoObject) source).getInfoObjectEventListener(IInfoObjectEvent_CeEventType.PREPARE_COPY);
            if (before != null)
            {
                CopyModes iMode = mode;
                IPersistInfoObject iobj = (IPersistInfoObject) source;
                before.process(new AnonymousClassAbstractInfoObjectEvent4(iobj, iMode,this));                    
            }
            
            ObjectID_Ex newId;
            // Only the two COPY_NEW_OBJECT modes get a fresh ID. Any other mode reuses the source
            // ID, so the copy stands for the same object.
            if (isCopyNewObject(mode))
            {
                newId = ((INewID) m_infoStore).newID();
            }
            else
            {
                newId = new ObjectID_Ex(source.ID, null);
            }

            // See if we are copying an InfoObject from a different cluster, if so 
            // we cannot copy the file in these operations as we go across ENT connections
            bool inCluster = isObjFromSameDeployment(source);

            IPersistInfoObject impl = doCopy(source, newId, mode, inCluster);

            // Only COPY_NEW_OBJECT_NEW_FILES copies component objects, and they are parented to
            // the new ID.
            if (mode == CopyModes.COPY_NEW_OBJECT_NEW_FILES)
            {
                deepCopy(source, newId.id, inCluster);
            }

             return (IInfoObject) impl;
        }

        /// <summary>
        /// Determine if the copy should generate a new InfoObject ID.
        /// </summary>
        /// <param name="copyMode">the mode specified.</param>
        /// <returns></returns>
        internal static bool isCopyNewObject(CopyModes copyMode)
        {
            bool isNew;
            isNew = copyMode == CopyModes.COPY_NEW_OBJECT_KEEP_RUID || copyMode == CopyModes.COPY_NEW_OBJECT_NEW_FILES;
            return isNew;
        }

        /// <summary></summary>
        /// <param name="source"></param>
        /// <param name="mode"></param>
        /// <param name="id"></param>
        /// <throws>  SDKException </throws>
        private IPersistInfoObject doCopy(IInfoObject source, ObjectID_Ex id, CopyModes mode, bool inCluster)
        {
            System.Object key;
            int type;

            // Within one cluster, the masked ObjType is used as the plugin key. Across clusters,
            // the ProgID is used, and the type is taken from this store's plugin info rather than
            // from the source.
            if (inCluster)
            {
                type = ((InfoObject) source).ObjType;
                key = type & 32767; // CEID can be up to 15 bits.
            }
            else
            {
                key = source.ProgID;
                IPluginInfo info = m_infoStore.PluginMgr.GetPluginInfo(key);
                type = info.Type;
            }

            //
            //  Take a look at the plugin from here, as there might be special
            //  copy code.
            IPersistInfoObject impl;
            try
            {
                impl = (IPersistInfoObject) m_infoStore.PluginMgr.GetPluginInterface(key, "desktop");
            }
            catch (PluginNotFoundException e)
            {
                LOG.warn("add(): plugin not found, progid=" + key, e);
                impl = (IPersistInfoObject) newInfoObject(key);
            }

            impl.copy(m_session, this, id, source, mode);


            ((InfoObject)impl).ObjType = type;

            Add((IInfoObject) impl);
            return impl;
        }

        /// <summary>
        /// Deploys a deep Operation depending on isUpdate copy or Update.
        /// Note: isInCluster parameter is not used when isUpdate is true.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="parentId"></param>
        /// <param name="isUpdate">if true then its a Update otherwise its a copy</param>
        /// <param name="isInCluster">To Check whether the Object that has to be copied is in the same cluster or not.</param>
        /// <throws>  SDKException </throws>
        private void deepOperation(IInfoObject source, int parentId, bool isUpdate, bool isInCluster)
        {
            if (((IPersistInfoObject) source).DeepCopySupported)
            {
                int startID = 0;
                // Components are queried through the source object's own session, which may belong
                // to another deployment.
                IInfoStore infoStore = getInfoStore(source);
                IInfoObjects resultObjs = null;

                do
                {
                    // The query is ordered by si_id and filtered with si_id > startID, so each
                    // batch resumes after the last ID already seen. Changing the order clause
                    // would break the paging.
                    String query = "select * from ci_infoobjects where selectUsingProperty(" + source.ID + ", si_package_components, si_cuid) " 
                        + " and si_id > " + startID + " order by si_id";
                    IInfoObjects tempObjs = infoStore.Query(query);

                    if (tempObjs == null || tempObjs.Count == 0)
                    {
                        break;
                    }

                    if (resultObjs == null)
                    {
                        resultObjs = tempObjs;
                    }
                    else
                    {
                        resultObjs.merge(tempObjs);
                    }

                    //  If the SI_RESULT_SIZE is less than the number of objects returned,
                    //  continue retrieving the next batch.
                    IInfoObject lastReturnObj = tempObjs[tempObjs.Count - 1];
                    // Paging rule: ResultSize comes from the SI_RESULT_SIZE captured while
                    // unpacking the first batch, and merge adds each new batch to resultObjs. The
                    // loop continues while fewer objects are held than reported. For example, with
                    // ResultSize 250 and batches of 100 whose last IDs are 4100 and 8200, the next
                    // queries ask for si_id > 4100 and then si_id > 8200. The loop stops once
                    // Count reaches 250. A startID of 0 ends the loop.
                    startID = (resultObjs.ResultSize > resultObjs.Count && lastReturnObj != null) ? lastReturnObj.ID : 0;

                } while (startID > 0);


                if (resultObjs == null || resultObjs.Count == 0)
                {
                    if (LOG.isInfoEnabled())
                    {
                        LOG.info("source object " + source.ID + " contains no component objects");
                    }
                    return ;
                }

                //  Enforce no right
                InfoObjects resultImpl = (InfoObjects) resultObjs;
                // The edit right is checked on the whole component batch before any copy or
                // update, so a refusal leaves this collection unchanged.
                if (!resultImpl.SecurityInfo.checkRight(RIGHT_EDIT))
                {
                    throw new NoRightChildrenException(RIGHT_EDIT, parentId);
                }

                // One new ID is reserved per component. index advances only when a copy is made,
                // so during an update, components matched by CUID consume no ID.
                ObjectID_Ex[] ids = ((INewID) m_infoStore).newIDs(resultObjs.Count);

                int index = 0;
                foreach (IInfoObject tempObj in resultObjs)
                {
                    IPersistInfoObject newObj = null;
                    if (isUpdate)
                    {
                        // On update, a component already in this collection with the same CUID is
                        // updated in place. Only unmatched components are copied under the parent.
                        newObj = getUpdateCopy(tempObj.CUID);
                    }

                    if (newObj == null)
                    {
                        // Components are always copied with KEEP_RUID and given the parent's new
                        // ID as SI_PARENTID. A non-null RUID from the component is set again
                        // afterwards.
                        newObj = doCopy(tempObj, ids[index++], CopyModes.COPY_NEW_OBJECT_KEEP_RUID, isInCluster);
                        // set the new object's parent ID
                        IInfoObject newInfoObj = (IInfoObject) newObj;
                        newInfoObj.Properties.SetProperty(PropertyIds.SI_PARENTID, parentId);
                        if (tempObj.RUID != null)
                        {
                            ((IInfoObject)newObj).Properties.SetProperty(PropertyIds.SI_RUID, tempObj.RUID);
                        }
                    }
                    else
                    {
                        //update file info
                       newObj.update(m_session, tempObj); 
                    }
                }
            }
        }

        /// <summary>
        /// Update the specified IInfoObject to the current InfoObjects. The object in this collection with the
        /// same CUID is updated from the source object of another deployment, along with its component objects.
        /// </summary>
        /// <returns>info object updated</returns>
        /// <param name="source">the source IInfoObject to update from</param>
        /// <seealso cref="IInfoObjects">
        /// </seealso>
        public virtual IInfoObject Update(IInfoObject source)
        {
            // test if two objects are from the same rep
            // if so update should not be allowed
            if (isObjFromSameDeployment(source))
            {
                throw new SameDeploymentException();
            }

            // the source object must grant the edit right
            ISecurityInfo securityInfo = source.SecurityInfo;

            // The source must grant the edit right before anything in this collection is touched.
            if (!securityInfo.checkRight(RIGHT_EDIT))
            {
                throw new NoRightException(RIGHT_EDIT, source.ID, source.Title);
            }

            // The target is the first object in this collection with the source's CUID. With no
            // match, ObjectNotFoundException is thrown.
            IPersistInfoObject impl = getUpdateCopy(source.CUID);

            if (impl == null)
            {
                throw new ObjectNotFoundException(source.CUID);
            }

            impl.update(m_session, source);

            // deepUpdate always takes the cross-cluster path in doCopy, so component plugins are
            // resolved by ProgID.
            deepUpdate(source, ((IInfoObject)impl).ID);
            return (IInfoObject) impl;
        }

        /// <summary>
        /// Check if the given source object is from the same CMS cluster that the current InfoObjects is from.
        /// </summary>
        /// <param name="source">the soure IInfoObject</param>
        /// <returns>true if same cluster or false if not.</returns>
        private bool isObjFromSameDeployment(IInfoObject source)
        {
            // Cluster names are compared case-insensitively here.
            return ((InfoObject) source).getSession().ClusterName.ToUpper().Equals(m_session.ClusterName.ToUpper());
        }

        private IPersistInfoObject getUpdateCopy(System.String srcCUID)
        {
            IPersistInfoObject result = null;
            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                IInfoObject infoObj = (IInfoObject) iter.Current;
                if (infoObj.CUID.Equals(srcCUID))
                {
                    result = (IPersistInfoObject) infoObj;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Deep copy for a source object along with its component objects when parent object is copied.
        /// The method queries for the component objects, creates a copy of the component objects and sets the ID 
        /// of the newly created parent Object as the SI_PARENTID of those copied component objects.
        /// </summary>
        private void deepCopy(IInfoObject source, int parentId, bool isInCluster)
        {
            deepOperation(source, parentId, false, isInCluster);
        }

        /// <summary>
        /// Deep copy for a source object along with its component objects when parent object is updated.
        /// The method queries for the component objects, updates the existing objects that match the CUID of
        /// the component objects being updated, else creates new copies and sets the ID 
        /// of the parent Object as the SI_PARENTID of those copied component objects.
        /// </summary>
        private void deepUpdate(IInfoObject source, int parentID)
        {
            deepOperation(source, parentID, true, false);
        }

        /// <summary>
        /// Gets the Infostore from the Factory.
        /// </summary>
        /// <param name="obj">the info object whose session is used</param>
        /// <returns>IInfoStore Instance</returns>
        private IInfoStore getInfoStore(IInfoObject obj)
        {
            ISecuritySession session = ((BusinessObjects.Enterprise.Infostore.Internal.InfoObject) obj).getSession();
            return (IInfoStore) InfoStoreFactory.Factory.MakeOcca(session.APSName, session);
        }

        #endregion

        /// <summary>  Merge another InfoObjects collection into this one. The objects
        /// from the source collection are added to this one. The resulting collection will then have all
        /// objects from both collection except duplicates. Duplicates are determined
        /// by the object ID.
        /// </summary>
        public virtual void merge(IInfoObjects sourceObjects)
        {
            //
            //  Make sure they are of the same versions.
            int thisVersion = m_session.APSVersion;
            // sourceObjects must be an InfoObjects instance, because its session is read directly.
            int thatVersion = ((InfoObjects) sourceObjects).m_session.APSVersion;

            // The APS version and the cluster name must both match, or nothing is merged. The
            // cluster names are compared case-sensitively with !=.
            if (thisVersion != thatVersion)
            {
                throw new DifferentEnterpriseVersionException(thisVersion, thatVersion);
            }

            string thisCluster = m_session.ClusterName;
            string thatCluster = ((InfoObjects) sourceObjects).m_session.ClusterName;

            //
            //  Make sure they are of the same deployment.
            if (thisCluster != thatCluster)
            {
                throw new DifferentDeploymentException(thisCluster, thatCluster);
            }

            Set thisSet = new Set(Count, 0.9f);
            //
            //  Build up a set of "this" objects, for quick look up.
            foreach (IInfoObject thisObj in List)
            {
                // Duplicates are judged by ID against the objects this collection held before the
                // merge began.
                thisSet.Add(thisObj.ID);
            }
            //
            //  Iterate all the objects of the "source", make sure they are not
            //  duplicates.
            foreach (IInfoObject sourceObj in sourceObjects)
            {
                if (thisSet.Contains(sourceObj.ID))
                {
                    continue;
                }
                this.Add(sourceObj);
            }
        }

        /// <summary> Commits file changes. If <var>skippedIDs</var> is not <code>null</code>,
        /// commit file changes for objects whose IDs are not contained in
        /// skippedIDs.
        /// </summary>
        ///
        internal void commitFileChanges(Set skippedIDs)
        {
            SDKExceptionsCollector collector = new SDKExceptionsCollector();
            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                System.Object obj = iter.Current;
                if (!(obj is IInfoObject))
                {
                    continue;
                }
                IInfoObject infoObj = (IInfoObject) obj;

                // A null skippedIDs means no object is skipped.
                if (skippedIDs != null && skippedIDs.Contains(infoObj.ID))
                {
                    continue;
                }

                IFiles files = null;
                // For InfoObject, FileObjects is read directly. Other implementations go through
                // Files, which may throw, and that object is then skipped.
                if (infoObj is InfoObject)
                {
                    files = ((InfoObject) infoObj).FileObjects;
                }
                else
                {
                    try
                    {
                        files = infoObj.Files;
                    }
                    catch (SDKException e)
                    {
                        collector.collect(e);
                        continue;
                    }
                }

                if (files == null)
                {
                    continue;
                }
                try
                {
                    files.Commit();
                }
                catch (SDKException e)
                {
                    collector.collect(e);
                }
            }
            collector.close();
        }

        /// <summary>
        /// Abort file changes. If <var>skippedIDs</var> is not <code>null</code>,
        /// abort file changes for objects whose IDs are not contained in
        /// skippedIDs.
        /// </summary>
        internal void abortFileChanges(Set skippedIDs)
        {
            SDKExceptionsCollector collector = new SDKExceptionsCollector();

            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                System.Object obj = iter.Current;
                if (!(obj is IInfoObject))
                {
                    continue;
                }
                IInfoObject infoObj = (IInfoObject) obj;

                if (skippedIDs != null && skippedIDs.Contains((long) infoObj.ID))
                {
                    continue;
                }

                IFiles files = null;
                if (infoObj is InfoObject)
                {
                    InfoObject impl = (InfoObject) infoObj;
                    files = impl.FileObjects;
                }
                else
                {
                    try
                    {
                        files = infoObj.Files;
                    }
                    catch (SDKException e)
                    {
                        collector.collect(e);
                        continue;
                    }
                }

                if (files == null)
                {
                    continue;
                }

                files.Abort();
            }
            collector.close();
        }

        /// <summary> Clean up all instance changes. If <var>skippedIDs</var> is not
        /// <code>null</code>, clean up changes for objects whose IDs are not
        /// contained in skippedIDs.
        /// </summary>
        internal void cleanUpChanges(Set skippedIDs)
        {
            IEnumerator iter = GetEnumerator();
            while (iter.MoveNext())
            {
                IPersistInfoObject impl = (IPersistInfoObject) iter.Current;

                IInfoObject infoObj = (IInfoObject) impl;
                if ((skippedIDs != null) && skippedIDs.Contains(infoObj.ID))
                    continue;
                // Only dirty objects are cleaned. Skipped IDs keep their pending changes.
                if (impl.IsDirty)
                    impl.cleanupChanges();
            }
        }

        public IInfoObject Add(System.String kind) {
            // The kind is resolved to plugin info first. Add(IPluginInfo) then reads ProgID and
            // Type from it.
            IPluginInfo info = m_infoStore.PluginMgr.GetPluginInfo(kind);
            return Add(info);
        }
        # region "Private Class"

        /// <summary>
        /// Each event wraps one object and its owning collection. They differ only in which extra
        /// members they expose.
        /// </summary>
        private class AnonymousClassAbstractInfoObjectEvent : AbstractInfoObjectEvent
        {
            private void InitBlock(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	this.obj = obj;
            	this.enclosingInstance = enclosingInstance;
            }
            private IPersistInfoObject obj;
            override public IPersistInfoObject InfoObject
            {
                get
                {
                    return obj;
                }
            }
            public AnonymousClassAbstractInfoObjectEvent(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	InitBlock(obj, enclosingInstance);
            }
            private InfoObjects enclosingInstance;
            public InfoObjects Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
        }


        private class AnonymousClassAbstractInfoObjectEvent1 : AbstractInfoObjectEvent
        {
            private void InitBlock(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	this.obj = obj;
            	this.enclosingInstance = enclosingInstance;
            }
            private IPersistInfoObject obj;
            override public IPersistInfoObject InfoObject
            {
                get
                {
                    return obj;
                }
            }
            /// <summary>
            /// Only this event type exposes the enclosing infostore, and only the schedule and
            /// send-to pack path creates it.
            /// </summary>
            override public IInfoStore InfoStore
            {
                get
                {
                    return Enclosing_Instance.m_infoStore;
                }


            }
            public AnonymousClassAbstractInfoObjectEvent1(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	InitBlock(obj, enclosingInstance);
            }
            private InfoObjects enclosingInstance;
            public InfoObjects Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
        }


        private class AnonymousClassAbstractInfoObjectEvent2 : AbstractInfoObjectEvent
        {
            private void InitBlock(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	this.obj = obj;
            	this.enclosingInstance = enclosingInstance;
            }
            private IPersistInfoObject obj;
            override public IPersistInfoObject InfoObject
            {
                get
                {
                    return obj;
                }
            }
            public AnonymousClassAbstractInfoObjectEvent2(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	InitBlock(obj, enclosingInstance);
            }
            private InfoObjects enclosingInstance;
            public InfoObjects Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
        }


        private class AnonymousClassAbstractInfoObjectEvent3 : AbstractInfoObjectEvent
        {
            private void InitBlock(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	this.obj = obj;
            	this.enclosingInstance = enclosingInstance;
            }
            private IPersistInfoObject obj;
            override public IPersistInfoObject InfoObject
            {
                get
                {
                    return obj;
                }
            }
            public AnonymousClassAbstractInfoObjectEvent3(IPersistInfoObject obj, InfoObjects enclosingInstance)
            {
            	InitBlock(obj, enclosingInstance);
            }
            private InfoObjects enclosingInstance;
            public InfoObjects Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
        }


        private class AnonymousClassAbstractInfoObjectEvent4 : AbstractInfoObjectEvent
        {
            private void InitBlock(IPersistInfoObject obj, CopyModes iMode, InfoObjects enclosingInstance)
            {
            	this.obj = obj;
            	this.iMode = iMode;
            	this.enclosingInstance = enclosingInstance;
            }
            private IPersistInfoObject obj;
            override public IPersistInfoObject InfoObject
            {
                get
                {
                    return obj;
                }
            }
            /// <summary>
            /// The copy event also carries the session and the requested copy mode to the
            /// PREPARE_COPY listener.
            /// </summary>
            override public ISecuritySession SecuritySession
            {
                get
                {
                    return Enclosing_Instance.m_session;
                }


            }
            private CopyModes iMode;
            override public CopyModes Mode
            {
                get
                {
                    return iMode;
                }

            }
            public AnonymousClassAbstractInfoObjectEvent4(IPersistInfoObject obj, CopyModes iMode, InfoObjects enclosingInstance)
            {
            	InitBlock(obj, iMode, enclosingInstance);
            }
            private InfoObjects enclosingInstance;
            public InfoObjects Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
        }

        #endregion


        private static readonly ILogger LOG = TraceManager.getLogger(typeof (InfoObjects).FullName);
    }

}
