/*
 * Keeps per-kind server information. queryServer and queryCluster read what buildServerInfo and
 * buildClusterInfo load from an IDirectory. selectServer picks one bag from a set, and
 * fillServerSpec copies a bag into a ServerSpec.
 */
using System.Collections;
using BusinessObjects.Enterprise.Lib.Collections;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Keeps the cached server information of one server kind. */
	public interface IServerHandler
	{
		Set queryServer(ServerSpec spec, bool validOnly);
		Set queryCluster(ServerSpec spec, bool validOnly);
		void buildServerInfo(ServerSpec spec, string uri, IDirectory directory);
		void buildClusterInfo(ServerSpec spec, string uri, IDirectory directory);
		/// <summary>
		/// Takes any enumerable of servers and returns one property bag.
		/// </summary>
		IPropertyBag selectServer(IEnumerable servers);
		void fillServerSpec(IPropertyBag bag, ServerSpec spec);
		void clearServerInfo(ServerSpec spec);
		void manageCache();
		IEnumerator serversIterator(ServerSpec spec, string uri, IDirectory directory);
	}
}
