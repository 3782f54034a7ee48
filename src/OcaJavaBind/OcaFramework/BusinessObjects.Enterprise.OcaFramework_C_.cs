/*
 * Keeps a cache of server descriptions, each a property bag, in a multi-indexed set. It fills the
 * cache from directory lookups, ages entries out, and answers lookups by name, kind, APS, cluster
 * and group. buildServerInfo stamps each directory bag with a timestamp, the cluster, the APS and
 * the name. It then decides the bag's validity, pinging over CORBA when the server failed before,
 * replaces any matching cached entries with it, and manageCache later marks stale entries invalid.
 * APSComparator and APSHashcodeProvider let the APS index match "host.domain:port" against "host".
 * ActiveScanner pulses the service manager on a fixed delay, and AnyObject converts lazily between
 * plain values and CORBA Any values.
 */
using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using GroupBase = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using BusinessObjects.Enterprise.sdk.ocaframework;
namespace BusinessObjects.Enterprise.OcaFramework
{
	
	using BusinessObjects.ThirdParty.OMG.CORBA;
	
	/// <summary>
	/// Base for server handlers; it owns m_servers, the single shared cache that every build,
	/// query, filter and clear method here reads or changes.
	/// </summary>
	internal abstract class AbstractServerHandler : IServerHandler
	{
		internal virtual QBSet Servers
		{
			get
			{
				return m_servers;
			}
			
			set
			{
				m_servers = value;
			}
		}
		/// <summary>
		/// Compared against the integer SI_SERVER_IS_ALIVE property, which holds 1 for a live
		/// server.
		/// </summary>
		protected internal const int TRUE = 1;
		
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(AbstractServerHandler).FullName);
		
		/// <summary>
		/// Defined locally because buildServerInfo writes this property itself instead of reading
		/// it from the directory.
		/// </summary>
		protected internal static readonly int APS_NAME = IDHelper.define("APS_NAME");
		
		protected internal static readonly int SERVER_NAME = ServerController.SERVER_NAME;
		
		protected internal static readonly int SERVER_VALID = ServerController.SERVER_VALID;
		
		protected internal static readonly int SERVER_TIMESTAMP = IDHelper.define("SERVER_TIMESTAMP");
		
		protected internal static readonly int SI_TIMESTAMP = OcaPropertyIDs.SI_TIMESTAMP;
		
		/// <summary>
		/// Validity states stored under SERVER_VALID; filterServers matches them with Equals, so
		/// the stored values must be boxed ints of the same value.
		/// </summary>
		protected internal static readonly int VALID = 0;
		
		protected internal static readonly int INVALID = 1;
		/// <summary>
		/// Set only by checkServerAliveness, for a server that already had a failed entry and did
		/// not answer a CORBA ping.
		/// </summary>
		protected internal static readonly int INVALID_FAILED = 2;
		
		private static readonly string DEFAULT_QUERY_IDS;
		static AbstractServerHandler()
		{
			// Property names requested from the directory unless a subclass appends more through
			// addQueryProperty.
			DEFAULT_QUERY_IDS = IDHelper.toQueryString(new int[]{ OcaPropertyIDs.SI_SERVER_NAME, OcaPropertyIDs.SI_SERVER_KIND, OcaPropertyIDs.SI_SERVER_IS_ALIVE, OcaPropertyIDs.SI_SERVER_IOR, OcaPropertyIDs.SI_TIMESTAMP, OcaPropertyIDs.SI_DISABLED });
		}
		
		private QBSet m_servers;

		protected internal String m_queryIDsString = DEFAULT_QUERY_IDS;
		
		private System.Collections.IComparer m_defaultComparator = new System.Collections.CaseInsensitiveComparer();
		private System.Collections.IHashCodeProvider m_defaultHashCodeProvider = new System.Collections.CaseInsensitiveHashCodeProvider();
		/// <summary>
		/// Indexes cluster, APS, server name, SI_NAME, kind and group; all use case-insensitive
		/// hashing and comparison except APS, which uses APSHashcodeProvider and APSComparator, and
		/// GROUP_ID, which gets null for both.
		/// </summary>
		protected internal AbstractServerHandler()
		{
			// compare ignoring case
			// hash ignoring case
			m_servers = new QBSet(new int[]{OcaPropertyIDs.SI_CLUSTER_NAME, APS_NAME, SERVER_NAME, OcaPropertyIDs.SI_NAME, OcaPropertyIDs.SI_SERVER_KIND, OcaPropertyIDs.GROUP_ID}, new System.Collections.IHashCodeProvider[]{m_defaultHashCodeProvider, new BusinessObjects.Enterprise.sdk.ocaframework.APSHashcodeProvider(), m_defaultHashCodeProvider, m_defaultHashCodeProvider, m_defaultHashCodeProvider, null}, new System.Collections.IComparer[]{m_defaultComparator, new APSComparator(), m_defaultComparator, m_defaultComparator, m_defaultComparator, null});
		}
		
		/// <summary>
		/// The three arrays are parallel, one slot per indexed property; the assertion checks only
		/// indexes against comparators, not hcProviders.
		/// </summary>
		protected internal AbstractServerHandler(int[] indexes, System.Collections.IHashCodeProvider[] hcProviders, System.Collections.IComparer[] comparators)
		{
			LOG.assertLog(indexes.Length == comparators.Length, "length should be equal");
			
			m_servers = new QBSet(indexes, hcProviders, comparators);
		}
		
		protected internal virtual void  addIndexProperty(int id, System.Collections.IComparer comparator)
		{
			// A null comparator falls back to the case-insensitive default.
			if (comparator == null)
			{
				comparator = m_defaultComparator;
			}
			
			m_servers.addIndex(id, comparator);
		}
		
		protected internal virtual void  addQueryProperty(int id)
		{
			
			// Takes effect only for later buildServerInfo calls; adding the same id twice lists it
			// twice in the query string.
			m_queryIDsString = m_queryIDsString + "," + IDHelper.idToName(id);
		}

		public virtual void  manageCache()
		{
			// Ticks are 100-ns units, the same units buildServerInfo stores, so half of
			// CACHEMGR_INTERVAL is read as ticks: with an interval of 600,000,000, an entry
			// stamped at T turns invalid once now passes T+300,000,000.
			long curTime = System.DateTime.Now.Ticks;
			
			GroupBase bag;
			Property serverValid;
            IEnumerator iter = m_servers.Bags.GetEnumerator();
            
			for (; iter.MoveNext(); )
			{
				bag = (GroupBase) iter.Current;
				serverValid = bag.getItem(SERVER_VALID);
				
				// skip the server info that are tagged as invalid
				if (serverValid == null || !VALID.Equals(serverValid.Value))
					continue;
				
				// The entry stays in the set, only marked INVALID, until buildServerInfo replaces
				// it for the same spec.
				if (bag.GetLong(SERVER_TIMESTAMP) + ManagedSessions.CACHEMGR_INTERVAL / 2 < curTime)
				{
					//mark this entry as invalid
					bag.SetProperty(SERVER_VALID, INVALID);
				}
			}
		}
		
		public virtual void  buildServerInfo(ServerSpec spec, System.String uri, IDirectory directory)
		{
			// Each returned bag carries the properties named in m_queryIDsString.
			IPropertyBag[] bags = directory.find(spec, uri, m_queryIDsString, IDirectory_Fields.EXACT_MODE);
			
			// timestamp to be set for this building of server info
			long timestamp = System.DateTime.Now.Ticks;
            
			for (int i = 0; i < bags.Length; i++)
			{
				IPropertyBag bag = bags[i];
				
				// set timestamp
				bag.SetProperty(SERVER_TIMESTAMP, timestamp);
				// Copies the spec's cluster and APS into each bag so the cluster and APS indexes
				// can find it; SERVER_NAME is copied from SI_NAME.
				bag.SetProperty(OcaPropertyIDs.SI_CLUSTER_NAME, spec.Cluster);
				bag.SetProperty(APS_NAME, spec.APS);
				bag.SetProperty(SERVER_NAME, bag.GetString(OcaPropertyIDs.SI_NAME));
				
				// A server reported dead or flagged disabled is marked INVALID without any check.
				if (bag.GetInt(OcaPropertyIDs.SI_SERVER_IS_ALIVE) == TRUE && !bag.GetBoolean(OcaPropertyIDs.SI_DISABLED))
				{
					// now check if the server is really alive.
					bag.SetProperty(SERVER_VALID, checkServerAliveness(bag));
				}
				else
				{
					bag.SetProperty(SERVER_VALID, INVALID);
				}
				
				// clear up server info in the server set to comply with the following query.
				clearServerInfo(new ServerSpec(bag.GetString(SERVER_NAME), bag.GetString(OcaPropertyIDs.SI_SERVER_KIND), spec.APS, spec.Cluster));
				
					// The add sits inside the assertion call, but C# evaluates the argument
					// anyway, so the bag is added whether or not assertions are checked.
					LOG.assertLog(m_servers.add((GroupBase) bag), "buildServerInfo(): adding to cache should succeed");
			}
		}
		
		public virtual void  buildClusterInfo(ServerSpec spec, System.String uri, IDirectory directory)
		{
			// The empty name from getClusterSpec makes queryServer select by kind and group
			// instead of by name.
			buildServerInfo(getClusterSpec(spec), uri, directory);
		}
		
		private ServerSpec getClusterSpec(ServerSpec spec)
		{
			ServerSpec svrSpec = new ServerSpec(spec);
			svrSpec.Name = "";
			return svrSpec;
		}
		
		/// <seealso cref="IServerHandler#queryServer">
		/// </seealso>
		public virtual Set queryServer(ServerSpec spec, bool validOnly)
		{
			// Equals is called on name and kind, so both must be non-null; an empty string means
			// "not given".
			System.String name = spec.Name;
			System.String kind = spec.Kind;
			System.String cluster = spec.Cluster;
			System.String aps = spec.APS;
			
			QBSet.Query svrQuery = new QBSet.Query();
			
			// With a name, the lookup is by name and optional kind, and group mode is ignored.
			if (!name.Equals(""))
			{
				svrQuery.addTerm(SERVER_NAME, name);
				
				// add more criteria to the query
				if (!kind.Equals(""))
				{
					svrQuery.addTerm(OcaPropertyIDs.SI_SERVER_KIND, kind);
				}
			}
            else
            {
				if (kind.Equals(""))
				{
					// With neither name nor kind, only an assertion is logged; the lookup still
					// runs with whatever APS and cluster terms follow.
					LOG.assertLog(false, "queryServer(): either name or kind must be specified");
				}
				else 
				{
					svrQuery.addTerm(OcaPropertyIDs.SI_SERVER_KIND, kind);
				}
                // The group term is added only in the nameless branch, and only when the spec sets
                // a group mode.
                if (spec.GroupMode != ServerSpec.GROUP_UNSPECIFIED)	svrQuery.addTerm(OcaPropertyIDs.GROUP_ID, spec.Group);
			}
			
			// This is a string value comparison; an empty APS or cluster adds no term, so matches
			// may come from any APS or cluster.
			if ("" != aps)
			{
				svrQuery.addTerm(APS_NAME, aps);
			}
			if ("" != cluster)
			{
				svrQuery.addTerm(OcaPropertyIDs.SI_CLUSTER_NAME, cluster);
			}
			// Hook for subclasses to add terms; the base adds none.
			processCriteria(spec, svrQuery);
			
			Set result = m_servers.query(svrQuery);
			
			if (validOnly)
			{
				// Drops every returned entry whose SERVER_VALID is not VALID.
				filterServers(result, VALID);
			}
			
			return result;
		}
		
		protected internal virtual void  processCriteria(ServerSpec spec, QBSet.Query svrQuery)
		{
			System.String criteria = spec.Criteria;
			if (criteria != null && criteria.Length != 0)
			{
			}
		}

		
		/// <seealso cref="IServerHandler#buildServerInfo">
		/// </seealso>
		public virtual System.Collections.IEnumerator serversIterator(ServerSpec spec, System.String uri, IDirectory directory)
		{
			System.Collections.IEnumerator result;
			
			// For GROUP_PREFERRED, yields one copy of the spec with group mode unspecified, so a
			// lookup built from it has no GROUP_ID term; for any other mode the enumeration is
			// empty.
			if (spec.GroupMode == ServerSpec.GROUP_PREFERRED)
			{
				ServerSpec clusterSpec = new ServerSpec(spec);
				clusterSpec.GroupMode = ServerSpec.GROUP_UNSPECIFIED;
				result = SupportClassCELIB.CollectionSupport.ToCollectionSupport(new ServerSpec[]{clusterSpec}).GetEnumerator();
			}
			else
			{
				result = EmptyCollections.SET.GetEnumerator();
			}
			return result;
		}
		
		public virtual Set queryCluster(ServerSpec spec, bool validOnly)
		{
			// A copy is made so the caller's spec keeps its name.
			ServerSpec clusterSpec = new ServerSpec(spec);
			clusterSpec.Name = "";
			return queryServer(clusterSpec, validOnly);
		}
		
		/// <seealso cref="IServerHandler#seleteServer">
		/// </seealso>
		public virtual IPropertyBag selectServer(System.Collections.IEnumerable servers)
		{
			// Picks an index in [0, Count): with 3 servers and NextDouble 0.7, 2.1 truncates to 2,
			// giving the third element. A non-ICollection always yields the first element, and an
			// empty sequence yields null.
			int selected = (int) (SupportClassCELIB.Random.NextDouble() * ((servers is ICollection)?((ICollection) servers).Count:0));
			System.Collections.IEnumerator iter = servers.GetEnumerator();
			IPropertyBag result = null;
			// Walks forward to the chosen index, keeping the last element seen.
			for (int i = 0; i <= selected && iter.MoveNext(); i++)
			{
				result = (IPropertyBag) iter.Current;
			}
			return result;
		}
		
		protected internal virtual int checkServerAliveness(IPropertyBag bag)
		{
			int result;
			System.String server = bag.GetString(SERVER_NAME);
			System.String APS = bag.GetString(APS_NAME);
			System.String cluster = bag.GetString(OcaPropertyIDs.SI_CLUSTER_NAME);
			System.String kind = bag.GetString(OcaPropertyIDs.SI_SERVER_KIND);
			
			// Fetches all cached entries for this server regardless of state, then keeps only
			// earlier INVALID_FAILED ones; with none, the server is trusted as VALID without being
			// contacted.
			Set ss = queryServer(new ServerSpec(server, kind, APS, cluster), false);
			filterServers(ss, INVALID_FAILED);
			
            if (ss.Count != 0)
			{
				result = INVALID_FAILED;
				
				// With a failed entry on record, the result starts as INVALID_FAILED and becomes
				// VALID only if the ping below confirms the object exists; a null IOR keeps it
				// failed.
				System.String ior = bag.GetString(OcaPropertyIDs.SI_SERVER_IOR);
				
				if (ior != null)
				{
					try
					{
						ServiceMgr svcMgr = (ServiceMgr) ServiceMgrFactory.ServiceMgr;
						BusinessObjects.ThirdParty.OMG.CORBA.Object svrObj = svcMgr.ORB.string_to_object(ior);
						// The timeout policy limits how long the _non_existent call can block on
						// an unresponsive server.
						svrObj = svcMgr.setTimeoutPolicy(svrObj);
						
						if (!svrObj._non_existent())
						{
							result = VALID;
						}
					}
					catch(System.SystemException e)
					{
						// Any SystemException during the ping is logged, and the result stays
						// INVALID_FAILED.
						LOG.warn("buildServerInfo() 307: server probably has crashed, aps=" + APS + ",name=" + server, e);
					}
				}
			}
			else
			{
				result = VALID;
			}
			
			return result;
		}
		
		protected internal virtual void  filterServers(Set servers, System.Object filteredValue)
		{
			// Removals are gathered first and applied after the loop, so the set is not changed
			// while it is being enumerated.
			System.Collections.ArrayList toRemove = new System.Collections.ArrayList();
			
			GroupBase oneServer;
			Property validInfo;
            System.Collections.IEnumerator iter = servers.GetEnumerator();
            while (iter.MoveNext())
			{
				oneServer = (GroupBase) iter.Current;
				validInfo = oneServer.getItem(SERVER_VALID);
				
				if (validInfo != null)
				{
					if (!filteredValue.Equals(validInfo.Value))
					{
						toRemove.Add(oneServer);
					}
				}
				else
				{
					// An entry with no validity property is always removed.
					toRemove.Add(oneServer);
				}
			}
			// remove the entries that don't have the filtered value in the Set.
			servers.RemoveAll(toRemove);
		}

		public virtual void  clearServerInfo(ServerSpec spec)
		{
			// Queries with validOnly false so entries in every validity state are removed.
			m_servers.removeAll(queryServer(spec, false));
		}
		
		/// <seealso cref="IServerHandler#fillServerSpec">
		/// </seealso>
		public virtual void  fillServerSpec(IPropertyBag bag, ServerSpec spec)
		{
			// Overwrites name, cluster and APS from the bag, but fills kind only when the spec
			// left it empty.
			spec.Name = bag.GetString(SERVER_NAME);
			if ("".Equals(spec.Kind))
			{
				spec.Kind = bag.GetString(OcaPropertyIDs.SI_SERVER_KIND);
			}
			spec.Cluster = bag.GetString(OcaPropertyIDs.SI_CLUSTER_NAME);
			spec.APS = bag.GetString(APS_NAME);
		}
		
		protected internal virtual Set query(System.Collections.IDictionary map)
		{
			QBSet.Query svrQuery = new QBSet.Query();
			
			// Each entry is read as an enumerator that needs one MoveNext before its Key and Value
			// can be read.
			SupportClassCELIB.SetSupport entries = SupportClassCELIB.EntrySet(map);
            System.Collections.IEnumerator iter = entries.GetEnumerator();
            IDictionaryEnumerator entry;
            
			while (iter.MoveNext())
			{
				entry = (IDictionaryEnumerator)iter.Current;
				entry.MoveNext();
                
				// Only integer property IDs with non-null values become query terms; an empty map
				// gives a query with no terms.
				if (!(entry.Key is int) || entry.Value == null)
				{
					continue;
				}
				svrQuery.addTerm((int) entry.Key, entry.Value);
			}
			return m_servers.query(svrQuery);
		}

		protected internal virtual void  addServer(IPropertyBag serverInfo)
		{
			// Unlike buildServerInfo, this neither clears matching entries first nor checks the
			// add result.
			m_servers.add((GroupBase) serverInfo);
		}

		public override System.String ToString()
		{
			return "AbstractServerHandler: servers=" + m_servers;
		}
	}
	
	/// <summary>
	/// Calls pulse on the service manager every m_delay milliseconds until the thread is
	/// interrupted.
	/// </summary>
	internal class ActiveScanner
	{
		
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(ActiveScanner).FullName);
		
		private ServiceMgr m_svcMgr;
		private readonly int m_delay;
		
		
		internal ActiveScanner(ServiceMgr svcMgr, int delay)
		{
			m_svcMgr = svcMgr;
			m_delay = delay;
			
		}
		
		public virtual void  Run()
		{
			try
			{
				while (true)
				{
					System.Threading.Thread.Sleep(m_delay);
					try
					{
						m_svcMgr.pulse();
					}
					catch (System.Exception e)
					{
						LOG.error("(run:44): ", e);
					}
				}
			}
			catch (System.Threading.ThreadInterruptedException ie)
			{
				LOG.error("(run:48): ", ie);
			}
		}
	}
	
	/// <summary> AnyObject is a wrapper of any type.
	/// A lightweight Any to reduce overhead in a local call.
	/// It can be used by client to reduce overhead in PSState.
	/// Currently A lot all are using in a process and not part of ORB. It will composite
	/// to an actual Any when needed.
	/// </summary>
	
	public class AnyObject
	{
		
		/// <summary>
		/// Exactly one of m_ob and m_any is set at construction; the other is built on first
		/// request and cached.
		/// </summary>
		internal AnyObject(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			if (any == null)
			{
				throw new System.ArgumentNullException("any");
			}
			m_any = any;
		}
		
		public AnyObject(System.Object obj)
		{
			if (obj == null)
			{
				throw new System.ArgumentNullException("obj");
			}
			m_ob = obj;
		}
		
		public virtual System.Object toObject()
		{
			if (m_ob == null)
			{
				LOG.assertNotNull(m_any, "m_any");
				
				// Only the kinds listed below are converted; any other kind leaves m_ob null, so
				// the assertion fires and null is returned.
				switch (m_any.type().kind().value_Renamed())
				{
					case TCKind._tk_long: 
						m_ob = m_any.extract_long();
						break;
					
					case TCKind._tk_short: 
						m_ob = m_any.extract_short();
						break;
					
					case TCKind._tk_longlong: 
						m_ob = m_any.extract_longlong();
						break;
					
					case TCKind._tk_boolean: 
						m_ob = m_any.extract_boolean() ? true : false;
						break;
					
					case TCKind._tk_double: 
						m_ob = m_any.extract_double();
						break;
					
					case TCKind._tk_string: 
						m_ob = m_any.extract_string();
						break;
					
					case TCKind._tk_wstring: 
						m_ob = m_any.extract_wstring();
						break;
					}
				LOG.assertNotNull(m_ob, "m_ob");
			}
			return m_ob;
		}
		
		internal virtual BusinessObjects.ThirdParty.OMG.CORBA.Any toAny()
		{
			if (m_any == null)
			{
				LOG.assertNotNull(m_ob, "m_ob");
				
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
				m_any = orb.create_any();
				
				// Strings are inserted as wstring, so a string sent as an Any comes back through
				// the _tk_wstring case; Int32 maps to CORBA long and Int64 to longlong.
				if (m_ob is System.String)
				{
					m_any.insert_wstring((System.String) m_ob);
				}
				else if (m_ob is System.Int32)
				{
					m_any.insert_long((System.Int32) m_ob);
				}
				else if (m_ob is System.Int16)
				{
					m_any.insert_short((System.Int16) m_ob);
				}
				else if (m_ob is System.Int64)
				{
					m_any.insert_longlong((System.Int64) m_ob);
				}
				else if (m_ob is System.Boolean)
				{
					m_any.insert_boolean((System.Boolean) m_ob);
				}
				else if (m_ob is System.Double)
				{
					m_any.insert_double((System.Double) m_ob);
				}
				else
				{
					// An unsupported type leaves m_any null, so the assertion fires, null is
					// returned, and the next call tries the conversion again.
					m_any = null;
				}
				LOG.assertNotNull(m_any, "m_any");
			}
			return m_any;
		}
		
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(AnyObject).FullName);
		
		private System.Object m_ob = null;
		private BusinessObjects.ThirdParty.OMG.CORBA.Any m_any = null;
	}
	
	internal class APSComparator : System.Collections.IComparer
	{
		
		/// <seealso cref="Comparator#compare">
		/// This supports comparison of comparing between short-name and long-name for server names.
		/// Cluster names should NOT use this comparator.
		/// </seealso> 
		public virtual int Compare(System.Object o1, System.Object o2)
		{
			int result;
			// Two strings are compared as APS names; any other pair uses o1's IComparable, which
			// throws if o1 is null.
			if (o1 is System.String && o2 is System.String)
			{
				System.String s1 = (System.String) o1;
				System.String s2 = (System.String) o2;
				
				APSInfo info1 = new APSInfo(s1);
				APSInfo info2 = new APSInfo(s2);
				result = info1.CompareTo(info2);
			}
			else
			{
				result = ((System.IComparable) o1).CompareTo(o2);
			}
			
			return result;
		}
		
		/// <summary> A simple class that represents an APS+port with little more functionalities.
		/// A few utility methods.
		/// </summary>
		internal class APSInfo : System.IComparable
		{
			internal virtual System.String Aps
			{
				get
				{
					return m_aps;
				}
				
			}
			internal virtual int Port
			{
				get
				{
					return m_port;
				}
				
			}
			/// <summary>
			/// Lowercases the name and splits it at the first colon: "Host.Corp:6401" gives aps
			/// "host.corp", port 6401 and short name "host". With no colon the port is
			/// DEFAULT_PORT, and a non-numeric port becomes INVALID_PORT.
			/// </summary>
			internal APSInfo(System.String name)
			{
				name = name.ToLower();
				int colon = name.IndexOf(':');
				if (colon == - 1)
				{
					m_aps = name;
					m_port = DEFAULT_PORT;
				}
				else
				{
					m_aps = name.Substring(0, (colon) - (0));
					System.String portStr = name.Substring(colon + 1);
					try
					{
						m_port = System.Int32.Parse(portStr);
					}
					catch (System.FormatException)
					{
						m_port = INVALID_PORT;
					}
				}
				
				int dot = m_aps.IndexOf('.');
				if (dot != - 1)
				{
					m_shortName = m_aps.Substring(0, (dot) - (0));
				}
				else
				{
					m_shortName = m_aps;
				}
				// The hash uses only the short name, so names that compare equal here also share a
				// hash code.
				m_hashCode = m_shortName.GetHashCode();
			}
			
			public virtual int CompareTo(System.Object obj)
			{
				int result;
				if (obj is APSInfo)
				{
					APSInfo info = (APSInfo) obj;
					// Ports are checked first. On equal ports, names matching in full ignoring
					// case give 0; otherwise the short names decide, so "host.corp" and
					// "host:6400" compare equal.
					if (info.Port == m_port)
					{
						System.String s = info.Aps;
						if (m_aps.ToUpper().Equals(s.ToUpper()))
						{
							result = 0;
						}
						else
						{
							result = System.String.Compare(m_shortName, info.m_shortName, true);
						}
					}
					else
					{
						result = m_port < info.m_port?- 1:1;
					}
				}
				else
				{
					// A non-APSInfo argument throws; Equals catches this and returns false.
					throw new System.InvalidCastException(obj.GetType().FullName);
				}
				return result;
			}
			
			public override System.String ToString()
			{
				return m_aps + ":" + m_port;
			}


			public override bool Equals(System.Object obj)
			{
				try
				{
					if (obj == null)
						return false;

					// object identity
					if ((System.Object) this == obj)
						return true;

					return CompareTo(obj) == 0;
				}
				catch (System.Exception)
				{
					// null and classCast exception
					return false;
				}
			}
			
			/// <summary>Returns true if <code>l</code> == <code>r</code>
			/// </summary>
			public static bool operator == (APSInfo l, APSInfo r)
			{
				// l must be non-null, since Equals is called on it.
				return l.Equals(r);
			}
			/// <summary>Returns true if <code>l</code> != <code>r</code>
			/// </summary>
			public static bool operator != (APSInfo l, APSInfo r)
			{
				return !l.Equals(r);
			}

			public override int GetHashCode()
			{
				return m_hashCode;
			}
			
			private const int DEFAULT_PORT = 6400;
			private const int INVALID_PORT = - 1;
			
			private readonly System.String m_aps;
			private readonly System.String m_shortName;
			private readonly int m_port;
			
			private readonly int m_hashCode;
		}
	}
}
namespace BusinessObjects.Enterprise.sdk.ocaframework
{
	
	// support for "APS:Port"
	internal class APSHashcodeProvider : System.Collections.IHashCodeProvider
	{
		public APSHashcodeProvider()
		{
		}
		
		/// <summary>
		/// Strings hash by APS short name, so "host.a:1" and "host:2" share a hash and
		/// APSComparator tells them apart by port; every other object hashes to 0.
		/// </summary>
		virtual public int GetHashCode(System.Object obj)
		{
			int result;
			if (obj is System.String)
			{
				System.String s1 = (System.String) obj;
				
				BusinessObjects.Enterprise.OcaFramework.APSComparator.APSInfo info1 = new BusinessObjects.Enterprise.OcaFramework.APSComparator.APSInfo(s1);
				result = info1.GetHashCode();
			}
			else
			{
				result = 0;
			}
			
			return result;
		}
	}
}
