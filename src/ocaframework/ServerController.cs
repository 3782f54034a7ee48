namespace BusinessObjects.Enterprise.OcaFramework {
  using System; 
  using BusinessObjects.Enterprise.Lib.Tracing; 
  using BusinessObjects.Enterprise.Lib.Collections; 
  using System.Reflection; 
  using BusinessObjects.Enterprise.Lib.Misc; 
  using BusinessObjects.Enterprise.Lib.Properties; 
  using BusinessObjects.Enterprise.Internal.Caches; 
  using SystemException = System.SystemException; 
  using IDictionary = System.Collections.IDictionary; 
  using IEnumerator = System.Collections.IEnumerator; 
  using System.Xml; 

  /// <summary> 
  /// handle operations related to server lookup, failover, cachine 
  /// non-business logic related operations 
  /// lock store only, does not callout. 
  /// </summary> 
  internal class ServerController {
    //---------------------- Vars -------------------------
    internal const Int32 VALID = 0;
    /// <summary>
    /// Lifecycle states stored under SERVER_VALID. invalidateServer stamps INVALID_FAILED on every
    /// matching entry, and isServerFailed tests for exactly that value.
    /// </summary>
    internal const Int32 INVALID = 1;
    internal const Int32 INVALID_FAILED = 2;
    private static readonly ILogger LOG = TraceManager.getLogger(typeof(ServerController).FullName);
    /// <summary>
    /// Filled lazily by getServerHandler and guarded by lock(this), not by the manager's
    /// read/modify lock. "aps" and "" are registered up front.
    /// </summary>
    private IDictionary m_handlers; //key: kind, value:IServerHandler
    private APSServerHandler m_cmsHandler; //special handler for CMS
    private IServerHandler m_defaultServerHandler; // the default handler that intentionally no-op
    /// <summary>
    /// Owns the read/modify lock that every cache query and rebuild below runs under.
    /// </summary>
    private ServiceMgr m_mgr;
    private IDirectory m_directory;
    internal static readonly int SERVER_NAME = BusinessObjects.Enterprise.Lib.Properties.IDHelper.define("SERVER_NAME");
    internal static readonly int SERVER_VALID = BusinessObjects.Enterprise.Lib.Properties.IDHelper.define("SERVER_VALID");
    //---------------------- Gets/Sets -------------------------
    internal virtual IDirectory Directory {
      set {
        this.m_directory = value;
      }
    }
    /// <summary> 
    /// return APS server info cache 
    /// </summary> 
    internal virtual Set CmsCache {
      get {
        return m_cmsHandler.Servers.Bags;
      }
    }
    /// <summary> 
    /// set the directory the CMS handler bootstraps from 
    /// </summary> 
    internal virtual IDirectory BootstrapDirectory {
      set {
        m_cmsHandler.BootstrapDirectory = value;
      }
    }
    //---------------------- Ctor -------------------------
    /// <summary> 
    /// run private, invoked by serviceMgr only 
    /// </summary> 
    /// <param name="mgr"></param> 
    internal ServerController(ServiceMgr mgr) {
      // Because "aps" is preregistered, the CMS kind never goes through the servers.xml lookup. ""
      // maps straight to the no-op handler.
      this.m_handlers = new System.Collections.Hashtable();
      this.m_cmsHandler = new APSServerHandler();
      m_defaultServerHandler = new AnonymousClassAbstractServerHandler(this);
      this.m_handlers["aps"] = m_cmsHandler;
      this.m_handlers[""] = m_defaultServerHandler;
      this.m_mgr = mgr;
    }
    //---------------------- Protocol -------------------------
    /// <summary> 
    /// invalidate object in cache 
    /// </summary> 
    internal virtual void invalidateServer(ServerSpec spec, System.String uri) {
      // The handler is resolved before the manager lock is taken, so the servers.xml lookup in
      // getServerHandler never runs while that lock is held.
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockModify();
      try {
        // validOnly is false, so entries that are already invalid are stamped too. Every cached
        // server matching the spec ends up INVALID_FAILED.
        Set servers = handler.queryServer(spec, false);
        IEnumerator i = servers.GetEnumerator();
        while (i.MoveNext()) {
          IPropertyBag server = (IPropertyBag)i.Current;
          server.SetProperty(SERVER_VALID, INVALID_FAILED);
        } /*while*/
      } finally { m_mgr.ReleaseLock(); }
    }
    /// <summary> 
    /// gets OSCAFactory proxy first. we may need to defer bootstrap 
    /// until we can identify a valid OCAFactory 
    /// </summary> 
    internal virtual System.String getOSCAFactoryIOR(ServerSpec spec, System.String uri) {
      System.String kind = spec.Kind;
      System.String cms = spec.APS;
      System.String cluster = spec.Cluster;
      Boolean alreadyWriteLock = false;

      // Every upgrade below releases one lock and then acquires the other, so it is not atomic.
      // Another thread may fill or change the cache in between, which is why each upgrade is
      // followed by the same query again before anything is built. The finally releases whichever
      // lock is held at that point.
      m_mgr.LockRead();
      try {
        // An empty cluster means the spec names its CMS directly (host or host:port), so the CMS
        // entry is looked up by name first.
        if (Equals(cluster, "")) {
          //cms:port specified 
          ServerSpec querySpec = new ServerSpec(cms, ServerKinds.APS, cms);
          Set servers = m_cmsHandler.queryServer(querySpec, false);
          if (servers.Count == 0) {
            /* upgrade lock */
            m_mgr.ReleaseLock();
            m_mgr.LockModify();
            alreadyWriteLock = true;
            servers = m_cmsHandler.queryServer(querySpec, false);
            // The entry is still missing under the write lock, so it is built from the directory
            // and queried again. If the build leaves nothing, the assertion below fires.
            if (servers.Count == 0) {
              //discard value
              m_cmsHandler.buildServerInfo(querySpec, uri, m_directory);
              //reinspect
              servers = m_cmsHandler.queryServer(querySpec, false);
            }
          } //if
          IEnumerator iter = servers.GetEnumerator();

          //note that even if server is in failed state, we need to 
          //return its IOR, otherwise the caller can't find out about the 
          //OCAException nor be able to redirect the session. 
          LOG.assertEquals(iter.MoveNext(), true);
          IPropertyBag selection = (IPropertyBag)iter.Current;
          m_cmsHandler.fillServerSpec(selection, spec);
        } else {
          // A cluster is given without a CMS, so any cached CMS of that cluster is picked. With
          // none cached there is nothing to bootstrap from, hence the ServiceConnectionException.
          if (Equals(cms, "")) {
            //bootstrapping
            Set querySet = m_cmsHandler.queryCluster(spec, false);
            if (querySet.Count == 0) {
              throw new OCAFrameworkException.ServiceConnectionException("", spec.Name, cms, uri);
            }
            IPropertyBag selection = m_cmsHandler.selectServer(querySet);
            m_cmsHandler.fillServerSpec(selection, spec);
          } //if
        } //if

        //spec now contains the IOR of the APS server. Note that the 
        //current thread could have acquired the aps:port specified. 

        IServerHandler handler = getServerHandler(kind);
        LOG.assertLog(!Equals(cms, "") || !Equals(cluster, ""), "getOSCAFactoryIOR(): both cms and cluster must be specified at this point");

        // By now spec has been filled from the CMS entry, so the kind-specific query runs against
        // that CMS.
        Set servers2 = handler.queryServer(spec, false);
        if (servers2.Count == 0) {
          // The CMS branch may have upgraded already. Upgrading a second time would release the
          // write lock and ask for it again.
          if (!alreadyWriteLock) { //upgrade
            m_mgr.ReleaseLock();
            m_mgr.LockModify();
            alreadyWriteLock = true;
            servers2 = handler.queryServer(spec, false);
          }
          if (servers2.Count == 0) {
            handler.buildServerInfo(spec, uri, m_directory);
            servers2 = handler.queryServer(spec, false);
          }
        }
        // A preferred group is only a hint. When no server of that group is known, the query is
        // retried on a copy with the group ignored, so spec itself keeps GROUP_PREFERRED.
        if ((servers2.Count) == 0 && spec.GroupMode == ServerSpec.GROUP_PREFERRED) {
          ServerSpec querySpec = new ServerSpec(spec);
          querySpec.GroupMode = ServerSpec.GROUP_UNSPECIFIED;
          servers2 = handler.queryServer(querySpec, false);
        } //if

        if (servers2.Count == 0) {
          LOG.warn("getOSCAFactoryIOR(): IOR not found, spec=" + spec);
          throw new OCAFrameworkException.NotFoundInDirectoryException(spec.Name, null);
        }
        // selectServer chooses among several matches, and the chosen bag is written back into the
        // caller's spec in place.
        IPropertyBag rv = handler.selectServer(servers2);
        if (LOG.isDebugEnabled()) {
          LOG.debug("getOSCAFactoryIOR(): pick " + rv);
        }
        handler.fillServerSpec(rv, spec);
        return rv.GetString(OcaPropertyIDs.SI_SERVER_IOR);
      } finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// check if the specific target server is in working state. 
    /// </summary> 
    internal virtual System.String validateServer(ServerSpec spec, System.String uri) {
      // This runs in two phases. Under the read lock it checks valid servers only; for replaceable
      // specs it falls back to the spec's cluster and then to every other cluster, and a hit
      // returns at once without updating spec. Otherwise the write-lock phase repeats the checks,
      // rebuilds cluster info, and throws AllServersDownException if nothing is found.
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockRead();
      try {
        Set servers = handler.queryServer(spec, true);
        if ((servers.Count <= 0) && spec.isReplaceable()) {
          servers = handler.queryCluster(spec, true);
          if (servers.Count <= 0) {
            IEnumerator iter = handler.serversIterator(spec, uri, m_directory);
            // Stops at the first cluster that yields a valid server.
            while ((iter.MoveNext()) && servers.Count == 0) {
              ServerSpec test = (ServerSpec)iter.Current;
              servers = handler.queryCluster(test, true);
            } /*while*/
          }
        } /* if */

        if (servers.Count != 0) {
          IPropertyBag sel = handler.selectServer(servers);
          return sel.GetString(SERVER_NAME);
        }
      } finally {
        m_mgr.ReleaseLock();
      }
      //now upgrade again and check again in an atomic fashion         
      m_mgr.LockModify();
      // The checks are repeated because another thread may have built the info between releasing
      // the read lock and getting the write lock.
      try {
        Set servers = handler.queryServer(spec, true);
        if (servers.Count == 0) {
          if (spec.isReplaceable()) {
            servers = handler.queryCluster(spec, true);
          }
          if (servers.Count == 0) {
            // A failed build is only logged, because the replaceable fallbacks below may still
            // find a server elsewhere.
            try {
              handler.buildClusterInfo(spec, uri, m_directory);
            } catch (OCAFrameworkException e) {
              LOG.warn("validateServer(): exception caught when building cluster info for spec=" + spec, e);
            }
            if (spec.isReplaceable()) {
              // A CMS spec without a cluster first gets its cluster filled from the cached entry,
              // so the queryCluster that follows searches the right cluster.
              if ("aps".Equals(spec.Kind) && "".Equals(spec.Cluster)) {
                Set specified = handler.queryServer(spec, true);
                if (specified.Count != 0) {
                  IEnumerator i = specified.GetEnumerator();
                  // Count is non-zero here, so MoveNext succeeds.
                  i.MoveNext();
                  handler.fillServerSpec((IPropertyBag)i.Current, spec);
                }
              }
              //refind
              servers = handler.queryCluster(spec, true);
              if (servers.Count == 0) {
                //try all groups/clusters
                IEnumerator iter = handler.serversIterator(spec, uri, m_directory);
                while (iter.MoveNext() && servers.Count == 0) {
                  ServerSpec querySpec = (ServerSpec)iter.Current;
                  servers = handler.queryCluster(querySpec, true);
                  // Each cluster without cached info is built on demand. A failure for one cluster
                  // is logged and the loop moves on to the next.
                  if (servers.Count == 0) {
                    try {
                      handler.buildClusterInfo(querySpec, uri, m_directory);
                      servers = handler.queryCluster(querySpec, true);
                    } catch (OCAFrameworkException e) {
                      LOG.warn("validateServer(): exception caught when validating " + spec + ",querySpec=" + querySpec, e);
                    } catch (SystemException e) {
                      LOG.warn("validateServer(): exception caught when validating " + spec + ",querySpec=" + querySpec, e);
                    }
                  }
                } /*while*/
              }
            } else {
              //try again to make sure it works                 
              servers = handler.queryServer(spec, true);
            }
          }
          if (servers.Count == 0) {
            String kind = spec.Kind;
            // Kind "aps" is reported as "cms" in the exception.
            if (Equals(/*NonNLS*/"aps", kind)) {
              kind = /*NonNLS*/"cms";
            }
            throw new OCAFrameworkException.AllServersDownException(spec.APS, spec.Cluster, kind, spec.Criteria, null);
          }
        }
        IPropertyBag selected = handler.selectServer(servers);
        // Unlike the read-lock path, this path writes the selection back into spec.
        handler.fillServerSpec(selected, spec);
        return selected.GetString(SERVER_NAME);
      }
      finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// flush local host server info 
    /// </summary> 
    internal virtual void flushServer(ServerSpec spec) {
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockModify();
      try {
        handler.clearServerInfo(spec);
      } finally { m_mgr.ReleaseLock(); }
    }
    /// <summary> 
    /// Check if a server is pinged back and validated.  
    /// </summary> 
    /// <param name="spec"></param> 
    /// <returns>true if the server is alive</returns> 
    internal virtual Boolean isServerValid(ServerSpec spec) {
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockRead();
      try {
        // Valid entries only, so a server that is cached but failed counts as not valid.
        Set servers = handler.queryServer(spec, true);
        return !Equals(servers.Count, 0);
      } finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// Check if a server has a failed state. 
    /// </summary> 
    /// <param name="spec"></param> 
    /// <returns>true if the server is failed</returns> 
    internal virtual Boolean isServerFailed(ServerSpec spec) {
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockRead();
      try {
        // All entries, valid or not, are scanned, and the result is true if any one is
        // INVALID_FAILED. No entries gives false.
        Set servers = handler.queryServer(spec, false);
        IEnumerator e = servers.GetEnumerator();
        while (e.MoveNext()) {
          IPropertyBag server = (IPropertyBag)e.Current;
          // Object.Equals compares the boxed ints by value.
          if (Object.Equals(server.GetInt(SERVER_VALID), ServerController.INVALID_FAILED)) {
            return true;
          }
        }
        return false;
      } finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// process the servers that have time out 
    /// </summary> 
    internal virtual void manageCache() {
      IEnumerator handlers;
      // The handler table is copied under the same lock getServerHandler uses, so a handler added
      // meanwhile cannot break the enumeration below.
      lock (this) {
        handlers = new System.Collections.Hashtable(m_handlers).Values.GetEnumerator();
      }
      m_mgr.LockModify();
      try {
        while (handlers.MoveNext()) {
          IServerHandler handler = (IServerHandler)handlers.Current;
          // A failing handler is logged and skipped so the others still process their entries.
          try {
            handler.manageCache();
          } catch (System.Exception e) {
            LOG.warn("manageCache(): unknown exception", e);
          }
        }
      } finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// Get the number of servers in the given server group 
    /// </summary> 
    /// <param name="spec"></param> 
    /// <param name="validOnly">only report valid servers</param> 
    /// <returns></returns> 
    internal virtual Int32 getServerCount(ServerSpec spec, Boolean validOnly) {
      IServerHandler handler = getServerHandler(spec.Kind);
      m_mgr.LockRead();
      try {
        // With validOnly false the count includes invalid and failed entries.
        Set servers = handler.queryServer(spec, validOnly);
        return servers.Count;
      } finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// reverse lookup IOR for existing session. notice we need to upgrade lock 
    /// if we client is out of table. serverspec is updated in place 
    /// </summary> 
    internal virtual void redirectServer(ServerSpec spec, System.String uri) {
      // The work is done on a copy so the CMS fill and the preferred-group fallback do not leak
      // into spec. Only Cluster and the final selection are written back.
      ServerSpec resolved = new ServerSpec(spec);
      String kind = resolved.Kind;
      String cms = resolved.APS;
      String cluster = resolved.Cluster;

      Boolean alreadyWriteLock = false;
      m_mgr.LockRead();
      try {

        if (Equals(cluster, "")) {
          ServerSpec querySpec = new ServerSpec(cms, ServerKinds.APS, cms);
          Set servers = m_cmsHandler.queryServer(querySpec, false);
          if (servers.Count == 0) {
            /* upgrade lock */
            m_mgr.ReleaseLock();
            m_mgr.LockModify();
            alreadyWriteLock = true;
            servers = m_cmsHandler.queryServer(querySpec, false);
            if (servers.Count == 0) {
              //build info again and wait for the result. 
              m_cmsHandler.buildServerInfo(querySpec, uri, m_directory);

              //reinspect
              servers = m_cmsHandler.queryServer(querySpec, false);
              // Here a CMS entry that cannot be built is reported as down.
              if (servers.Count == 0) {
                throw new OCAFrameworkException.AllServersDownException(cms, cluster, /*NonNLS*/"cms", querySpec.Criteria, null);
              }
            } //no entry after rebuild
          } //cms entry does not exist
          IEnumerator iter = servers.GetEnumerator();
          // servers is non-empty at this point: either the first query matched or the throw above
          // would have run.
          iter.MoveNext();
          IPropertyBag selection = (IPropertyBag)iter.Current;
          /** called will use the value returned by this property bag 
							to continue the process. 
							*/
          m_cmsHandler.fillServerSpec(selection, resolved);
          // cms of client session is set correctly. cluster should be set as well
          spec.Cluster = resolved.Cluster;
        } //if

        IServerHandler handler = getServerHandler(kind);

        LOG.assertNotNull(handler, "handler");
        Set clusterServers = handler.queryCluster(resolved, true);
        if ((clusterServers.Count) == 0) {
          if (!alreadyWriteLock) { //upgrade
            m_mgr.ReleaseLock();
            m_mgr.LockModify();
            clusterServers = handler.queryCluster(resolved, true);
          }
          if ((clusterServers.Count) == 0) {
            // Build failures are rethrown here, unlike in validateServer. Without cluster info the
            // session cannot be redirected.
            try {
              handler.buildClusterInfo(resolved, uri, m_directory);
            } catch (OCAFrameworkException e) {
              LOG.warn("redirectServer(): failed to build cluster info", e);
              throw e;
            }
            clusterServers = handler.queryCluster(resolved, true);
          }
        } //lru empty

        // The fallback clears the group mode on the copy only, so spec keeps its mode.
        if (((clusterServers.Count) == 0) && resolved.GroupMode == ServerSpec.GROUP_PREFERRED) {
          resolved.GroupMode = ServerSpec.GROUP_UNSPECIFIED;
          clusterServers = handler.queryCluster(resolved, true);
        } //if

        if (((clusterServers.Count) != 0)) {
          IPropertyBag selected = handler.selectServer(clusterServers);
          handler.fillServerSpec(selected, spec);
        } else {
          throw new OCAFrameworkException.AllServersDownException(cms, cluster, kind, resolved.Criteria, null);
        } //unable to redirect

      }
      finally {
        m_mgr.ReleaseLock();
      }
    }
    /// <summary> 
    /// bootstrap from cms. Currently, becauase we do not get READ=WRITE lock upgrade 
    /// the best thing we can do is to build info again for bootstrapCms, if the 
    /// grader hasn't finished or hasn't started. Otherwise, the window between 
    /// bootstrapCms() and buildCmsInfo() will never get called. 
    /// </summary> 
    internal virtual void bootstrapCms(System.String cms) {
      // No manager lock is taken here.
      m_cmsHandler.buildBootstrapAPSInfo(cms); //particular cms attribute are not filled yet
    } //bootstrapCms(String)

    /// <summary> 
    /// This variant is called after upgrading. Callers holding read-lock must upgrade first 
    /// </summary> 
    internal virtual void buildCmsInfo(ServerSpec spec, System.String uri) {
      //bootstrap is already done so we can read from bootstrap file. 
      m_cmsHandler.buildServerInfo(spec, uri, m_directory);
    }
    /// <summary> 
    /// merge the server info. Callers holding read-lock must upgrade first 
    /// </summary> 
    /// <param name="servers"></param> 
    internal virtual void merge(Set servers) {
      m_mgr.LockRead();
      try {
        // needsMerge is checked under the read lock. The merge itself runs only under the write
        // lock, reached by releasing and then acquiring.
        if (m_cmsHandler.needsMerge(servers)) {
          m_mgr.ReleaseLock();
          m_mgr.LockModify();
          m_cmsHandler.merge(servers);
        }
      } finally {
        m_mgr.ReleaseLock();
      }
    } //merge
    /// <summary> 
    /// ping the pinger of the cms to find out if connections are still alive 
    /// </summary> 
    internal virtual void ping(String cms, String[] sessionIDs) {
      // Null arguments make this a silent no-op.
      if (cms == null || sessionIDs == null) {
        return;
      }
      String pingerIOR = null;
      m_mgr.LockRead();
      try {
        // Only the IOR lookup is under the lock. The remote ping runs after the lock is released,
        // so a slow CMS does not hold up other cache users.
        pingerIOR = m_cmsHandler.getPingerIOR(cms);
      } finally { m_mgr.ReleaseLock(); }
      if (pingerIOR != null) {
        try {
          // Any failure resolving or calling the pinger is logged and swallowed, so callers get no
          // signal.
          PingerEx pinger = PingerExHelper.narrow(m_mgr.ORB.string_to_object(pingerIOR));
          if (pinger != null) {
            pinger.PingEx(sessionIDs);
          }
        } catch (System.Exception e) {
          LOG.warn("ping(): when pinging, cms=" + cms, e);
        }
      }
    }
    /// <summary> 
    /// returns the cluster names as tring 
    /// this method is intended to diagnosing clues when awake-ack requests are 
    /// not broadcasted to the desired server 
    /// </summary> 
    internal virtual String[] getClusterMembers(ServerSpec spec) {
      m_mgr.LockRead();
      try {
        /* 
        * fish CMS info about this spec first 
        */
        IServerHandler handler = m_cmsHandler;
        // This always reads the CMS handler's cache, whatever spec.Kind is, and includes invalid
        // members.
        Set queryCluster = handler.queryCluster(spec, false);
        Set rv = new Set(queryCluster.Count);
        IEnumerator e = queryCluster.GetEnumerator();
        while (e.MoveNext()) {
          IPropertyBag srv = (IPropertyBag)e.Current;
          rv.Add(srv.GetString(SERVER_NAME));
        }
        return (String[])rv.ToArray(typeof(String));
      } finally { m_mgr.ReleaseLock(); }
    }

    //---------------------- Processors -------------------------
    //---------------------- Interface -------------------------
    //------------------- Actuators ---------------------------
    /// <summary> 
    /// Locate a server handler based on the kind.  If none is found, it is not 
    /// an error -- we should use a default handler.  
    /// </summary> 
    /// <param name="kind"></param> 
    /// <returns></returns> 
    private IServerHandler getServerHandler(System.String kind) {
      // Locking this keeps the lookup-and-cache step atomic, so concurrent callers resolve a kind
      // only once.
      lock (this) {
        IServerHandler handler = (IServerHandler)m_handlers[kind];
        if (handler == null) {
          //look for a factory 
          try {
            String resource = "servers.xml";
            System.IO.StreamReader s = Resource.getResource(System.Reflection.Assembly.GetExecutingAssembly(), resource);
            LOG.assertNotNull(s, "can't find resource - check [" + resource + "]");
            System.Xml.XmlDocument doc = new XmlDocument();
            doc.Load(s);
            // XPath 1.0 has no lower-case function. translate maps both the attribute and kind to
            // upper case, so "Foo" and "FOO" match the same entry.
            String expr = String.Format("/servers/server[translate(@name,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ')=translate('{0}','abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ')]", kind);
            XmlNode elem = doc.SelectSingleNode(expr);
            if (elem != null && elem["factory"] != null) {
              XmlElement factory = elem["factory"];
              String factoryClass = factory.InnerText;
              LOG.assertNotNull(factoryClass, "factoryClass");
              // The factory type is looked up in the plugins assembly. It must expose a public
              // static Factory property that returns an IServerHandlerFactory.
              Assembly a = AssemblyCache.GetAssembly(/*NonNLS*/"BusinessObjects.Enterprise.Plugins");
              LOG.assertNotNull(a, "oops");
              Type c = a.GetType(factoryClass);
              LOG.assertNotNull(c, "did the class name or namespace change?");
              object f = c.InvokeMember("Factory", BindingFlags.GetProperty |
                                          BindingFlags.Static | BindingFlags.Public, null, null, null);

              LOG.assertNotNull(f, "factory");
              IServerHandlerFactory ff = (IServerHandlerFactory)f;
              handler = ff.makeHandler();
            } else {
              handler = m_defaultServerHandler;
            } //elem
          } catch (System.Exception) {
            // Any failure, from a missing resource to a bad class name, falls back to the no-op
            // handler.
            handler = m_defaultServerHandler;
          }
          // The result, including the default handler, is cached per kind. servers.xml is
          // therefore consulted at most once per kind for the life of this controller.
          m_handlers[kind] = handler;
        }
        return handler;
      }
    } //getHandler
    //------------------- Utilities ---------------------------
    /// <summary> 
    /// anonymous handler to ignore server requests 
    /// </summary> 
    private class AnonymousClassAbstractServerHandler : AbstractServerHandler {
      /// <summary>
      /// Adds nothing to AbstractServerHandler. It serves the "" kind and any kind without a
      /// factory entry.
      /// </summary>
      public AnonymousClassAbstractServerHandler(ServerController enclosingInstance) {
        InitBlock(enclosingInstance);
      }
      private void InitBlock(ServerController enclosingInstance) {
        this.enclosingInstance = enclosingInstance;
      }
      private ServerController enclosingInstance;
      public ServerController Enclosing_Instance {
        get {
          return enclosingInstance;
        }
      }
    } //AbstractServerHandler
  } //ServerController
} //namespace
