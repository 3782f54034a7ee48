using System;
using BusinessObjects.Enterprise.Lib.registry;
namespace BusinessObjects.Enterprise.Lib.registry
{

	/// <summary> Root of the c&amp;c cluster members for the root drive (file registry).
	/// </summary>
	public class APSClusterMembersRegistry:WeltaRenRegistry
	{
		public const System.String APSCLUSTERMEMBERSREGISTRYKEY = "CMSClusterMembers";
		public const System.String USESPECIFIEDAPS_KEY = "UseSpecifiedCMS";
		
		/// <summary> Construct a registry pointing to the cluster members key
		/// below the ENTERPRISE key.
		/// </summary>
		public APSClusterMembersRegistry():base(APSCLUSTERMEMBERSREGISTRYKEY)// "CMSClusterMembers" = apsClusterMembersRegistryKey
		{
		}
	}
}
