namespace BusinessObjects.Enterprise.OcaFramework {
  /// <summary> 
  /// iterate clusters based on an input spec. 
  /// this class acts a a holder of value only. No locks acquired, nothing called. 
  /// 
  /// Currently, no re-verification is performed to maintain neatness of interface.  
  /// </summary> 
  public class ServersIterator : System.Collections.IEnumerator {
    private System.Collections.IEnumerator m_clusters = null;
    private ServerSpec m_spec;
    private IServerHandler m_handler;

    public virtual System.Object Current {
      get {
        // Reading Current before the first MoveNext throws.
        if (m_clusters == null) {
          throw new System.ArgumentOutOfRangeException();
        }
        IPropertyBag bag = (IPropertyBag)m_clusters.Current;
        // Each read builds a fresh ServerSpec from the cluster entry, so changing it affects
        // neither the cache nor later reads.
        ServerSpec spec = new ServerSpec("", "", "");
        m_handler.fillServerSpec(bag, spec);
        return spec;
      }
    }

    /// <summary> 
    /// construct with spec, handler 
    /// </summary> 
    /// <param name="spec"></param> 
    /// <param name="handler"></param> 
    public ServersIterator(ServerSpec spec, IServerHandler handler) {
      m_spec = spec;
      m_handler = handler;
    }
    /// <summary> 
    /// iterate from all the clusters 
    /// </summary> 
    /// <returns></returns> 
    public virtual System.Boolean MoveNext() {
      // A null spec gives an empty iteration without touching the handler.
      if (m_spec == null) {
        return false;
      }
      ensureClusters();
      return m_clusters.MoveNext();
    } //MoveNext
    /// <summary> 
    /// make sure we have queried all the clusters if necessary 
    /// </summary> 
    private void ensureClusters() {
      if (m_clusters == null) {
        // The cluster query runs once, on the first MoveNext, and includes invalid members. Later
        // cache changes are not seen.
        BusinessObjects.Enterprise.Lib.Collections.Set queryCluster = m_handler.queryCluster(m_spec, false);
        m_clusters = queryCluster.GetEnumerator();
      }
    } //ensureClusters
    public virtual void remove() {
      throw new System.NotSupportedException();
    }

    public void Reset() {
      // Before the first MoveNext there is nothing to reset. Afterwards the same snapshot is
      // replayed rather than queried again.
      if (m_clusters != null) m_clusters.Reset();
    }

  } //ServersIterator
} //namespace
