/*
 * Gathers File Repository Server entries from a directory, annotates them and keeps them in the
 * inherited server store, then answers lookups from that store. buildServerInfo fetches entries by
 * exact name and buildClusterInfo by a name-prefix pattern. Both hand the property bags to
 * addServerInfo, which sets APS, cluster, kind, validity and timestamps before replacing the
 * stored entry. queryServer and queryCluster read entries back by APS, cluster and optional name,
 * and selectServer picks the entry with the smallest descriptor timestamp.
 */
using System;
using System.Collections;

using BusinessObjects.Enterprise.OcaFramework;
using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
using Log = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Collections;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    /// <summary>
    /// File Repository Server handler
    /// </summary>
    internal class FRSHandler : AbstractServerHandler, IServerHandler
    {
        // *** for Logging *** //
        private static readonly ILogger LOG = Log.getLogger(typeof(FRSHandler).FullName);
        /// <summary>
        /// Property ID defined in the static constructor; it holds the number parsed from the
        /// server descriptor and is the key selectServer minimizes.
        /// </summary>
        private static readonly System.Int32 FRS_TIMESTAMP;
        private static readonly System.Int32 SI_SERVER_DESCRIPTOR;
        /// <summary>
        /// Query string over the IDs listed in the static constructor; both directory lookups fetch
        /// only these properties.
        /// </summary>
        private static readonly System.String s_queryIDsString;
        private static readonly long ZERO_LONG = 0L; 

        /// <summary>
        /// Query an existing server
        /// </summary>
        /// <param name="spec">Server specification</param>
        /// <param name="validOnly">Query the server</param>
        /// <returns>the query result</returns>
        public override Set queryServer(ServerSpec spec, bool validOnly)
        {
            System.String serverName = spec.Name;
            System.String cluster = spec.Cluster;
            System.String aps = spec.APS;

            //
            // Query
            //
            System.Collections.IDictionary conditions = new System.Collections.Hashtable();
            // Only an empty name skips the name condition, so the query then matches by APS and
            // cluster alone; a null name throws here.
            if (!System.String.Empty.ToUpper().Equals(serverName.ToUpper()))
            {
                conditions[SERVER_NAME] = serverName;
            }
            conditions[APS_NAME] = aps;
            conditions[PropertyIds.SI_CLUSTER_NAME] = cluster;

            Set found = query(conditions);

            //
            // Filter valids
            //
            if (validOnly)
            {
                filterServers(found, VALID);
            }
            return found;
        }

        /// <summary>
        /// Query an existing cluster
        /// </summary>
        /// <param name="spec">Server specification</param>
        /// <param name="validOnly">Query the server</param>
        /// <returns>the query result</returns>
        public override Set queryCluster(ServerSpec spec, bool validOnly)
        {

            System.String serverName = spec.Name;
            System.String frsType = getServerType(serverName);

            ServerSpec serverSpec = new ServerSpec(spec);
            serverSpec.Name = "";

            // The copy's blank name leaves out the name condition, so every stored server in the
            // same APS and cluster comes back, not just the named one; the caller's spec is left
            // unchanged.
            Set clusterServers = queryServer(serverSpec, validOnly);

            System.Collections.IEnumerator it = clusterServers.GetEnumerator();
            while (it.MoveNext())
            {
                BusinessObjects.Enterprise.OcaFramework.IPropertyBag prop = (BusinessObjects.Enterprise.OcaFramework.IPropertyBag)(it.Current);
                System.String cName = prop.GetString(SERVER_NAME);
                System.String cType = getServerType(cName);
                if (!frsType.ToUpper().Equals(cType.ToUpper()))
                {
                }
            }

            return clusterServers;
        }

        private System.String getServerType(System.String name)
        {
            // Returns the text before the first dot, for example frs.node.1 gives frs; a name
            // without a dot is returned whole.
            System.Int32 pos = name.IndexOf('.');
            return (pos >= 0) ? name.Substring(0, (pos) - (0)) : name;
        }

        /// <summary>
        /// Select server returned by handlers
        /// </summary>
        /// <param name="svrResults">result list returned by handlers.</param>
        /// <returns>the server found</returns>
        override public IPropertyBag selectServer(System.Collections.IEnumerable svrResults)
        {
            // Starting at Int64.MaxValue lets the first result win unless its timestamp is
            // MaxValue itself. The strict less-than keeps the earlier of equal timestamps, so 500,
            // 200, 200 selects the first 200. An empty sequence returns null.
            long minTime = System.Int64.MaxValue;
            BusinessObjects.Enterprise.OcaFramework.IPropertyBag minResult = null;

            foreach (IPropertyBag result in svrResults)
            {
                if (result.GetLong(FRS_TIMESTAMP) < minTime)
                {
                    minResult = result;
                    minTime = result.GetLong(FRS_TIMESTAMP);
                }
            }
            return minResult;
        }

        public override void buildServerInfo(ServerSpec spec, System.String uri, IDirectory directory)
        {
            System.String aps = spec.APS;
            System.String cluster = spec.Cluster;

            // Exact lookup on the spec name, fetching only the properties in s_queryIDsString.
            IPropertyBag[] found = directory.find(spec, uri, s_queryIDsString, IDirectory_Fields.EXACT_MODE);
            addServerInfo(found, aps, cluster);
        }

        public override void buildClusterInfo(ServerSpec spec, System.String uri, IDirectory directory)
        {
            //
            // Reconstruct spec name to do pattern search
            //
            ServerSpec newSpec = new ServerSpec(spec);
            System.String serverName = newSpec.Name;
            System.String aps = newSpec.APS;
            System.String cluster = newSpec.Cluster;

            // A non-empty name becomes a prefix pattern, so the pattern lookup returns every
            // server sharing the part before the first dot; an empty name is passed as is.
            if (!System.String.Empty.ToUpper().Equals(serverName.ToUpper()))
            {
                serverName = getPatternSearchName(serverName);
                newSpec.Name = serverName;
            }

            IPropertyBag[] found = directory.find(newSpec, uri, s_queryIDsString, IDirectory_Fields.PATTERN_MODE);
            addServerInfo(found, aps, cluster);
        }

        private void addServerInfo(IPropertyBag[] found, String aps, String cluster) 
        {
            // One timestamp is taken per call, so every entry added in this batch carries the same
            // SERVER_TIMESTAMP.
            long timeStamp = System.DateTime.Now.Ticks;
            for (int i = 0; i < found.Length; i++)
            {
                IPropertyBag serverInfo = found[i];

                //
                // Set APS Name and timestamp
                //
                serverInfo.SetProperty(APS_NAME, aps);
                serverInfo.SetProperty(BusinessObjects.Enterprise.OcaFramework.OcaPropertyIDs.SI_CLUSTER_NAME, cluster);
                serverInfo.SetProperty(SERVER_TIMESTAMP, timeStamp);
                serverInfo.SetProperty(BusinessObjects.Enterprise.OcaFramework.OcaPropertyIDs.SI_SERVER_KIND, "fileserver");
                //
                // FRS 8.1
                //
                serverInfo.SetProperty(SERVER_NAME, serverInfo.GetString(BusinessObjects.Enterprise.OcaFramework.OcaPropertyIDs.SI_NAME));

                //
                // Set Server Valid status
                //
                if ((serverInfo.GetInt(BusinessObjects.Enterprise.OcaFramework.OcaPropertyIDs.SI_SERVER_IS_ALIVE) == 1) &&
                    !serverInfo.GetBoolean(BusinessObjects.Enterprise.OcaFramework.OcaPropertyIDs.SI_DISABLED))
                {
                    // checkServerAliveness is consulted only when the alive flag is exactly 1 and
                    // the server is not disabled; any other combination is marked INVALID without
                    // calling it.
                    serverInfo.SetProperty(SERVER_VALID, checkServerAliveness(serverInfo));
                }
                else
                {
                    serverInfo.SetProperty(SERVER_VALID, INVALID);
                }
                //
                // retrieve timestamp from server descriptor
                //
                System.String serverDesc = serverInfo.GetString(SI_SERVER_DESCRIPTOR);
                // The descriptor's text after the last dot is the timestamp: x.y.12345 yields
                // 12345. With no dot the index is -1 and the whole string is parsed.
                System.Int32 separatorPos = serverDesc.LastIndexOf('.');
                long frsTimeStamp;
                try
                {
                    frsTimeStamp = System.Int64.Parse(serverDesc.Substring(separatorPos + 1));
                }
                catch (System.FormatException)
                {
                    // Only FormatException is caught. Non-numeric text becomes 0, which lets such
                    // a server win selectServer over any with a positive stamp.
                    frsTimeStamp = ZERO_LONG;
                }

                serverInfo.SetProperty(FRS_TIMESTAMP, frsTimeStamp);

                //
                // Clear & update server info in server cache
                //
                clearServerInfo(new ServerSpec(serverInfo.GetString(SERVER_NAME), "fileserver", aps, cluster));
                addServer(serverInfo);
            }
        }

        //
        // Given sample aaa.bbb.ccc, return aaa.%
        //
        private System.String getPatternSearchName(System.String rawName)
        {
            // Replaces the first dot with % and cuts the string right after it, so aaa.bbb.ccc
            // gives aaa%; a name without a dot comes back unchanged.
            System.Char[] chars = rawName.ToCharArray();
            System.String result;
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == '.')
                {
                    chars[i] = '%';
                    result = new System.String(chars, 0, i + 1);
                    return result;
                }
            }
            result = rawName;
            return result;
        }

        static FRSHandler()
        {
            FRS_TIMESTAMP = IDHelper.define("FRS_TIMESTAMP");
            SI_SERVER_DESCRIPTOR = IDHelper.define("SI_SERVER_DESCRIPTOR");
            // These five IDs, in this order, make up the properties fetched by both directory
            // lookups. FRS_TIMESTAMP is not among them because addServerInfo computes it.
            int[] queryIDs = new int[5];

            queryIDs[0] = PropertyIds.SI_NAME;
            queryIDs[1] = PropertyIds.SI_SERVER_IS_ALIVE;
            queryIDs[2] = PropertyIds.SI_SERVER_IOR;
            queryIDs[3] = SI_SERVER_DESCRIPTOR;
            queryIDs[4] = PropertyIds.SI_DISABLED; 

            s_queryIDsString = IDHelper.toQueryString(queryIDs);
        }
    }
}
