namespace BusinessObjects.Enterprise.OcaFramework {
  using System; 

  /// <summary> 
  /// A ServiceKey class helps RebindSession to recall if a service has already been 
  /// issued for a particular combination of parameters. Here we use the internal server name, cms, and uri.  
  /// We need to distinguish between service handlers because of the possibility of 
  /// multi-session invocation. 
  /// </summary> 
  internal class ServiceKey {
    //------------------- fields --------------------
    public const Int32 IGNORE_SERVERGROUP = 0;
    /// <summary>
    /// Both are 0, the same value as ServerSpec.GROUP_UNSPECIFIED, so session keys carry no group
    /// information.
    /// </summary>
    public const Int32 IGNORE_SERVERGROUP_MODE = 0;
    private System.String m_svc;
    private System.String m_svr;
    private System.String m_aps;
    private System.String m_uri;
    private System.String m_id;
    private Int32 m_group;
    private Int32 m_groupMode;
    /// <summary> 
    /// Construct a new serviceKey for the given (service,server,uri) tuple 
    /// </summary> 
    /// <param name="svc">service name (wcs, rptapp)</param> 
    /// <param name="svr">server name we want</param> 
    /// <param name="uri">originating uri.  This discriminates the originating session.</param> 
    internal ServiceKey(System.String id, System.String svc, System.String svr, System.String aps, System.String uri, Int32 group, Int32 groupMode) {
      m_svc = svc;
      m_svr = svr;
      m_aps = aps;
      m_uri = uri;
      m_id = id;
      m_group = group;
      m_groupMode = groupMode;
    }
    /// <summary> 
    /// Construct a new key given a managed service.  This key is indexed by whatever name the server was bound under. 
    /// </summary> 
    /// <param name="handler"></param> 
    internal ServiceKey(ManagedService handler)
      : this(handler.ID, handler.getSvc(), handler.getSvr().Name, handler.Session.Cms, handler.Session.Uri, handler.getSvr().Group, handler.getSvr().GroupMode) {
    }
    /// <summary>
    /// In a session key the id, service and server are empty. It only equals another key with those
    /// same empty values, the same Cms and Uri, and group and mode 0.
    /// </summary>
    internal ServiceKey(ManagedSession session)
      : this(System.String.Empty, System.String.Empty, System.String.Empty, session.Cms, session.Uri, IGNORE_SERVERGROUP, IGNORE_SERVERGROUP_MODE) {
    }
    public override System.Boolean Equals(System.Object obj) {
      Boolean rv;
      if (obj == null) {
        rv = false;
      } else if (System.Object.ReferenceEquals(this, obj)) {
        rv = true;
      } else if (obj is ServiceKey) {
        ServiceKey key = (ServiceKey)obj;
        // Every string field must be non-null, since each one is compared by calling Equals on it.
        rv = m_aps.Equals(key.m_aps) && m_uri.Equals(key.m_uri) && m_svr.Equals(key.m_svr) && m_svc.Equals(key.m_svc) && m_id.Equals(key.m_id) && m_group == key.m_group && m_groupMode == key.m_groupMode;
      } else {
        rv = false;
      }
      return rv;
    }
    public static Boolean operator ==(ServiceKey l, ServiceKey r) {
      // Object.Equals handles nulls before calling Equals, so two null keys are equal and the
      // operators never call themselves.
      return System.Object.Equals(l, r);
    }
    public static Boolean operator !=(ServiceKey l, ServiceKey r) {
      return !System.Object.Equals(l, r);
    }
    public override System.Int32 GetHashCode() {
      // Uses the same fields as Equals. Because the hashes are summed, swapping svc and svr gives
      // the same hash; this only affects bucket spread, not equality.
      return m_id.GetHashCode() + m_svc.GetHashCode() + m_svr.GetHashCode() + m_aps.GetHashCode() + m_uri.GetHashCode() + m_group + m_groupMode;
    }
  } //ServiceKey
} //namespace
