/*
 * Keeps the client's repository of APS server entries, held in the inherited Servers set, and
 * answers queries over it by cluster and name. buildServerInfo and buildClusterInfo follow one
 * path: a temporary bootstrap entry for the named APS is added from the bootstrap directory, the
 * main directory is asked for that APS's cluster through it, the temporary entry is removed, and
 * each returned server is stored with validity, timestamp and a pinger reference. getAPS,
 * clearAPSInfo and needsMerge all look entries up again through queryServer. If either directory
 * is null, a build call does nothing.
 */
using System;

using IPropertyBag = BusinessObjects.Enterprise.OcaFramework.IPropertyBag;
using PropertyBag = BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
using IProperty = BusinessObjects.Enterprise.Properties.IProperty;
using Set = BusinessObjects.Enterprise.Lib.Collections.Set;
using OSCAFactory = BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactory;
using OSCAFactoryHelper = BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryHelper;
using OSCAFactoryPackage = BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage;

using SystemException = BusinessObjects.ThirdParty.OMG.CORBA.SystemException;
using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
using ORB = BusinessObjects.ThirdParty.OMG.CORBA.ORB;
using BusinessObjects.Enterprise.Lib.Collections;

using BusinessObjects.Enterprise.Lib.Tracing;
using Trace = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using BusinessObjects.Enterprise.Lib.Properties;
using Query = BusinessObjects.Enterprise.Lib.Properties.QBSet.Query;
namespace BusinessObjects.Enterprise.OcaFramework
{
	internal class APSServerHandler : AbstractServerHandler, IServerHandler
	{
		
		private static readonly ILogger LOG = Trace.getLogger(typeof(APSServerHandler).FullName);
		/// <summary>
		/// Property id under which each APS entry stores the stringified reference of its pinger
		/// service.
		/// </summary>
		private static readonly int PINGER = IDHelper.define("PINGER");
		/// <summary>
		/// Cluster name that tags the temporary entry made by buildBootstrapAPSInfo, so
		/// clearBootstrapAPSInfo can find and remove exactly that entry.
		/// </summary>
		internal const string BOOTSTRAP_CLUSTER = "@____BOOTSTRAPCLUSTER";
		
		internal const string MAGIC_URI = "osca:iiop://;BYPASSSEC=true";
		
		
		internal const string MAGIC_URI2 = "osca:iiop://;S2SDSCVRY=true";
		
		private IDirectory m_bootstrapDirectory;
		
		internal virtual IDirectory BootstrapDirectory
		{
			set
			{
				this.m_bootstrapDirectory = value;
			}
			
		}
		public override void  clearServerInfo(ServerSpec spec)
		{
		}
		
		/// <summary>
		/// Name wins over APS when both are set; with neither, every stored server in the cluster
		/// is returned, or every server when the cluster is empty too. Example: cluster "c1", name
		/// "", APS "a1" queries cluster c1 and then runs the name fallbacks of queryAPSWithName for
		/// "a1".
		/// </summary>
		public override Set queryServer(ServerSpec spec, bool validOnly)
		{
			string name = spec.Name;
			string cluster = spec.Cluster;
			string aps = spec.APS;
			
			Set resultSet;
			Query apsQuery = new Query();
			
			if (String.CompareOrdinal("", cluster) != 0)
			{
				apsQuery.addTerm(OcaPropertyIDs.SI_CLUSTER_NAME, cluster);
			}
			
			if (!name.Equals(""))
			{
				resultSet = queryAPSWithName(apsQuery, name);
			}
			else if (!aps.Equals(""))
			{
				resultSet = queryAPSWithName(apsQuery, aps);
			}
			else
			{
				resultSet = Servers.query(apsQuery);
			}
			
			// result may contain more than spec, filter them
			// (second phase filtering)
			if (LOG.isDebugEnabled())
			{
				LOG.debug("queryServer(): results=" + resultSet.ToString());
			}
			// Internal callers pass false so they can also see and remove invalid entries.
			if (validOnly)
			{
				filterServers(resultSet, VALID);
			}
			return resultSet;
		}
		
		public override void  buildServerInfo(ServerSpec spec, string uri, IDirectory directory)
		{
			buildAPSClusterInfo(spec.APS, directory);
		}
		
		public override System.Collections.IEnumerator serversIterator(ServerSpec spec, string uri, IDirectory directory)
		{
			return new ServersIterator(spec, this);
		}
		
		public override void  fillServerSpec(IPropertyBag bag, ServerSpec spec)
		{
			spec.APS = bag.GetString(APS_NAME);
			spec.Cluster = bag.GetString(OcaPropertyIDs.SI_CLUSTER_NAME);
			// The comparison ignores case; an empty Kind becomes "aps", so the next check also
			// fills in Name.
			if ("".ToUpper().Equals(spec.Kind.ToUpper()))
			{
				spec.Kind = "aps";
			}
			if ("aps".ToUpper().Equals(spec.Kind.ToUpper()))
			{
				spec.Name = bag.GetString(SERVER_NAME);
			}
		}
		
		public override Set queryCluster(ServerSpec spec, bool validOnly)
		{
			// Works on a copy so the caller's Name and APS stay unchanged.
			ServerSpec specCopy = new ServerSpec(spec);
			Set resultSet;
			
			// Clearing Name and APS makes queryServer run the cluster-only query; without a
			// cluster the shared empty set is returned.
			if (!"".ToUpper().Equals(spec.Cluster.ToUpper()))
			{
				specCopy.Name = "";
				specCopy.APS = "";
				resultSet = queryServer(specCopy, validOnly);
			}
			else
			{
				resultSet = BusinessObjects.Enterprise.Lib.Collections.EmptyCollections.SET;
			}
			
			return resultSet;
		}
		
		public override void  buildClusterInfo(ServerSpec spec, string uri, IDirectory directory)
		{
			buildAPSClusterInfo(spec.APS, directory);
		}
		
		internal virtual void  buildBootstrapAPSInfo(string aps)
		{
			ServerSpec bootstrapSpec = new ServerSpec(System.String.Empty, "aps", aps);
			IPropertyBag[] bootstrapEntry = m_bootstrapDirectory.find(bootstrapSpec, System.String.Empty, null, IDirectory_Fields.EXACT_MODE);
			LOG.assertLog(bootstrapEntry.Length == 1, "buildBootstrapAPSInfo(): should find one");
			
			// Any earlier bootstrap entry for this APS is removed first, so repeated builds do not
			// pile up bootstrap entries.
			clearBootstrapAPSInfo(aps);
			
			bootstrapEntry[0].SetProperty(APS_NAME, aps);
			bootstrapEntry[0].SetProperty(SERVER_NAME, aps);
			// Marked alive and valid in BOOTSTRAP_CLUSTER so that a queryServer on that cluster
			// finds it as a valid server.
			bootstrapEntry[0].SetProperty(OcaPropertyIDs.SI_CLUSTER_NAME, BOOTSTRAP_CLUSTER);
			bootstrapEntry[0].SetProperty(OcaPropertyIDs.SI_SERVER_IS_ALIVE, 1);
			bootstrapEntry[0].SetProperty(SERVER_VALID, VALID);
			
			addServer(bootstrapEntry[0]);
		}
		
		/// <summary>
		/// Returns true as soon as one given server has no stored entry for its APS name in its
		/// cluster; an empty set gives false.
		/// </summary>
		internal virtual bool needsMerge(Set servers)
		{
			System.Collections.IEnumerator it;
			it = servers.GetEnumerator();
			PropertyBag bag;
			ServerSpec spec;
			while (it.MoveNext())
			{
				bag = (PropertyBag) it.Current;
				spec = new ServerSpec(bag.GetString(APS_NAME), "aps", bag.GetString(APS_NAME), bag.GetString(OcaPropertyIDs.SI_CLUSTER_NAME));
				if (queryServer(spec, false).Count == 0)
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Nothing changes unless at least one server is new. Each bag is stamped with the current
		/// time and added; the second pass stamps it again, removes the stored entries found for
		/// its APS name, and adds it back.
		/// </summary>
		internal virtual void  merge(Set servers)
		{
			if (needsMerge(servers))
			{
				// then do the merging
				DateTime now = DateTime.Now;
				// Subtracting the tick count at the Unix epoch and dividing by ticks per
				// millisecond gives milliseconds since the epoch.
				long timestamp = (now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
				System.Collections.IEnumerator it;
				foreach (IPropertyBag bag in servers)
				{
					bag.SetProperty(SERVER_TIMESTAMP, timestamp);
					addServer(bag);
				}
				
				it = servers.GetEnumerator();
				long expiration = (System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
				while (it.MoveNext())
				{
					IPropertyBag entry;
					entry = (IPropertyBag) it.Current;
					entry.SetProperty(SERVER_TIMESTAMP, expiration);
					clearAPSInfo(entry.GetString(APS_NAME));
					addServer(entry);
				}
			}
		}
		
		/// <summary>
		/// Returns null when no entry exists for the APS; otherwise the PINGER value that
		/// buildAPSInfo stored on it.
		/// </summary>
		internal virtual string getPingerIOR(string aps)
		{
			string pingerIOR;
			PropertyBag bag = getAPS(aps);
			
			if (bag != null)
			{
				pingerIOR = bag.GetString(PINGER);
			}
			else
			{
				pingerIOR = null;
			}
			
			return pingerIOR;
		}
		
		
		
		/// <summary>
		/// Queries server repository for an APS with a certain name.  (The name of the 
		/// APS is peculiar because, in some cases, it is stored under SI_SERVER_NAME 
		/// and it other cases it is stored under SI_NAME.)  Return empty set if there
		/// is no match.
		/// </summary>
		/// <param name="apsQuery">the query that is updated
		/// </param>
		/// <param name="name">the name of the APS
		/// </param>
		/// <returns> a set of PropertyBag.
		/// </returns>
		private Set queryAPSWithName(Query apsQuery, string name)
		{
			// The cluster term, if any, stays in the query through every attempt, and only the
			// name term is swapped. Example: name "a1" is tried under SERVER_NAME, then SI_NAME,
			// then APS_NAME, and the last result is returned even if it is empty.
			apsQuery.addTerm(SERVER_NAME, name);
			Set resultSet = Servers.query(apsQuery);
			
			if (resultSet.Count == 0)
			{
				// hack: try name
				apsQuery.removeTerm(SERVER_NAME);
				apsQuery.addTerm(OcaPropertyIDs.SI_NAME, name);
				
				resultSet = Servers.query(apsQuery);
				if (resultSet.Count == 0)
				{
					
					// hack: try APSName
					apsQuery.removeTerm(OcaPropertyIDs.SI_NAME);
					apsQuery.addTerm(APS_NAME, name);
					
					resultSet = Servers.query(apsQuery);
				}
			}
			
			return resultSet;
		}
		
		
		private void  buildAPSClusterInfo(string aps, IDirectory directory)
		{
			if (directory == null || m_bootstrapDirectory == null)
			{
				return ;
			}
			
			// first get the aps handler for the aps
			buildBootstrapAPSInfo(aps);
			IPropertyBag[] cluster;
			// The finally removes the temporary bootstrap entry even when the lookup throws, so no
			// bootstrap entry is left behind.
			try
			{
				ServerSpec apsSpec = new ServerSpec(System.String.Empty, "aps", aps, BOOTSTRAP_CLUSTER);
				// then use it to get the cluster
				cluster = directory.find(apsSpec, MAGIC_URI, m_queryIDsString, IDirectory_Fields.EXACT_MODE);
			}
			finally
			{
				clearBootstrapAPSInfo(aps);
			}
			buildAPSInfo(cluster);
		}
		
		/// <summary>
		/// serverAPSNames records names already stored as valid, so a later dead entry with the
		/// same name is skipped and cannot replace it. Example: [A alive, A dead] keeps A valid; [A
		/// dead, A alive] first stores A as invalid and then replaces it with the valid entry.
		/// </summary>
		private void  buildAPSInfo(IPropertyBag[] cluster)
		{
			Set serverAPSNames = new Set();
			long expiration = (System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
			ORB orb = ServiceMgrFactory.ServiceMgr.ORB;
			for (int i = 0; i < cluster.Length; i++)
			{
				IPropertyBag entry = cluster[i];
				
				string serverName = entry.GetString(OcaPropertyIDs.SI_SERVER_NAME);
				
				entry.SetProperty(SERVER_TIMESTAMP, expiration);
				if (entry.GetInt(OcaPropertyIDs.SI_SERVER_IS_ALIVE) == 1)
				{
					entry.SetProperty(SERVER_VALID, VALID);
				}
				else
				{
					if (serverAPSNames.Contains(serverName))
					{
						continue;
					}
					entry.SetProperty(SERVER_VALID, INVALID);
				}
				
				// Both name properties get SI_SERVER_NAME so that later lookups by either name
				// match.
				entry.SetProperty(APS_NAME, serverName);
				entry.SetProperty(SERVER_NAME, serverName);
				
				// get the pinger for each APS
				if (isValidServer(entry))
				{
					try
					{
						string ior = entry.GetString(OcaPropertyIDs.SI_SERVER_IOR);
						if (LOG.isDebugEnabled())
						{
							LOG.debug("buildAPSInfo(): ior=" + ior);
						}
						// The server's IOR becomes a factory reference, a Pinger service is
						// requested from it, and that service's stringified reference is kept on
						// the entry.
						OSCAFactory fac = OSCAFactoryHelper.narrow(orb.string_to_object(ior));
						Object pingerobj = fac.newService("Pinger", MAGIC_URI);
						string pingerior = orb.object_to_string(pingerobj);
						
						// add pinger to the existing APS entry
						entry.SetProperty(PINGER, pingerior);
					}
					catch (OSCAFactoryPackage.connection_failure cf)
					{
						// A connection failure is only logged; the entry stays valid without a
						// PINGER value.
						LOG.warn("buildAPSInfo(): aps=" + entry.GetString(APS_NAME) + ",ior=" + entry.GetString(OcaPropertyIDs.SI_SERVER_IOR), cf);
					}
					catch (SystemException se)
					{
						// A CORBA system error marks the entry INVALID_FAILED instead.
						LOG.warn("buildAPSInfo(): aps=" + entry.GetString(APS_NAME) + ",ior=" + entry.GetString(OcaPropertyIDs.SI_SERVER_IOR), se);
						entry.SetProperty(SERVER_VALID, INVALID_FAILED);
					}
					// The name is recorded in both failure cases too, because the entry was valid
					// when this block began.
					serverAPSNames.Add(entry.GetString(APS_NAME));
				}

				// Stored entries with the same name are removed first, so the new entry replaces
				// them.
				clearAPSInfo(entry.GetString(APS_NAME));
				addServer(entry);
			}
		}
		
		/// <summary>
		/// Removes every stored entry that queryServer matches for this name, whatever its
		/// validity.
		/// </summary>
		private void  clearAPSInfo(string aps)
		{
			Servers.removeAll(queryServer(new ServerSpec(aps, "aps", aps), false));
		}
		
		private void  clearBootstrapAPSInfo(string aps)
		{
			Servers.removeAll(queryServer(new ServerSpec(aps, "aps", aps, BOOTSTRAP_CLUSTER), false));
		}
		
		/// <summary>
		/// Returns the first match in enumeration order whatever its validity, or null when nothing
		/// matches.
		/// </summary>
		private PropertyBag getAPS(string aps)
		{
			Set resultSet = queryServer(new ServerSpec(aps, "aps", aps), false);
			PropertyBag apsBag;
			if (resultSet.Count == 0)
			{
				apsBag = null;
			}
			else
			{
				System.Collections.IEnumerator it = resultSet.GetEnumerator();
				bool result = it.MoveNext();
				LOG.assertEquals(result, true);
				apsBag = (PropertyBag) it.Current;
			}
			return apsBag;
		}
		
		/// <summary>
		/// True only when the bag exists and its SERVER_VALID property equals VALID; a missing bag
		/// or a missing property counts as invalid.
		/// </summary>
		private bool isValidServer(IPropertyBag serverInfo)
		{
			bool isValid;
			if (serverInfo != null)
			{
				IProperty validity = serverInfo.GetProperty(SERVER_VALID);
				if (validity != null)
				{
					isValid = validity.Value.Equals(VALID);
				}
				else
				{
					isValid = false;
				}
			}
			else
			{
				isValid = false;
			}
			return isValid;
		}
	}
}
