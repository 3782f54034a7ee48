/*
 * Gives clients an object store backed by a remote InfoStore service. init connects a managed
 * service through a proxy stub, fetches the plugin manager and, once per cluster, refreshes
 * security roles of desktop and meta plugins. Query sends the query, unpacks the first batch, then
 * pulls further batches from the returned iterator into the same collection. Commit, Schedule and
 * SendTo share commitHelper, which packs objects into size-limited batches and merges each server
 * reply back; Commit then finishes file changes, local cleanup and rights. SessionFolderID lazily
 * creates and caches a per-session folder through these same calls.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	using SDKPropertyBag = BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag;
	using IProperties = BusinessObjects.Enterprise.Properties.IProperties;
	using BooleanHolder = BusinessObjects.ThirdParty.OMG.CORBA.BooleanHolder;
	using IPluginInfo = BusinessObjects.Enterprise.Plugin.IPluginInfo;
	using IPluginMgr = BusinessObjects.Enterprise.Plugin.IPluginMgr;
	using IInternalPluginSecurityInfo = BusinessObjects.Enterprise.Plugin.Internal.IInternalPluginSecurityInfo;
	using IManagedService = BusinessObjects.Enterprise.OcaFramework.IManagedService;
	using ObjectID_Ex = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex;
	using InfoObjectWireIteratorEx3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoObjectWireIteratorEx3;
	using InfoObjectWireIteratorEx3Holder = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoObjectWireIteratorEx3Holder;
	using InfoStoreEx3Operations = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStoreEx3Operations;
	using info_wire_ob3 = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3;
	using InfoWireObjects3Holder = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjects3Holder;
	using InfoWireObjectIDExsHolder = BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoWireObjectIDExsHolder;
	using ISecuritySession = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
	using ISecuritySession_Fields = BusinessObjects.Enterprise.Security.Internal.ISecuritySession_Fields;
	using SecurityIDs = BusinessObjects.Enterprise.Security.Internal.SecurityIDs;
	using IRightsAdmin = BusinessObjects.Enterprise.Security.Internal.IRightsAdmin;
	using IBatch = BusinessObjects.Enterprise.Security.Internal.IBatch;
	using OCCAMgrFactory = BusinessObjects.Enterprise.OccaManager.Internal.OCCAMgrFactory;
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
	using IHelperFactory = BusinessObjects.Enterprise.OcaFramework.IHelperFactory;
	using ServerSpec = BusinessObjects.Enterprise.OcaFramework.ServerSpec;
	using ServiceMgrFactory = BusinessObjects.Enterprise.OcaFramework.ServiceMgrFactory;
	using IEnumerable = System.Collections.IEnumerable;
	using IDictionary = System.Collections.IDictionary;

	internal class InfoStore : IInfoStore, IInfoStoreSecurity, INewID
	{
		internal class CommitType
		{
			public const int NO_BATCH = 0;
			public const int BATCH = 1;
		}

		public virtual IPluginMgr PluginMgr
		{
			get
			{
				 return m_pluginMgr;
			}

		}
		/// <summary>
		/// A cached ID of 0 means no session folder yet. The first read creates one under the
		/// temporary storage folder, titled with the logon token text after its first '@'. A token
		/// with no '@' is used whole, since IndexOf gives -1 and Substring(0) returns all of it.
		/// </summary>
		public virtual int SessionFolderID
		{
			get
			{
				if (m_session.getSessionFolderID() == 0)
				{
					// The folder is built as a new object of the folder plugin type in a one-item
					// collection.
					IInfoObjects objs = NewInfoObjectCollection();
					IPluginInfo pi = m_pluginMgr.GetPluginInfo("WeltaRen.Folder");
					IInfoObject folder = objs.Add(pi);
                    folder.ParentID = SecurityIDs.SEC_ID_TEMPORARY_STORAGE_FOLDER;

					string s = m_session.LogonToken;
					int index = s.IndexOf('@');
					string title = s.Substring(index + 1);
					folder.Title = title;
					bool committed = false;
					try
					{
						Commit(objs);
						committed = true;
					}
					catch (InfoStoreException e)
					{
						int[] ids = e.BatchErrorIDs;

						// A single batch error ID of 48167 from the failed commit leads to a
						// lookup of an existing folder by title and parent, with quotes doubled
						// for the query string; any other failure is rethrown. BatchErrorIDs is
						// available here because commitHelper maps failures to InfoStoreException.
						if (ids.Length == 1 && ids[0] == 48167)
						{
                            objs = Query("SELECT TOP 1 SI_ID FROM CI_INFOOBJECTS WHERE SI_NAME='" + title.Replace("'", "''") + "' and SI_PARENTID=" + SecurityIDs.SEC_ID_TEMPORARY_STORAGE_FOLDER);
							if (objs.Count > 0)
							{
								System.Collections.IEnumerator found = objs.GetEnumerator();
								found.MoveNext();
								folder = (IInfoObject) found.Current;
							}
							else
							{
								throw new BusinessObjects.Enterprise.Exception.SDKException.UnexpectedException(e);
							}
						}
						else
						{
							throw e;
						}
					}

					if (committed)
					{
						// The new folder is read back by ID before its security is edited. Then
						// the current user is added as an explicit, non-inherited principal with
						// full control, and the change is committed again.
						objs = Query("SELECT TOP 1 SI_ID FROM CI_INFOOBJECTS WHERE SI_ID=" + folder.ID);
						System.Collections.IEnumerator l = objs.GetEnumerator();
						l.MoveNext();
						folder = (IInfoObject) l.Current;
						ISecurityInfo si = folder.SecurityInfo;
						IObjectPrincipal p = si.ObjectPrincipals.add(m_session.UserInfo.UserId);
						p.Inherited = false;
						p.Role = IRole_Fields.FULL_CONTROL;
						Commit(objs);
					}

					m_session.setSessionFolderID(folder.ID);
				}

				 return m_session.getSessionFolderID();
			}

		}
		public virtual IPagingQuery PagingQuery
		{
			get
			{
				// Each read builds a fresh paging query bound to this store.
				PagingQuery pagingQuery = new PagingQuery();

                pagingQuery.initialize(this);

				return pagingQuery;
			}

		}
		public ISecuritySession SecuritySession
		{
			get
			{
				 return m_session;
			}

		}

		private static readonly ILogger LOG = TraceManager.getLogger(typeof(InfoStore).FullName);
		/// <summary>
		/// Size limit handed to startPack and continuePack: 2048 * 1024 = 2,097,152 bytes per
		/// batch.
		/// </summary>
		private const int s_maxCommitSize = 2048 * 1024; // 2M data
		/// <summary>
		/// Keyed by cluster name and shared by all instances of this class; guarded by s_lock so
		/// plugin roles are refreshed once per cluster.
		/// </summary>
		private static IDictionary s_initialized = new System.Collections.Hashtable();
		private static readonly object s_lock = new object();
		/// <summary>
		/// Returned for a zero-count ID request so no server call is made.
		/// </summary>
		private static readonly ObjectID_Ex[] EMPTY_ID = new ObjectID_Ex[0];

		protected internal IManagedService m_handler;
		private InfoStoreEx3Operations m_stub;
		private ISecuritySession m_session;
		private IPluginMgr m_pluginMgr;

		/// <summary>
		/// InfoStoreHelperFactory is created once and used
		/// for all newly created ManagedServices.
		/// </summary>
		private static readonly IHelperFactory s_helperFactory = new InfoStoreHelperFactory();

		public InfoStore() : base()
		{
		}

		/// <summary>Create a new InfoStore object</summary>
		internal InfoStore(string svr, ISecuritySession session) : base()
		{
			try
			{
				if (LOG.isDebugEnabled())
				{
					LOG.debug("InfoStore(): server=" + svr + ",session=" + session);
				}

                init(svr, session);

			}
			catch (BusinessObjects.Enterprise.OcaFramework.OCAFrameworkException e)
			{
				// Framework failures during setup are logged and rethrown as SDK exceptions.
				LOG.warn("server=" + svr + ",session=" + session, e);
				throw BusinessObjects.Enterprise.Exception.SDKException.map(e);
			}
			LOG.debug("InfoStore(): exit");
		}

		public void writeExternal(System.IO.BinaryWriter out_Renamed)
		{
			// Writes the session followed by the server name.
			SupportClassSDK.Serialize(out_Renamed, m_session);
			out_Renamed.Write(m_handler.getSvr().Name);
		}

		public void readExternal(System.IO.BinaryReader in_Renamed)
		{
			try
			{
			}
			catch (BusinessObjects.Enterprise.OcaFramework.OCAFrameworkException e)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.SerializationException(e);
			}
			catch (BusinessObjects.Enterprise.Exception.SDKException e)
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.SerializationException(e);
			}
		}

		public void Commit(IInfoObjects objs)
		{
			// Order matters. Objects go to the server first, then file changes are committed
			// (aborted and rethrown on failure), local change tracking is cleared, and rights are
			// saved in one batch (rolled back on failure). afterCommit runs only once all of these
			// have succeeded.
			commitHelper(objs, IPersistInfoObjectsFields.CommitFlags.COMMIT);

			InfoObjects infos = (InfoObjects) objs;
			try
			{
				LOG.debug("commit(): Commiting file changes");
				infos.commitFileChanges(null);
			}
			catch (BusinessObjects.Enterprise.Exception.SDKException e)
			{
				LOG.warn("commit(): failed to commit file changes, " + m_handler.getSvr() + ", aboring", e);
				infos.abortFileChanges(null);
				throw e;
			}

			LOG.debug("commit(): cleaning changes");
			infos.cleanupChanges();

			// commit right changes
			if (LOG.isDebugEnabled())
			{
				LOG.debug("commit(): commiting right changes");
			}
			IRightsAdmin ra = m_session.RightsAdmin;
			// batch() starts collecting rights changes so that saveRights and commit send them
			// together; rollback discards them if either throws.
			ra.batch();
			try
			{
				((IPersistRights) objs).saveRights(ra);
				ra.commit();
			}
			catch (BusinessObjects.Enterprise.Exception.SDKException e)
			{
				LOG.warn("commit(): failed to commit right changes, " + m_handler.getSvc(), e);
				ra.rollback();
				throw e;
			}

			// some extra operations that plugins might want to perform after
			// successful commit
			infos.afterCommit();

			LOG.debug("commit(): exit");
		}

		public IInfoObjects NewInfoObjectCollection()
		{
			// New collections are initialized with the session and this store so they can later
			// query and commit through it.
			IPersistInfoObjects newInfos = newInfoObjects();
			newInfos.initialize(m_session, this);
			return (IInfoObjects) newInfos;
		}

		public IProperties NewPropertyCollection()
		{
			return new SDKPropertyBag();
		}

		public IInfoObjects Query(string query)
		{
			// Fills a fresh collection from newInfoObjects, which subclasses may override.
			return queryHelper(query, newInfoObjects());
		}

		public virtual IInfoObjects queryHelper(string query, InfoObjects objs)
		{
			if (LOG.isInfoEnabled())
			{
				LOG.info("query(): aps=" + m_handler.APS + ",query=" + query);
			}

			try
			{
				InfoWireObjects3Holder infosH = new InfoWireObjects3Holder();
				InfoObjectWireIteratorEx3Holder infosIterH = new InfoObjectWireIteratorEx3Holder();

                // The first batch comes back in infosH; a non-null iterator in infosIterH means
                // more batches remain to be fetched.
                m_stub.queryEx3(ISecuritySession_Fields.CURRENT_VERSION, 0, query, infosH, infosIterH);

                InfoObjectWireIteratorEx3 iteratorEx = infosIterH.value_Renamed;
				try
				{
					objs.startUnpack(m_session, this, infosH.value_Renamed);
					if (iteratorEx != null)
					{
						LOG.info("query(): need more data");
						BooleanHolder done = new BooleanHolder();

						// Each call refills infosH with the next batch, which continueUnpack
						// appends; the loop repeats while the holder flag comes back true.
						do
						{
							iteratorEx.getNextBatchEx3(ISecuritySession_Fields.CURRENT_VERSION, infosH, done);
							objs.continueUnpack(infosH.value_Renamed);
						} while (done.value_Renamed);
					}

					objs.finishUnpack();

					LOG.debug("query(): exit");
					return objs;
				}
				finally
				{
					// The iterator is freed here whether unpacking succeeds or throws.
					if (iteratorEx != null)
					{
						iteratorEx.free();
					}
				}

			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				LOG.warn("query(): failed, query=" + query + "," + m_handler.getSvr(), e);
				throw BusinessObjects.Enterprise.Exception.SDKException.map(e);
			}
		}

		protected internal virtual InfoObjects newInfoObjects()
		{
			return new InfoObjects();
		}

		public void Schedule(IInfoObjects objects)
		{
			commitHelper(objects, IPersistInfoObjectsFields.CommitFlags.SCHEDULE);

			// if the object is the output objects of TS saveObject
			// we might need to do some cleanup
			if (objects is IPersistInfoObjects)
			{
				IPersistInfoObjects pio = (IPersistInfoObjects) objects;
				// Only the local change tracking is cleared; unlike Commit, no file or rights
				// changes are sent.
				pio.cleanupChanges();
			}
		}

		private void commitHelper(IInfoObjects objs, IPersistInfoObjectsFields.CommitFlags flag)
		{
			try
			{
				IPersistInfoObjects pio = (IPersistInfoObjects) objs;
				if (LOG.isDebugEnabled())
				{
					LOG.debug("commitHelper(): cms=" + m_handler.APS + ", size=" + objs.Count + ", dirty=" + pio.Dirty + ", flag=" + flag);
				}
				// startPack and continuePack yield successive batches bounded by s_maxCommitSize,
				// and a null or empty batch ends the loop. Each batch goes out as one BATCH
				// commit, and the objects the server returns are merged back before the next batch
				// is packed.
				info_wire_ob3[] infos = pio.startPack(s_maxCommitSize, true, (int) flag);
				while (infos != null && infos.Length > 0)
				{
					InfoWireObjects3Holder wire_obs = new InfoWireObjects3Holder();
					if (LOG.isDebugEnabled())
					{
						LOG.debug("commitHelper(): comitting ... , size=" + infos.Length);
					}

                    m_stub.commitEx3(ISecuritySession_Fields.CURRENT_VERSION, CommitType.BATCH, infos, wire_obs);

					if (LOG.isDebugEnabled())
					{
						LOG.debug("commitHelper(): out value size=" + wire_obs.value_Renamed.Length);
					}
					pio.merge(wire_obs.value_Renamed);
					infos = pio.continuePack(s_maxCommitSize, true, (int) flag);
				}
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				LOG.warn("commitHelper(): failed, " + m_handler.getSvr(), e);
				// Mapping to InfoStoreException rather than a plain SDKException gives callers
				// BatchErrorIDs and FailedObjectID.
				throw InfoStoreException.map(e);
			}
			if (LOG.isDebugEnabled())
			{
				LOG.debug("commitHelper(): exit");
			}
		}

		public virtual void SendTo(IInfoObjects objs)
		{
			commitHelper(objs, IPersistInfoObjectsFields.CommitFlags.SEND_TO);
		}

		private void init(string svr, ISecuritySession session)
		{
			string clusterName = session.ClusterName;

			// Connects through the shared helper factory, whose stub helper narrows and frees
			// InfoStoreEx3 references.
			m_handler = ServiceMgrFactory.ServiceMgr.getManagedService("NO_ID", "InfoStore",
				new ServerSpec(svr, "aps", session.APSName, clusterName), session.UserUri,
				session.LogonToken, s_helperFactory);
			LOG.assertNotNull(m_handler, "m_handler");

            m_stub = new _InfoStoreEx3Proxy(m_handler);

            m_pluginMgr = (IPluginMgr) OCCAMgrFactory.OCCAMgr.getOCCAFactory("PluginDistribution").MakeOcca(svr, session);
			LOG.assertNotNull(m_pluginMgr, "m_pluginMgr");

			m_session = session;

			// The flag is set only after both plugin lists are processed, so if UpdateRoles
			// throws, the next InfoStore for that cluster tries again.
			lock (s_lock)
			{
				if (s_initialized[clusterName] == null)
				{
					if (LOG.isInfoEnabled())
					{
						LOG.info("InfoStore(): start initialization");
					}

					IEnumerable desktopPlugins = m_pluginMgr.GetPlugins("desktop");
					System.Collections.IEnumerator i = desktopPlugins.GetEnumerator();
					while (i.MoveNext())
					{
						IPluginInfo pluginInfo = (IPluginInfo) i.Current;
						IInternalPluginSecurityInfo pInfo = (IInternalPluginSecurityInfo) pluginInfo.SecurityInfo;
						pInfo.UpdateRoles();
					}

					IEnumerable metaPlugins = m_pluginMgr.GetPlugins("meta");
					i = metaPlugins.GetEnumerator();
					while (i.MoveNext())
					{
						IPluginInfo pluginInfo = (IPluginInfo) i.Current;
						IInternalPluginSecurityInfo pInfo = (IInternalPluginSecurityInfo) pluginInfo.SecurityInfo;
						pInfo.UpdateRoles();
					}

					s_initialized[clusterName] = true;
					if (LOG.isInfoEnabled())
					{
						LOG.info("InfoStore(): initialization completed");
					}
				}
			}
		}

		public virtual BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex newID()
		{
			BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex[] ids = newIDs(1);
			// Takes the single ID of a one-element request.
			return ids[0];
		}

		public virtual BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex[] newIDs(int numIDs)
		{
			// A count of 0 returns the shared empty array without contacting the server; other
			// counts are passed to prepare_commitEx2 unchanged.
			if (numIDs == 0)
			{
				return EMPTY_ID;
			}
			try
			{
				InfoWireObjectIDExsHolder ids = new InfoWireObjectIDExsHolder();
				m_stub.prepare_commitEx2(numIDs, ids);
				return ids.value_Renamed;
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse e)
			{
				throw BusinessObjects.Enterprise.Exception.SDKException.map(e);
			}
		}
	}
}
