/*
 * Declares integer property IDs, each obtained once through IDHelper.define with its property name
 * when the type is initialized. The directory code uses these IDs to read and set values in
 * property bags. Two field names differ from their defined names: SESSIONID is defined as
 * "SI_SESSIONID" and USERID as "SI_USERID".
 */
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.OcaFramework
{
	public class OcaPropertyIDs : IDHelper
	{
		public static readonly int SI_SERVER_IOR = IDHelper.define("SI_SERVER_IOR"); 
		public static readonly int SI_SERVER_IS_ALIVE = IDHelper.define("SI_SERVER_IS_ALIVE");
		public static readonly int SI_SERVER_NAME = IDHelper.define("SI_SERVER_NAME");
		public static readonly int SI_NAME = IDHelper.define("SI_NAME");
		public static readonly int SI_SERVER_KIND = IDHelper.define("SI_SERVER_KIND");
		public static readonly int SI_CLUSTER_NAME = IDHelper.define("SI_CLUSTER_NAME");
		public static readonly int SI_APS_LOAD = IDHelper.define("SI_APS_LOAD"); 
		public static readonly int SESSIONID = IDHelper.define("SI_SESSIONID");
		public static readonly int USERID = IDHelper.define("SI_USERID");
		public static readonly int SI_FAILOVER_TOKEN = IDHelper.define("SI_FAILOVER_TOKEN");
		public static readonly int SI_CLUSTER_MEMBERS = IDHelper.define("SI_CLUSTER_MEMBERS");
		public static readonly int SI_TOTAL = IDHelper.define("SI_TOTAL");
		public static readonly int SI_ID = IDHelper.define("SI_ID");
        public static readonly int SI_TIMESTAMP = IDHelper.define("SI_TIMESTAMP");
		public static readonly int SI_GROUP_MEMBERS = IDHelper.define("SI_GROUP_MEMBERS");                                                          
		public static readonly int SI_SUBGROUPS = IDHelper.define("SI_SUBGROUPS");
		public static readonly int SI_DISABLED = IDHelper.define("SI_DISABLED");

		/// <summary>
		/// This ID is not read from the server. RawAPSDirectory sets it on each returned bag to
		/// give the server's group, or 0.
		/// </summary>
		internal static readonly int GROUP_ID = IDHelper.define("GROUP_ID");
	} // OcaPropertyIDs
}
