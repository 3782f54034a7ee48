/*
 * Caches the answers to security-rights queries in a synchronized map keyed by right, group,
 * object and object type. A batch proxy is shared by two BatchHelper instances, with this object
 * as listener for both. The load helper queues requests between batch() and commit(), and
 * rollback() discards them. The check helper sends a single request when a check misses the map.
 * Each reply reaches batchOutput, which pairs output chunks with their input chunk, builds a
 * CacheEntry and stores it under a key rebuilt from the request. The check methods then read the
 * map, and the group variants merge up to four aggregation slots into one answer.
 */
using System;
using System.Collections;
using BusinessObjects.Enterprise.Holder.Internal;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;
namespace BusinessObjects.Enterprise.Security.Internal {

/// <summary>
/// Passes itself as the output listener to both helpers, so every reply from the batch proxy is
/// written into m_map by batchOutput, whichever helper sent the request.
/// </summary>
internal class CacheController : ICacheControllerAdmin, ICacheController, IRights, IRightsAdmin, IBatch,
    BatchHelper.BatchOutputListener
{
    /// <summary>
    /// Used only to build the batch proxy in the constructor.
    /// </summary>
    private IManagedService m_handler = null;
    private SessionBatchOperations m_batchStub = null;
    /// <summary>
    /// Both helpers share m_batchStub. The Active flag of m_loadHelper is what batch, commit and
    /// rollback use to tell whether a batch is open; m_checkHelper is never made active here.
    /// </summary>
    private BatchHelper m_checkHelper = null, m_loadHelper = null;
    /// <summary>
    /// Maps CacheKey to CacheEntry. The synchronized wrapper guards single map calls, while the
    /// lock on this keeps each lookup, load and re-read together.
    /// </summary>
    private IDictionary m_map = null;
    /// <summary>
    /// Set by batch(true) and cleared by commit and rollback. Only the three non-group cache
    /// methods read it, to skip requests whose answer is already fresh.
    /// </summary>
    private bool m_useCache = false;
    private static readonly ILogger LOG = TraceManager.getLogger(typeof(CacheController).FullName);

    /// <summary>
    /// One second expressed in ticks (10,000,000). isDataStillValid compares it against an entry's
    /// creation time only, never its last-touch time.
    /// </summary>
    protected internal static readonly long MAX_CACHE_AGE = (new TimeSpan(0, 0, 1)).Ticks;

    /// <summary>
    /// Group value for program-ID lookups. They use right 0 and this group so that
    /// getProgIdsWithCustomRights and makeCacheKey build identical keys.
    /// </summary>
    private const string PROGIDS_KEY_GROUP = "#progids";


    /// <summary>
    /// Not callable from outside, so every instance goes through the handler constructor and has
    /// its helpers and map set up.
    /// </summary>
    private CacheController()
    {
    
    }

    /// <summary>
    /// Builds the proxy first, because both helpers are created around it and report back to this
    /// instance.
    /// </summary>
    internal CacheController(IManagedService handler)
    {
        m_handler = handler;
        m_batchStub = new _SessionBatchProxy(m_handler);
        m_checkHelper = new BatchHelper(m_batchStub, this);
        m_loadHelper = new BatchHelper(m_batchStub, this);
        m_map = Hashtable.Synchronized(new Hashtable());
    }

    /// <summary>
    /// Opens a batch that always re-requests, with no reuse of cached entries.
    /// </summary>
    public virtual int batch()
    {
        lock (this)
        {
            return (batch(false));
        }
    }

    /// <summary>
    /// Throws BatchState if a batch is already open, so batches cannot nest. Passing true lets
    /// cacheBool, cacheLong and cacheString skip keys whose entries are under one second old.
    /// Returns 0.
    /// </summary>
    public virtual int batch(bool useCache)
    {
        lock (this)
        {
            if (m_loadHelper.Active)
                throw new SecurityException.BatchState();
            m_loadHelper.Active = true;
            m_useCache = useCache;

            return 0;
        }
    }

    /// <summary>
    /// Throws BatchState when no batch is open. process() sends the queued chunks, and the replies
    /// are stored through batchOutput before the cache-reuse flag is cleared.
    /// </summary>
    public virtual int commit()
    {
        lock (this)
        {
            if (!m_loadHelper.Active)
                throw new SecurityException.BatchState();
            m_loadHelper.process();
            m_useCache = false;

            return 0;
        }
    }

    /// <summary>
    /// Drops every queued chunk without sending it, so m_map stays as it was, then clears the
    /// cache-reuse flag.
    /// </summary>
    public virtual int rollback()
    {
        if (!m_loadHelper.Active)
            throw new SecurityException.BatchState();
        m_loadHelper.clear();
        m_useCache = false;

        return 0;
    }

    /// <summary>
    /// Queues a boolean load on the load helper. In a batch(true) batch, a cached entry created
    /// within MAX_CACHE_AGE suppresses the request. For example, an entry 0.4 s old is skipped,
    /// while one 1.2 s old or a missing one is queued again.
    /// </summary>
    public virtual void cacheBool(int dwRightID, string szObjectID, string szObjectType)
    {
        lock (this)
        {
            if (m_useCache)
            {
                CacheKey entryKey = new CacheKey(dwRightID, szObjectID, szObjectType);
                CacheEntry entry = (CacheEntry) m_map[entryKey];
                if (entry != null && isDataStillValid(entry))
                    return;
            }
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.LoadCacheBool(new LoadCacheInStruct(dwRightID, szObjectID, szObjectType));
            m_loadHelper.submit(inChunk);
        }
    }


    /// <summary>
    /// Same as cacheBool, but queues a min/max (DWord) load for the key.
    /// </summary>
    public virtual void cacheLong(int dwRightID, string szObjectID, string szObjectType)
    {
        lock (this)
        {
            if (m_useCache)
            {
                CacheKey entryKey = new CacheKey(dwRightID, szObjectID, szObjectType);
                CacheEntry entry = (CacheEntry) m_map[entryKey];
                if (entry != null && isDataStillValid(entry))
                    return;
            }
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.LoadCacheDWord(new LoadCacheInStruct(dwRightID, szObjectID, szObjectType));
            m_loadHelper.submit(inChunk);
        }
    }

    /// <summary>
    /// Same as cacheBool, but queues a string-array load for the key.
    /// </summary>
    public virtual void cacheString(int dwRightID, string szObjectID, string szObjectType)
    {
        lock (this)
        {
            if (m_useCache)
            {
                CacheKey entryKey = new CacheKey(dwRightID, szObjectID, szObjectType);
                CacheEntry entry = (CacheEntry) m_map[entryKey];
                if (entry != null && isDataStillValid(entry))
                    return;
            }
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.LoadCacheString(new LoadCacheInStruct(dwRightID, szObjectID, szObjectType));
            m_loadHelper.submit(inChunk);
        }
    }

    /// <summary>
    /// The group form queues without checking the map or m_useCache. Its reply fills up to four
    /// aggregation slots for the key in batchOutput.
    /// </summary>
    public virtual void cacheBool(int dwRightID, string szGroupID, string szObjectID, string szObjectType)
    {
        lock (this)
        {
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.AdmLoadCacheBool(new AdmLoadCacheInStruct(dwRightID, szGroupID, szObjectID, szObjectType));
            m_loadHelper.submit(inChunk);
        }
    }

    public virtual void cacheLong(int dwRightID, string szGroupID, string szObjectID, string szObjectType)
    {
        lock (this)
        {
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.AdmLoadCacheDWord(new AdmLoadCacheInStruct(dwRightID, szGroupID, szObjectID, szObjectType));
            m_loadHelper.submit(inChunk);
        }
    }

    /// <summary>
    /// Queues a principals request, keyed later by object ID and type only (right 0, empty group).
    /// </summary>
    public virtual void cachePrincipals(string ObjectID, string ObjectType)
    {
        lock (this)
        {
            BatchInChunk inChunk = new BatchInChunk();
            inChunk.GetPrincipals(new PrincipalsInStruct(ObjectID, ObjectType));
            m_loadHelper.submit(inChunk);
        }
    }

    /// <summary>
    /// Group form of the string load. Like the other group forms, it queues without looking at the
    /// cache.
    /// </summary>
    public virtual void cacheString(int dwRightID, string szGroupID, string szObjectID, string szObjectType)
    {
        BatchInChunk inChunk = new BatchInChunk();
        inChunk.AdmLoadCacheString(new AdmLoadCacheInStruct(dwRightID, szGroupID, szObjectID, szObjectType));
        m_loadHelper.submit(inChunk);
    }

    /// <summary>
    /// On a miss, submits one load through the check helper and re-reads the map, relying on
    /// batchOutput having stored the reply before submit returns. Entry age is not checked here, so
    /// any stored entry answers. NoEntry maps to CE_SEC_NOT_EXIST, true to CE_SEC_GRANTED and false
    /// to CE_SEC_DENIED.
    /// </summary>
    public virtual int checkBool(int right, string objectID, string objectType)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, objectID, objectType);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.LoadCacheBool(new LoadCacheInStruct(right, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }
            // Updates only the last-access time. The creation time used for freshness is
            // unchanged, so checking does not extend an entry's validity.
            entry.touchTimeStamp();
            if (entry is NoEntry)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            else
            {
                // The key does not record the value kind, so a right ID must always be loaded as
                // the same kind, or this cast fails.
                if (((BooleanEntry) entry).Value)
                {
                    return CeSecStatus.CE_SEC_GRANTED;
                }
                else
                {
                    return CeSecStatus.CE_SEC_DENIED;
                }
            }
        }
    }

    /// <summary>
    /// Same lookup-or-load flow as checkBool. The cached range is copied into the min and max
    /// holders, and CE_SEC_OK is returned.
    /// </summary>
    public virtual int checkLong(int right, string objectID, string objectType, IntHolder min, IntHolder max)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, objectID, objectType);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.LoadCacheDWord(new LoadCacheInStruct(right, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }
            entry.touchTimeStamp();
            if (entry is NoEntry)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            DWordEntry dwentry = (DWordEntry) entry;
            min.set_Renamed(dwentry.MinValue);
            max.set_Renamed(dwentry.MaxValue);

            return CeSecStatus.CE_SEC_OK;
        }
    }


    /// <summary>
    /// Same flow for string rights. The cached array itself, not a copy, is handed to the holder.
    /// </summary>
    public virtual int checkString(int right, string objectID, string objectType, ArrayHolder out_Renamed)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, objectID, objectType);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.LoadCacheString(new LoadCacheInStruct(right, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }
            entry.touchTimeStamp();
            if (entry is NoEntry)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            out_Renamed.set_Renamed(((StringEntry) entry).Value);

            return CeSecStatus.CE_SEC_OK;
        }
    }


    /// <summary>
    /// Looks up the slot with both aggregation flags false, and treats a hit there as proof that
    /// the group load was done. If that slot is missing, all four slots are requested.
    /// </summary>
    public virtual int checkBool(int right, string groupID, string objectID, string objectType, int aggregationMode)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, groupID, objectID, objectType, false, false);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.AdmLoadCacheBool(new AdmLoadCacheInStruct(right, groupID, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }

            // When bit value 16 is set, cached NoInherit rights may narrow which slots are merged.
            int aggMode = AdjustEffectiveAggMode(entryKey, aggregationMode);
            // getAggregatedEntry changes entryKey's aggregation flags while it probes the slots.
            // That is harmless, because this key is only used for lookups.
            entry = getAggregatedEntry(entryKey, aggMode);
            if (entry == null)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            // Merged booleans are ANDed, so the answer is granted only when every selected slot
            // that holds a value grants.
            if (((BooleanEntry) entry).Value)
            {
                return CeSecStatus.CE_SEC_GRANTED;
            }
            else
            {
                return CeSecStatus.CE_SEC_DENIED;
            }
        }
    }

    /// <summary>
    /// Group form for ranges: the merged entry has the smallest minimum and largest maximum among
    /// the selected slots. The mode is used as given, without AdjustEffectiveAggMode.
    /// </summary>
    public virtual int checkLong(int right, string groupID, string objectID, string objectType, int aggregationMode,
        IntHolder min, IntHolder max)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, groupID, objectID, objectType, false, false);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.AdmLoadCacheDWord(new AdmLoadCacheInStruct(right, groupID, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }

            // Returns null, reported as CE_SEC_NOT_EXIST, when no selected slot holds a real
            // value.
            entry = getAggregatedEntry(entryKey, aggregationMode);
            if (entry == null)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            DWordEntry dwentry = (DWordEntry) entry;
            min.set_Renamed(dwentry.MinValue);
            max.set_Renamed(dwentry.MaxValue);
            return CeSecStatus.CE_SEC_OK;
        }
    }

    /// <summary>
    /// Group form for strings: arrays from the selected slots are concatenated in slot order 0 to
    /// 3.
    /// </summary>
    public virtual int checkString(int right, string groupID, string objectID, string objectType, int aggregationMode,
                                   ArrayHolder out_Renamed)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(right, groupID, objectID, objectType, false, false);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.AdmLoadCacheString(new AdmLoadCacheInStruct(right, groupID, objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }

            entry = getAggregatedEntry(entryKey, aggregationMode);
            if (entry == null)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            out_Renamed.set_Renamed(((StringEntry) entry).Value);
            return CeSecStatus.CE_SEC_OK;
        }
    }

    /// <summary>
    /// Principals are keyed without a right or group, matching the key makeCacheKey builds for
    /// principals replies.
    /// </summary>
    public virtual int getPrincipals(string objectID, string objectType, ArrayHolder out_Renamed)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(objectID, objectType);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.GetPrincipals(new PrincipalsInStruct(objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }

            entry.touchTimeStamp();
            if (entry is NoEntry)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            // Hands back the cached array itself, so changes made by the caller show up in later
            // answers.
            out_Renamed.set_Renamed(((PrincipalsEntry) entry).Value);
            return CeSecStatus.CE_SEC_OK;
        }
    }

    /// <summary>
    /// Queues the removal on the load helper and returns submit's result. m_map is not touched
    /// here, so cached entries for the key stay until replaced.
    /// </summary>
    public virtual int remove(int right, string groupID, string objectID, string objectType)
    {
        BatchInChunk inChunk = new BatchInChunk();
        inChunk.RemoveRight(new RemoveRightInStruct(right, groupID, objectID, objectType));
        return m_loadHelper.submit(inChunk);
    }

    /// <summary>
    /// Queues a boolean grant on the load helper and returns submit's result, without changing any
    /// cached entry.
    /// </summary>
    public virtual int setRightBool(int right, string groupID, string objectID, string objectType, bool value_Renamed)
    {
        BatchInChunk inChunk = new BatchInChunk();
        inChunk.GrantRightBool(new GrantRightBoolInStruct(right, groupID, objectID, objectType, value_Renamed));
        return m_loadHelper.submit(inChunk);
    }

    /// <summary>
    /// Queues an integer grant on the load helper; the cache is left unchanged.
    /// </summary>
    public virtual int setRightLong(int right, string groupID, string objectID, string objectType, int value_Renamed)
    {
        BatchInChunk inChunk = new BatchInChunk();
        inChunk.GrantRightDWord(new GrantRightDWordInStruct(right, groupID, objectID, objectType, value_Renamed));
        return m_loadHelper.submit(inChunk);
    }

    /// <summary>
    /// Queues a string grant on the load helper; the cache is left unchanged.
    /// </summary>
    public virtual int setRightString(int right, string groupID, string objectID, string objectType, string value_Renamed)
    {
        BatchInChunk inChunk = new BatchInChunk();
        inChunk.GrantRightString(new GrantRightStringInStruct(right, groupID, objectID, objectType, value_Renamed));
        return m_loadHelper.submit(inChunk);
    }

    /// <summary>
    /// Uses right 0 with the PROGIDS_KEY_GROUP group, the same key makeCacheKey builds for
    /// program-ID replies. The result is stored as a StringEntry.
    /// </summary>
    public virtual int getProgIdsWithCustomRights(string objectID, string objectType, ArrayHolder out_Renamed)
    {
        lock (this)
        {
            CacheKey entryKey = new CacheKey(0, PROGIDS_KEY_GROUP, objectID, objectType, false, false);
            CacheEntry entry = (CacheEntry) m_map[entryKey];
            if (entry == null)
            {
                BatchInChunk inChunk = new BatchInChunk();
                inChunk.GetProgIdsWithCustomRights(new ProgIdsWithCustomRightsInStruct(objectID, objectType));
                m_checkHelper.submit(inChunk);
                entry = (CacheEntry) m_map[entryKey];
                LOG.assertNotNull(entry, "entry");
            }

            entry.touchTimeStamp();
            if (entry is NoEntry)
            {
                return CeSecStatus.CE_SEC_NOT_EXIST;
            }
            out_Renamed.set_Renamed(((StringEntry) entry).Value);
            return CeSecStatus.CE_SEC_OK;
        }
    }

    /// <summary>
    /// Walks the output and input enumerators in step. One input chunk accounts for one output, or
    /// four for group loads. In that case the next three outputs are consumed inside the inner
    /// loop, so the outer MoveNext then starts the next input's replies.
    /// </summary>
    public virtual void batchOutput(BatchHelper helper)
    {
        IEnumerator ito_out = helper.output();
        IEnumerator ito_in = helper.input();
        while (ito_out.MoveNext())
        {
            bool assertLogFlag = ito_in.MoveNext();
            LOG.assertLog(assertLogFlag, "Assertion failed");
            BatchInChunk inChunk = (BatchInChunk) ito_in.Current;
            BatchOutChunk outChunk = (BatchOutChunk) ito_out.Current;

            int totalOut = getOutputEntries(outChunk);
            for( int j=0; j<totalOut; ++j )
            {
                // Only group outputs set these holders. Non-group keys ignore the flags, so values
                // left unset there do not matter.
                BooleanHolder aggregateParentObjectHolder = new BooleanHolder();
                BooleanHolder aggregateParentGroupHolder = new BooleanHolder();
                CacheEntry entry = makeCacheEntry(outChunk, aggregateParentObjectHolder, aggregateParentGroupHolder);
                // A null entry comes from an unrecognized output tag and is not stored.
                if (entry != null)
                {
                    bool aggregateParentObject = aggregateParentObjectHolder.get_Renamed();
                    bool aggregateParentGroup = aggregateParentGroupHolder.get_Renamed();
                    CacheKey key = makeCacheKey(inChunk, aggregateParentObject, aggregateParentGroup);
                    // Group replies must arrive in slot order: j=0 with no flags, 1 with the
                    // object flag, 2 with the group flag, 3 with both, the same bit layout
                    // getAggregatedEntry reads.
                    LOG.assertLog((totalOut == 1) ||
                                    ((0 == j) && !aggregateParentObject && !aggregateParentGroup ) ||
                                    ((1 == j) &&  aggregateParentObject &&!aggregateParentGroup ) ||
                                    ((2 == j) && !aggregateParentObject && aggregateParentGroup ) ||
                                    ((3 == j) && aggregateParentObject && aggregateParentGroup ),
                                "batchOutput(): ASSERTION FAILED");

                    // Replaces any earlier entry under the key, which also resets its creation
                    // time.
                    m_map[key] = entry;
                }

                // Advances within the current input's group of outputs. Example: for a group bool
                // load (totalOut 4), it advances after j=0, 1 and 2 but not after j=3.
                if (j < totalOut - 1 && ito_out.MoveNext())
                {
                    if (j < totalOut - 1)  //not for the last iteration
                    {
                        outChunk = (BatchOutChunk) ito_out.Current;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the key from the request, not the reply, because the reply carries no IDs. It must
    /// build exactly the keys the check methods look up, or a load would never satisfy a check.
    /// </summary>
    private CacheKey makeCacheKey(BatchInChunk chunk, bool aggregateParentObject, bool aggregateParentGroup)
    {

        CacheKey key;
        switch (chunk.discriminator().value_Renamed())
        {
            case BatchInTag._AdmLoadCacheBoolInTAG:
                AdmLoadCacheInStruct admCBStruct = chunk.AdmLoadCacheBool();
                key = new CacheKey(admCBStruct.RightID, admCBStruct.GroupID, admCBStruct.ObjectID,
                    admCBStruct.ObjectType, aggregateParentObject, aggregateParentGroup);
                break;
            case BatchInTag._AdmLoadCacheDWordInTAG:
                AdmLoadCacheInStruct admCLStruct = chunk.AdmLoadCacheDWord();
                key = new CacheKey(admCLStruct.RightID, admCLStruct.GroupID, admCLStruct.ObjectID,
                    admCLStruct.ObjectType, aggregateParentObject, aggregateParentGroup);
                break;
            case BatchInTag._AdmLoadCacheStringInTAG:
                AdmLoadCacheInStruct admCStruct = chunk.AdmLoadCacheString();
                key = new CacheKey(admCStruct.RightID, admCStruct.GroupID, admCStruct.ObjectID,
                    admCStruct.ObjectType, aggregateParentObject, aggregateParentGroup);
                break;
            case BatchInTag._LoadCacheBoolInTAG:
                LoadCacheInStruct cbStruct = chunk.LoadCacheBool();
                key = new CacheKey(cbStruct.RightID, cbStruct.ObjectID, cbStruct.ObjectType);
                break;
            case BatchInTag._LoadCacheDWordInTAG:
                LoadCacheInStruct clStruct = chunk.LoadCacheDWord();
                key = new CacheKey(clStruct.RightID, clStruct.ObjectID, clStruct.ObjectType);
                break;
            case BatchInTag._LoadCacheStringInTAG:
                LoadCacheInStruct cStruct = chunk.LoadCacheString();
                key = new CacheKey(cStruct.RightID, cStruct.ObjectID, cStruct.ObjectType);
                break;
            case BatchInTag._PrincipalsInTAG:
                PrincipalsInStruct pStruct = chunk.GetPrincipals();
                key = new CacheKey(pStruct.ObjectID, pStruct.ObjectType);
                break;
            case BatchInTag._ProgIdsWithCustomRightsInTAG:
                ProgIdsWithCustomRightsInStruct progStruct = chunk.GetProgIdsWithCustomRights();
                key = new CacheKey(0, PROGIDS_KEY_GROUP, progStruct.ObjectID, progStruct.ObjectType, false, false);
                break;
            default:
                LOG.assertLog(false, "Assertion failed");
                key = null;
                break;
        }
        return key;
    }

    /// <summary>
    /// Turns a reply into a cache entry, and for group replies passes out which aggregation slot it
    /// belongs to. RightInfo replies become NoEntry with the returned reason, so "no value" is
    /// cached too.
    /// </summary>
    private CacheEntry makeCacheEntry(BatchOutChunk chunk, BooleanHolder aggregateParentObject,
        BooleanHolder aggregateParentGroup)
    {
        CacheEntry entry;
        switch (chunk.discriminator().value_Renamed())
        {
            case BatchOutTag._AdmLoadCacheBoolOutTAG:
                AdmLoadCacheBoolOutStruct cb = chunk.AdmLoadCacheBool();
                aggregateParentGroup.set_Renamed(cb.AggregateParentGroup);
                aggregateParentObject.set_Renamed(cb.AggregateParentObject);
                entry = new BooleanEntry(cb.Right);
                break;
            case BatchOutTag._AdmLoadCacheDWordOutTAG:
                AdmLoadCacheDWordOutStruct cl = chunk.AdmLoadCacheDWord();
                aggregateParentGroup.set_Renamed(cl.AggregateParentGroup);
                aggregateParentObject.set_Renamed(cl.AggregateParentObject);
                entry = new DWordEntry(cl.MinRight, cl.MaxRight);
                break;
            case BatchOutTag._AdmLoadCacheStringOutTAG:
                AdmLoadCacheStringOutStruct c = chunk.AdmLoadCacheString();
                aggregateParentGroup.set_Renamed(c.AggregateParentGroup);
                aggregateParentObject.set_Renamed(c.AggregateParentObject);
                entry = new StringEntry(c.Right);
                break;
            case BatchOutTag._AdmRightInfoOutTAG:
                AdmRightInfoOutStruct admRIStruct = chunk.AdmRightInfo();
                aggregateParentGroup.set_Renamed(admRIStruct.AggregateParentGroup);
                aggregateParentObject.set_Renamed(admRIStruct.AggregateParentObject);
                entry = new NoEntry(admRIStruct.Reason);
                break;
            case BatchOutTag._LoadCacheBoolOutTAG:
                LoadCacheBoolOutStruct cbStruct = chunk.LoadCacheBool();
                entry = new BooleanEntry(cbStruct.Right);
                break;
            case BatchOutTag._LoadCacheDWordOutTAG:
                LoadCacheDWordOutStruct clStruct = chunk.LoadCacheDWord();
                entry = new DWordEntry(clStruct.MinRight, clStruct.MaxRight);
                break;
            case BatchOutTag._LoadCacheStringOutTAG:
                LoadCacheStringOutStruct cStruct = chunk.LoadCacheString();
                entry = new StringEntry(cStruct.Right);
                break;
            case BatchOutTag._PrincipalsOutTAG:
                PrincipalsOutStruct pStruct = chunk.Principals();
                // Wraps each returned principal record in a Principal object.
                IPrincipal[] res = new IPrincipal[pStruct.Principals.Length];
                for (int i = 0; i < pStruct.Principals.Length; i++)
                {
                    res[i] = new Principal(pStruct.Principals[i]);
                }
                entry = new PrincipalsEntry(res);
                break;
            case BatchOutTag._RightInfoOutTAG:
                RightInfoOutStruct riStruct = chunk.RightInfo();
                entry = new NoEntry(riStruct.Reason);
                break;
            case BatchOutTag._ProgIdsWithCustomRightsOutTAG:
                ProgIdsWithCustomRightsOutStruct progStruct = chunk.Progids();
                entry = new StringEntry(progStruct.Progids);
                break;
            default:
                LOG.assertLog(false, "Assertion failed");
                entry = null;
                break;
        }
        return entry;
    }

    /// <summary>
    /// Looks up another right for the same group, object, type and flags by cloning the key and
    /// swapping only the right ID. When that right is cached as a true boolean, the mode is ANDed
    /// with aggBits. A missing, NoEntry or false value leaves the mode as it was.
    /// </summary>
    private int AdjustEffectiveAggModeHelper(CacheKey inkey, int right, int aggBits,
        int effectiveAggMode)
    {
        CacheKey key = new CacheKey(inkey);
        key.m_rightID = right;
        CacheEntry entry = (CacheEntry) m_map[key];
        if (entry != null)
        {
            if (!(entry is NoEntry) && entry is BooleanEntry)
            {
                bool bValue = ((BooleanEntry) entry).Value;
                if (bValue)
                {
                    effectiveAggMode &= aggBits;
                    return effectiveAggMode;
                }
            }
        }
        return effectiveAggMode;
    }

    /// <summary>
    /// Acts only when bit value 16 of the mode is set; otherwise the mode is returned unchanged.
    /// The two rights are read only from the map and never loaded here, so if they were not cached
    /// the mode is not narrowed.
    /// </summary>
    private int AdjustEffectiveAggMode(CacheKey key, int aggregationMode)
    {
        bool bControl = ((aggregationMode & 16) != 0);
        if (!bControl)
        {
            return aggregationMode;
        }
        int adjustMode = aggregationMode;
        adjustMode = AdjustEffectiveAggModeHelper(key, SecurityIDs.SEC_ID_NoInheritFolders,
            CeRightAggregation.CE_AGG_PRINCIPAL_AND_GROUPS_ON_OBJECT, adjustMode);
        adjustMode = AdjustEffectiveAggModeHelper(key, SecurityIDs.SEC_ID_NoInheritGroups,
            CeRightAggregation.CE_AGG_PRINCIPAL_ON_OBJECT_AND_PARENTS, adjustMode);
        return adjustMode;
    }

    /// <summary>
    /// Bit i of the mode selects slot i, where i&amp;1 is the object flag and i&amp;2 the group
    /// flag. Example: mode 5 (binary 0101) merges slot 0 (no flags) and slot 2 (group only); higher
    /// bits are ignored.
    /// </summary>
    private CacheEntry getAggregatedEntry(CacheKey key, int aggregationMode)
    {
        CacheEntry cacheEntry = null;
        for (int i = 0; i < 4; ++i)
        {
            if ((aggregationMode & (1 << i)) != 0)
            {
                key.setAggregationModes(((i & 1) != 0), ((i & 2) != 0));
                CacheEntry entry = (CacheEntry) m_map[key];
                if (entry != null && !(entry is NoEntry))
                {
                    if (cacheEntry == null)
                    {
                        // Merging into a clone leaves the cached entry unchanged. The copy is
                        // shallow, but StringEntry.aggregate swaps in a new array rather than
                        // writing into the shared one.
                        cacheEntry = (CacheEntry) entry.Clone();
                    }
                    else
                    {
                        cacheEntry.aggregate(entry);
                    }
                }
                if (entry != null)
                {
                    entry.touchTimeStamp();
                }
            }
        }
        return cacheEntry;
    }

    /// <summary>
    /// Group replies come as four outputs, one per aggregation slot, and everything else as one.
    /// This count drives how many outputs batchOutput takes for each input.
    /// </summary>
    private int getOutputEntries(BatchOutChunk chunk)
    {
        int discr = chunk.discriminator().value_Renamed();
        if (BatchOutTag._AdmLoadCacheBoolOutTAG == discr ||
            BatchOutTag._AdmLoadCacheDWordOutTAG == discr ||
            BatchOutTag._AdmLoadCacheStringOutTAG == discr ||
            BatchOutTag._AdmRightInfoOutTAG == discr)
        {
            return 4;
        }
        return 1;
    }

    /// <summary>
    /// Age is measured from creation, not last access. Example: 5,000,000 ticks (0.5 s) is fresh
    /// and 15,000,000 is stale. A negative age, as when the clock moves backward, also counts as
    /// stale.
    /// </summary>
    private bool isDataStillValid(CacheEntry entry)
    {
        if (entry == null)
        {
            return false;
        }
        long age = DateTime.Now.Ticks - entry.m_createTime;
        return age >= 0 && age <= MAX_CACHE_AGE;
    }

    /// <summary>
    /// Identifies one cached answer. The two aggregation flags pick one of four slots of the same
    /// right, group, object and type. Keys stored in m_map come from makeCacheKey and are never
    /// changed afterward; only lookup keys are changed in place.
    /// </summary>
    internal class CacheKey
    {
        /// <summary>
        /// Not private, so AdjustEffectiveAggModeHelper can swap the right on a copied key.
        /// </summary>
        internal int m_rightID;
        private string m_groupID;
        private string m_objectID;
        private string m_objectType;
        private bool m_aggregateParentGroup;
        private bool m_aggregateParentObject;

        /// <summary>
        /// Principals key with right 0 and an empty group, so Equals and GetHashCode never meet a
        /// null group.
        /// </summary>
        internal CacheKey(string objectID, string objectType)
        {
            m_rightID = 0;
            m_objectID = objectID;
            m_objectType = objectType;
            m_groupID = "";
            m_aggregateParentObject = false;
            m_aggregateParentGroup = false;
        }

        /// <summary>
        /// Non-group key. The empty group keeps it apart from any group key with the same right and
        /// object.
        /// </summary>
        internal CacheKey(int rightID, string objectID, string objectType)
        {
            m_rightID = rightID;
            m_objectID = objectID;
            m_objectType = objectType;
            m_groupID = "";
            m_aggregateParentObject = false;
            m_aggregateParentGroup = false;
        }

        internal CacheKey(int rightID, string groupID, string objectID, string objectType,
            bool aggregateParentObject, bool aggregateParentGroup)
        {
            m_rightID = rightID;
            m_objectID = objectID;
            m_objectType = objectType;
            m_groupID = groupID;
            m_aggregateParentObject = aggregateParentObject;
            m_aggregateParentGroup = aggregateParentGroup;
        }

        internal CacheKey(CacheKey src)
        {
            m_rightID = src.m_rightID;
            m_objectID = src.m_objectID;
            m_objectType = src.m_objectType;
            m_groupID = src.m_groupID;
            m_aggregateParentObject = src.m_aggregateParentObject;
            m_aggregateParentGroup = src.m_aggregateParentGroup;
        }

        /// <summary>
        /// Compares every field, including both aggregation flags. Object ID and type must be
        /// non-null, because their Equals is called directly.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CacheKey)
            {
                CacheKey inkey = (CacheKey) obj;

                if (m_rightID != inkey.m_rightID)
                    return false;
                if (!m_groupID.Equals(inkey.m_groupID))
                    return false;
                if (m_aggregateParentGroup != inkey.m_aggregateParentGroup)
                    return false;
                if (m_aggregateParentObject != inkey.m_aggregateParentObject)
                    return false;
                if (!m_objectID.Equals(inkey.m_objectID))
                    return false;
                if (!m_objectType.Equals(inkey.m_objectType))
                    return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sums in long arithmetic and then reduces modulo 0x7FFFFFFF to fit an int. The
        /// aggregation flags are left out, so all four slots of a key share a hash and only Equals
        /// separates them. Example: string hashes 10, 20 and 30 with right 5 give 65.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode =
                (int)
                    ((m_groupID.GetHashCode() + (long) m_objectID.GetHashCode() + m_objectType.GetHashCode() + m_rightID)%
                     0x7FFFFFFF);
            return (hashCode);
        }

        /// <summary>
        /// Used only on lookup keys. Changing a key already stored in m_map would leave it in the
        /// wrong bucket.
        /// </summary>
        public virtual void setAggregationModes(bool aggregateParentObject, bool aggregateParentGroup)
        {
            m_aggregateParentObject = aggregateParentObject;
            m_aggregateParentGroup = aggregateParentGroup;
        }
    }

    /// <summary>
    /// Base for cached values. m_createTime is set once at construction and decides freshness.
    /// m_time is updated on every check and is not read by this code.
    /// </summary>
    internal abstract class CacheEntry : ICloneable
    {
        public long m_createTime = 0;
        private long m_time = 0;

        internal CacheEntry()
        {
            setCreateTimeStamp();
            touchTimeStamp();
        }

        /// <summary>
        /// Merges another slot's value into this one; getAggregatedEntry calls it only on a clone.
        /// </summary>
        internal abstract void aggregate(CacheEntry entry);

        /// <summary>
        /// A shallow copy, so the clone keeps the original's creation time and shares any array it
        /// holds.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        internal virtual void touchTimeStamp()
        {
            m_time = DateTime.Now.Ticks;
        }

        private void setCreateTimeStamp()
        {
            m_createTime = DateTime.Now.Ticks;
        }
    }

    /// <summary>
    /// Caches a negative answer together with the reason returned by the server. The check methods
    /// report it as CE_SEC_NOT_EXIST, and getAggregatedEntry skips it.
    /// </summary>
    internal class NoEntry : CacheEntry
    {
        internal int m_reason;

        internal virtual int Reason
        {
            get
            {
                return m_reason;
            }
        }

        internal NoEntry(int reason)
        {
            m_reason = reason;
        }

        /// <summary>
        /// Never reached through getAggregatedEntry, which neither clones nor merges a NoEntry.
        /// </summary>
        internal override void aggregate(CacheEntry entry)
        {
            LOG.assertLog(false, "Assertion failed");
            throw new NotSupportedException("should never be called for NoEntry");
        }
    }

    internal class BooleanEntry : CacheEntry
    {
        internal bool m_value;

        internal virtual bool Value
        {
            get
            {
                return m_value;
            }
        }

        internal BooleanEntry(bool value_Renamed)
        {
            m_value = value_Renamed;
        }

        /// <summary>
        /// Logical AND. Example: a true slot merged with a false slot gives false.
        /// </summary>
        internal override void aggregate(CacheEntry entry)
        {
            LOG.assertLog(entry is BooleanEntry, "Assertion failed");
            BooleanEntry inentry = (BooleanEntry) entry;
            m_value = m_value && inentry.m_value;
        }
    }

    internal class StringEntry : CacheEntry
    {
        internal string[] m_value;

        internal virtual string[] Value
        {
            get
            {
                return m_value;
            }
        }

        internal StringEntry(string[] value_Renamed)
        {
            m_value = value_Renamed;
        }

        /// <summary>
        /// Builds a new array holding this value followed by the other. Example: [a] merged with
        /// [b, c] gives [a, b, c].
        /// </summary>
        internal override void aggregate(CacheEntry entry)
        {
            LOG.assertLog(entry is StringEntry, "Assertion failed");
            StringEntry inentry = (StringEntry) entry;
            string[] value_Renamed = new string[m_value.Length + inentry.m_value.Length];
            Array.Copy(m_value, 0, value_Renamed, 0, m_value.Length);
            Array.Copy(inentry.m_value, 0, value_Renamed, m_value.Length, inentry.m_value.Length);
            m_value = value_Renamed;
        }
    }

    internal class DWordEntry : CacheEntry
    {
        internal int m_minValue;
        internal int m_maxValue;

        internal virtual int MinValue
        {
            get
            {
                return m_minValue;
            }
        }

        internal virtual int MaxValue
        {
            get
            {
                return m_maxValue;
            }
        }

        internal DWordEntry(int min, int max)
        {
            m_minValue = min;
            m_maxValue = max;
        }

        /// <summary>
        /// Widens to cover both ranges. Example: (2, 5) merged with (1, 4) gives (1, 5).
        /// </summary>
        internal override void aggregate(CacheEntry entry)
        {
            LOG.assertLog(entry is DWordEntry, "Assertion failed");
            DWordEntry inentry = (DWordEntry) entry;
            m_maxValue = Math.Max(m_maxValue, inentry.m_maxValue);
            m_minValue = Math.Min(m_minValue, inentry.m_minValue);
        }
    }

    /// <summary>
    /// Holds the principals for an object. Principals keys are only read by getPrincipals, which
    /// never merges slots.
    /// </summary>
    internal class PrincipalsEntry : CacheEntry
    {
        internal IPrincipal[] m_value;

        internal virtual IPrincipal[] Value
        {
            get
            {
                return m_value;
            }
        }

        internal PrincipalsEntry(IPrincipal[] value_Renamed)
        {
            m_value = value_Renamed;
        }

        internal override void aggregate(CacheEntry entry)
        {
            LOG.assertLog(false, "Assertion failed");
            throw new NotSupportedException(
                "should never be called on principals");
        }
    }
}
}
