/*
 * Checks rights over a batch of infostore objects in one pass. Every right/object pair is queued
 * in the security cache, the cache is committed once, and each pair is then read back. A right
 * counts as granted only when it is granted on every object. Only checkRight and checkRights do
 * work; the other security-info members throw NotSupportedException. BatchSecurityItem is a
 * read-only holder for an object ID, a right ID and an optional kind.
 */
using System;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Infostore.Internal;


namespace BusinessObjects.Enterprise.Infostore.Internal {

/// <summary> Provides the ability to quickly perform security lookups
/// on batches of infostore objects.
/// </summary>
internal class BatchSecurityInfo : BusinessObjects.Enterprise.Infostore.Internal.AbstractSecurityInfo {
    /// <summary>
    /// Objects whose IDs ObjectIDStrings turns into '#'-prefixed strings.
    /// </summary>
    private BusinessObjects.Enterprise.Infostore.IInfoObjects m_objects;

    public override BusinessObjects.Enterprise.Infostore.IObjectPrincipals ObjectPrincipals {
        get {
            System.NotSupportedException a = new System.NotSupportedException();
            throw a;
        }
    }

    public override BusinessObjects.Enterprise.Infostore.IRightID[] KnownRights {
        get {
            System.NotSupportedException a = new System.NotSupportedException();
            throw a;
        }
    }

    public override BusinessObjects.Enterprise.Infostore.IRightID[] KnownLimits {
        get {
            System.NotSupportedException a = new System.NotSupportedException();
            throw a;
        }
    }

    /// <summary>
    /// The array is sized by ResultSize and filled in enumeration order, so objects 12 and 40 give
    /// '#12' and '#40'. A null object is skipped without moving the index forward.
    /// </summary>
    private string[] ObjectIDStrings {
        get {
            string[] result = new string[m_objects.ResultSize];
            int i = 0;
            foreach (IInfoObject o in m_objects) {
                if (o != null) {
                    result[i++] = "#" + o.ID;
                }
            }
            return result;
        }
    }

    public BatchSecurityInfo(BusinessObjects.Enterprise.Infostore.IInfoObjects objs, BusinessObjects.Enterprise.Security.Internal.ISecuritySession session) : base(session) {
        m_objects = objs;
    }

    /// <summary>
    /// Queues one cache request per object, commits them together, then returns false at the first
    /// object where the right is not CE_SEC_GRANTED. The batch call always passes false here, while
    /// checkRights lets the caller choose.
    /// </summary>
    public override bool  checkRight(int right) {
        // Must run first so that m_cache and m_rights are set.
        initializeRights();
        m_cache.batch(false);
        string[] principals = ObjectIDStrings;
        foreach (string principal in principals) {
            m_cache.cacheBool(right, principal, "");
        }
        m_cache.commit();
        foreach (string principal in principals) {
            if (m_rights.checkBool(right, principal, "") != BusinessObjects.Enterprise.Security.Internal.CeSecStatus.CE_SEC_GRANTED) {
                return false;
            }
        }
        return true;
    }

    public override bool  checkSystemRight(int right) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }

    public override bool  checkCustomRight(int right, System.String kind) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }

    /// <summary>
    /// For rights {1, 2} over objects A and B, four requests are queued before a single commit.
    /// results[0] is true only if right 1 is granted on both A and B.
    /// </summary>
    public override bool[] checkRights(int[] rights, bool useCache) {
        bool[] results;
        // A null or empty rights array is rejected before any cache work is done.
        if (rights == null || rights.Length <= 0) {
            throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException();
        }
        results = new bool[rights.Length];
        initializeRights();
        m_cache.batch(useCache);
        string[] principals = ObjectIDStrings;
        for (int i = 0; i < rights.Length; i++) {
            foreach (string principal in principals) {
                m_cache.cacheBool(rights[i], principal, "");
            }
        }
        m_cache.commit();
        for (int i = 0; i < rights.Length; i++) {
            {
                // Stops at the first object that lacks the right, which leaves that result false.
                foreach (string principal in principals) {
                    results[i] = m_rights.checkBool(rights[i], principal, "") == BusinessObjects.Enterprise.Security.Internal.CeSecStatus.CE_SEC_GRANTED;
                    if (!results[i]) {
                        break;
                    }
                }
            }
        }
        return results;
    }

    public override bool[] checkSystemRights(int[] rights, bool useCache) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }

    public override bool[] checkCustomRights(int[] rights, System.String[] kinds, bool useCache) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }

    public override BusinessObjects.Enterprise.Infostore.IObjectPrincipal getAnyPrincipal(int id) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }

    public override void  saveRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin dest) {
        System.NotSupportedException a = new System.NotSupportedException();
        throw a;
    }
}

/// <summary>
/// Read-only record of an object ID and a right ID, plus a kind that only the three-argument
/// constructor sets.
/// </summary>
internal class BatchSecurityItem : BusinessObjects.Enterprise.Infostore.IBatchSecurityItem {
    private int m_objectID;

    private int m_rightID;

    private string m_kind;

    public virtual int ObjectID {
        get {
            return m_objectID;
        }
    }
    public virtual int RightID {
        get {
            return m_rightID;
        }
    }
    public virtual string Kind {
        get {
            return m_kind;
        }
    }

    internal BatchSecurityItem(System.String kind, int objectID, int rightID) : base() {
        m_kind = kind;
        m_objectID = objectID;
        m_rightID = rightID;
    }

    /// <summary>
    /// Kind stays null with this constructor.
    /// </summary>
    internal BatchSecurityItem(int objectID, int rightID) : base() {
        m_objectID = objectID;
        m_rightID = rightID;
    }
}
}
