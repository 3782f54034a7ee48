using System;

namespace BusinessObjects.Enterprise.Security.Internal
{
	/// <summary>
	///		Defines constants for system wide rights and security IDs.
	/// </summary>
	public class SecurityIDs
	{
		/* Object DataMember Level Rights */
		/// <summary>Right flag for Instance Manager Owner</summary>
		public const int OWNER = 0x20000000;		// For Instance Manager

		/// <summary>Deny right flag </summary>
		public const int DENY = 0x40000000;		// Explicit Deny bit

		/// <summary> Plugin-specific rights</summary>
		public const int PLUGIN_RIGHT = 0x1fff0000;	// type bit for plugins' rights

		/// <summary>Error ID </summary>
		public const int SEC_ID_ERROR = 0;			// Error ID

		/* System special IDs */
		/// <summary> Special user used to manage accounts</summary>
		public const int SEC_ID_FakeAdmin = -2;		// Fake Administrator account

		/* Special Group IDs */		
		/// <summary>Everyone group</summary>
		public const int SEC_ID_EVERYONE = 1;			// FIXED group ID for "Everyone" group
		/// <summary>Administrator group</summary>
		public const int SEC_ID_ADMINISTRATORS = 2;	// FIXED group ID for "Administrators" group
		/// <summary>System limitation group</summary>
		public const int SEC_ID_OBJLIMITS = 3;		// FIXED group ID for "System Limitations" group
		/// <summary>APS group id</summary>
		public const int SEC_ID_APSID = 4;			// FIXED group ID for AdminstratorServiceIDs
		
		/* Special Users */		
		/// <summary>System account user</summary>
		public const int SEC_ID_SYSTEM_ACCOUNT = 10;	// FIXED user ID for system account		
		/// <summary> New user sing up message</summary>
		public const int SEC_ID_NEWUSERSIGNUP = 33;
		/// <summary>Guest user</summary>
		public const int SEC_ID_GUEST = 11;			// FIXED user ID for the Guest account
		/// <summary>Superuser</summary>
		public const int SEC_ID_SUPERUSER = 12;		// FIXED user ID for the superuser

		/* Special Folder IDs */
		/// <summary>Server folder</summary>
		public const int SEC_ID_SERVER_FOLDER = 16;	// FIXED ID for Server container
		/// <summary>Server group folder</summary>
		public const int SEC_ID_SERVERGROUP_FOLDER = 17; // FIXED ID for ServerGroup container
		/// <summary>Favorite folder</summary>
		public const int SEC_ID_FAVORITE_FOLDER = 18;	// FIXED ID for Personal Favorite folder
		/// <summary>User folder</summary>
		public const int SEC_ID_USER_FOLDER = 19;		// FIXED ID for User container
		/// <summary>User group folder</summary>
		public const int SEC_ID_USERGROUP_FOLDER = 20;	// FIXED ID for UserGroup container
		/// <summary>Event folder</summary>
		public const int SEC_ID_EVENT_FOLDER = 21;
		/// <summary>Calendar folder</summary>
		public const int SEC_ID_CALENDAR_FOLDER = 22;
		/// <summary>Root folder</summary>
		public const int SEC_ID_ROOT_FOLDER = 23;
		
		/// <summary>License folder</summary>
		public const int SEC_ID_LICENSES = 24;

		/// <summary>Plugin folder</summary>
		public const int SEC_ID_PLUGINS = 25;
		/// <summary>Auth plugin folder</summary>
		public const int SEC_ID_AUTH_PLUGINS = 26;
		/// <summary>Desktop plugin folder</summary>
		public const int SEC_ID_DESKTOP_PLUGINS = 27;
		/// <summary>Admin plugin folder</summary>
		public const int SEC_ID_ADMIN_PLUGINS = 28;
		/// <summary>Destination plugin folder</summary>
		public const int SEC_ID_DESTINATION_PLUGINS = 29;
		/// <summary>Meta plugin folder</summary>
		public const int SEC_ID_META_PLUGINS = 30;

		/// <summary>Connection folder</summary>
		public const int SEC_ID_CONNECTION_FOLDER = 41;

		/// <summary>Corporate category folder</summary>
		public const int SEC_ID_CORPORATE_CATEGORY_FOLDER = 45;
		/// <summary>User category folder</summary>
		public const int SEC_ID_PERSONAL_CATEGORY_FOLDER = 47;
		
		///<summary>Inbox folder</summary>
		public const int SEC_ID_INBOX_FOLDER = 48;
		///<summary>Temporary storage folder</summary>
		public const int SEC_ID_TEMPORARY_STORAGE_FOLDER = 49;

		///<summary>Profile folder</summary>
		public const int SEC_ID_PROFILE_FOLDER = 50;
		
		/* The following are other special IDs for use anywhere an ID would go */
		/// <summary>Any type of object</summary>
		public const string SEC_ID_ANYOBJ = "Any";		// FIXED ID for "Any Object" Object ID
		/// <summary>This object?</summary>
		public const string SEC_ID_THIS = "";			// FIXED ID for "This Object" Object ID

		/* Object limits */
		/// <summary>Maximum rows limit</summary>
		public const int SEC_ID_MaxRowsLimit = 1353;
		/// <summary>Maximum time limit</summary>
		public const int SEC_ID_MaxTimeLimit = 1354;
		/// <summary>Maximum data age limit</summary>
		public const int SEC_ID_MaxDataAgeLimit = 1355;
		/// <summary>Maximum tables limit</summary>
		public const int SEC_ID_MaxTablesLimit = 1356;
		/// <summary>Maximum note field limit</summary>
		public const int SEC_ID_MaxNoteFieldLimit = 1357;
		/// <summary>Minimum poll interval limit</summary>
		public const int SEC_ID_MinPollIntervalLimit = 1358;
		/// <summary>Maximum instance age limit</summary>
		public const int SEC_ID_MaxInstanceAgeLimit = 1359;
		/// <summary>Maximum instance count limit</summary>
		public const int SEC_ID_MaxInstanceCountLimit = 1360;
		/// <summary>Maximum instance count per user limit</summary>
		public const int SEC_ID_MaxInstanceCountPerUserLimit = 1361;
		/// <summary>Maximum cached pages limit</summary>
		public const int SEC_ID_MaxCachedPagesLimit = 1362;
		/// <summary>Maximum object level security limit</summary>
		public const int SEC_ID_MaxObjectLevelSecurityLimit = 1555;

		/* Various Access Levels */
		/// <summary>AddRight flag</summary>
		public const int SEC_ID_AddRight = 0x00000001;				// FIXED ID for "Add Right"
		/// <summary>ViewRight flag</summary>
		public const int SEC_ID_ViewRight = 0x00000003;				// FIXED ID for "View Right"
		/// <summary>EditRight flag</summary>
		public const int SEC_ID_EditRight = 0x00000006;				// FIXED ID for "Edit Right"
		/// <summary>ModifyRightsRight flag</summary>
		public const int SEC_ID_ModifyRightsRight = 0x00000008;	// FIXED ID for "Modify Rights Right"

		/// <summary>ScheduleRight flag</summary>
		public const int SEC_ID_ScheduleRight = 0x00000015;			// FIXED ID for "Schedule/Re-Schedule Right"
		/// <summary>DeleteRight flag</summary>
		public const int SEC_ID_DeleteRight = 0x00000016;			// FIXED ID for "Delete Right"
		/// <summary>PickMachinesRight flag</summary>
		public const int SEC_ID_PickMachinesRight = 0x00000017;	// FIXED ID for "Pick Machines Right"
		/// <summary>DeleteInstanceRight flag</summary>
		public const int SEC_ID_DeleteInstanceRight = 0x00000026;	// FIXED ID for "Delete Instance Right"
		/// <summary>EditPasswordRight flag</summary>
		public const int SEC_ID_EditPasswordRight = 0x00000027;	// FIXED ID for "Edit Password Right"
		/// <summary>ADMIN_FirstRight flag</summary>
		public const int SEC_ID_ADMIN_FirstRight = 0x0000002C;		// START of Administrator Rights
		/// <summary>User setting in administrator flag</summary>
		public const int SEC_ID_CHANGE_UserSetting = 0x0000002C;
		/// <summary>APS file setting in adminstrator flag</summary>
		public const int SEC_ID_CHANGE_APSFileSetting = 0x0000002D;
		/// <summary>Scheduling setting in administrator flag</summary>
		public const int SEC_ID_CHANGE_SchedulingSetting = 0x0000002E;
		/// <summary>Security setting in administrator flag</summary>
		public const int SEC_ID_CHANGE_SecuritySetting = 0x0000002F;
		/// <summary>View user setting in administrator flag</summary>
		public const int SEC_ID_VIEW_UserSetting = 0x00000030;
		/// <summary>View APS file setting in administrator flag</summary>
		public const int SEC_ID_VIEW_APSFileSetting = 0x00000031;
		/// <summary>View scheduling setting in administrator flag</summary>
		public const int SEC_ID_VIEW_SchedulingSetting = 0x00000032;
		/// <summary>View security setting in administrator flag</summary>
		public const int SEC_ID_VIEW_SecuritySetting = 0x00000033;
		/// <summary>View APS connection info in administrator flag</summary>
		public const int SEC_ID_VIEW_APSConnectionInfo = 0x00000034;
		/// <summary>View APS info in administrator flag</summary>
		public const int SEC_ID_VIEW_APSInfo = 0x00000035;
		/// <summary>View APS job info in administrator flag</summary>
		public const int SEC_ID_VIEW_APSJobInfo = 0x00000036;
		/// <summary>Change info server setting in administrator flag</summary>
		public const int SEC_ID_CHANGE_InfoServerSetting = 0x00000037;
		/// <summary>View info server setting in administrator flag</summary>
		public const int SEC_ID_VIEW_InfoServerSetting = 0x00000038;
		/// <summary>Change APS info in administrator flag</summary>
		public const int SEC_ID_CHANGE_APSInfo = 0x00000039;
		/// <summary>Add user setting in administrator flag</summary>
		public const int SEC_ID_CHANGE_AddUserSetting = 0x0000003A;

		/* Always update "this+1" when adding more system level rights */
		/// <summary>ADMIN_LastRight flag</summary>
		public const int SEC_ID_ADMIN_LastRight = 0x0000003A;		// END of system rights
		
		/* SmartExport specific ACLs that reuse other rights */
		/// <summary>CopyRight flag</summary>
		public const int SEC_ID_CopyRight = 61;
		/// <summary>SetDestinationRight flag</summary>
		public const int SEC_ID_SetDestinationRight = 62;

		/* Objection limitation specific rights */
		/// <summary>no inherit groups in object limit setting flag</summary>
		public const int SEC_ID_NoInheritGroups = 63;				// DATA MEMBER level
		/// <summary>no inherit folders in object limit setting flag</summary>
		public const int SEC_ID_NoInheritFolders = 64;
 
		/* Instance Manager specific ID */
		/// <summary>ViewInstanceRight flag</summary>
		public const int SEC_ID_ViewInstanceRight = 65;
		/// <summary>PauseResumeScheduleRight flag</summary>
		public const int SEC_ID_PauseResumeScheduleRight = 66;

		/// <summary>SecuredModifyRightsRight flag</summary>
		public const int SEC_ID_SecuredModifyRightsRight = 0x00000049;

		/// <summary>RescheduleRight flag</summary>
		public const int SEC_ID_RescheduleRight = 75;
		/// <summary>ScheduleForRight flag</summary>
		public const int SEC_ID_ScheduleForRight = 76;

		// New Folder IDs for Automobile
		/// <summary>Semantic layer folder</summary>
		public const int SEC_ID_SEMANTIC_LAYER_FOLDER = 95;
		/// <summary>Application config folder</summary>
		public const int SEC_ID_APPLICATION_CONFIG_FOLDER = 99;

		// New Object Rights for Automobile
		/// <summary>RPRT_RefreshOnDemandReportRight flag</summary>
		public const int SEC_ID_RPRT_RefreshOnDemandReportRight = 131131;
		/// <summary>RPRT_ExportReportRight flag</summary>
		public const int SEC_ID_RPRT_ExportReportRight = 131132;
		/// <summary>RPRT_DownloadReportRight flag</summary>
		public const int SEC_ID_RPRT_DownloadReportRight = 131143;
		/// <summary>RPRT_PrintReportRight flag</summary>
		public const int SEC_ID_RPRT_PrintReportRight = 131087;
		/// <summary>RPRT_SpecifyPromptsRight flag</summary>
		public const int SEC_ID_RPRT_SpecifyPromptsRight = 131092;
		/// <summary>RPRT_ReuseDBLogonRight flag</summary>
		public const int SEC_ID_RPRT_ReuseDBLogonRight = 131103;

		/* Overloading Rights */
		/// <summary>OVERLOAD_ApplyOverloadToUser flag</summary>
		public const int SEC_ID_OVERLOAD_ApplyOverloadToUser = 1;

		/* Universe Plugin Rights */
		/// <summary>Universe_NewListOfVals flag</summary>
		public const int SEC_ID_Universe_NewListOfVals = 1;
		/// <summary>Universe_PrintUnv flag</summary>
		public const int SEC_ID_Universe_PrintUnv = 2;
		/// <summary>Universe_ShowTableObjVals flag</summary>
		public const int SEC_ID_Universe_ShowTableObjVals = 3;
		/// <summary>Universe_DataAccess flag</summary>
		public const int SEC_ID_Universe_DataAccess = 7;

		/* Plugins-specific rights */
		/* used by both Universe, Desktop Intelligence and Web Intelligence */
		/// <summary>Universe_EditOverloads</summary>
		public const int SEC_ID_Universe_EditOverloads = 4;
		/// <summary>Universe_UnlockUniverse</summary>
		public const int SEC_ID_Universe_UnlockUniverse = 5;

		/* WebIntelligence Rights */
		/// <summary>WebI_ExportReportData flag</summary>
		public const int SEC_ID_WebI_ExportReportData = 60;  // the redundant datamember values are indended to preserve Box workaround.
		/// <summary>WebI_RunAndRefreshDoc flag</summary>
		public const int SEC_ID_WebI_RunAndRefreshDoc = 3;
		/// <summary>WebI_EditQuery flag</summary>
		public const int SEC_ID_WebI_EditQuery = 5;
		/// <summary>WebI_RefreshListOfVals flag</summary>
		public const int SEC_ID_WebI_RefreshListOfVals = 6;
		/// <summary>WebI_UseListOfVals flag</summary>
		public const int SEC_ID_WebI_UseListOfVals = 7;
		/// <summary>WebI_ViewSQL flag</summary>
		public const int SEC_ID_WebI_ViewSQL = 8;
		/// <summary>WebI_DownloadFiles flag</summary>
		public const int SEC_ID_WebI_DownloadFiles = 71;
		/// <summary>WebIntelligence_UseInteractiveViewing</summary>
		public const int SEC_ID_WebIntelligence_UseInteractiveViewing = 9;
		/// <summary>WebIntelligence_UseWebIHTMLReportPanel</summary>
		public const int SEC_ID_WebIntelligence_UseWebIHTMLReportPanel = 10;
		/// <summary>WebIntelligence_UseWebIJAVAReportPanel</summary>
		public const int SEC_ID_WebIntelligence_UseWebIJAVAReportPanel = 11;
		/// <summary>WebIntelligence_ExtendScopeOfAnalysis</summary>
		public const int SEC_ID_WebIntelligence_ExtendScopeOfAnalysis = 12;
		/// <summary>WebIntelligence_WorkInDrillMode</summary>
		public const int SEC_ID_WebIntelligence_WorkInDrillMode = 13;
		/// <summary>WebIntelligence_CreateDocuments</summary>
		public const int SEC_ID_WebIntelligence_CreateDocuments = 14;		
		/// <summary>WebIntelligence_UseFormulaLanguage</summary>
		public const int SEC_ID_WebIntelligence_UseFormulaLanguage = 16;
		/// <summary>WebIntelligence use formatting toolbar and menu</summary>
		public const int SEC_ID_WebIntelligence_Interactive_UseFormattingToolbarAndMenu = 20;
		/// <summary>Show query panel right in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_UseReportingToolbarAndMenu = 21;
		/// <summary>Use formula toolbar and create variables rights in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_UseFormulaToolbarAndCreateVariables = 22;
		/// <summary>Use context menu right in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_UseContextMenus = 23;
		/// <summary>Show document analysis in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_ShowDocumentSummary = 24;
		/// <summary>Show predefined filters pane right in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_ShowAppliedFilters = 25;
		/// <summary>Use result panel toolbar right in WebIntelligence</summary>
		public const int SEC_ID_WebIntelligence_Interactive_ShowAvailableObjects = 26;

		/* ZenbeNoReport Rights */
		/// <summary>ZenbeNo_ExportReportData flag</summary>
		public const int SEC_ID_ZenbeNoReport_ExportReportData = 60;  // the redundant datamember values are indended to preserve Box workaround.
		/// <summary>ZenbeNo_RunAndRefreshDoc flag</summary>
		public const int SEC_ID_ZenbeNoReport_RunAndRefreshDoc = 3;
		/// <summary>ZenbeNo_EditQuery flag</summary>
		public const int SEC_ID_ZenbeNoReport_EditQuery = 5;
		/// <summary>ZenbeNo_RefreshListOfVals flag</summary>
		public const int SEC_ID_ZenbeNoReport_RefreshListOfVals = 6;
		/// <summary>ZenbeNo_UseListOfVals flag</summary>
		public const int SEC_ID_ZenbeNoReport_UseListOfVals = 7;
		/// <summary>ZenbeNo_ViewSQL flag</summary>
		public const int SEC_ID_ZenbeNoReport_ViewSQL = 8;
		/// <summary>ZenbeNoReport_UseInteractiveViewing</summary>
		public const int SEC_ID_ZenbeNoReport_UseInteractiveViewing = 9;
		/// <summary>ZenbeNoReport_UseWebIHTMLReportPanel</summary>
		public const int SEC_ID_ZenbeNoReport_UseWebIHTMLReportPanel = 10;
		/// <summary>ZenbeNoReport_UseWebIJAVAReportPanel</summary>
		public const int SEC_ID_ZenbeNoReport_UseWebIJAVAReportPanel = 11;
		/// <summary>ZenbeNoReport_ExtendScopeOfAnalysis</summary>
		public const int SEC_ID_ZenbeNoReport_ExtendScopeOfAnalysis = 12;
		/// <summary>ZenbeNoReport_WorkInDrillMode</summary>
		public const int SEC_ID_ZenbeNoReport_WorkInDrillMode = 13;
		/// <summary>ZenbeNoReport_CreateDocuments</summary>
		public const int SEC_ID_ZenbeNoReport_CreateDocuments = 14;
		/// <summary>ZenbeNoReport use formatting toolbar</summary>
		public const int SEC_ID_ZenbeNoReport_UseFormattingToolbar = 15;
		/// <summary>ZenbeNoReport_UseFormulaLanguage</summary>
		public const int SEC_ID_ZenbeNoReport_UseFormulaLanguage = 16;		
		/// <summary>ZenbeNoReport_DownloadFiles flag</summary>
		public const int SEC_ID_ZenbeNoReport_DownloadFiles = 71;

		/* Designer Rights */
		/// <summary>Designer_CheckUniverseIntegrity</summary>
		public const int SEC_ID_Designer_CheckUniverseIntegrity = 1;
		/// <summary>Designer_RefreshStructureWindow</summary>
		public const int SEC_ID_Designer_RefreshStructureWindow = 2;
		/// <summary>Designer_UseTableBrowse</summary>
		public const int SEC_ID_Designer_UseTableBrowse = 3;
		/// <summary>Designer_ApplyUniverseConstraints</summary>
		public const int SEC_ID_Designer_ApplyUniverseConstraints = 4;
		/// <summary>Designer_LinkUniverse</summary>
		public const int SEC_ID_Designer_LinkUniverse = 5;

		/* InfoView Rights */
		/// <summary>Infoview_ChangeUserPrefs</summary>
		public const int SEC_ID_InfoView_ChangeUserPrefs = 1;
		/// <summary>Infoview_Organize</summary>
		public const int SEC_ID_InfoView_Organize = 2;
		/// <summary>Infoview_SimpleSearch</summary>
		public const int SEC_ID_InfoView_SimpleSearch = 3;
		/// <summary>Infoview_AdvancedSearch</summary>
		public const int SEC_ID_InfoView_AdvancedSearch = 4;
		/// <summary>Infoview_FilterObjectListing </summary>
		public const int SEC_ID_InfoView_FilterObjectListing = 5;
		/// <summary>Infoview_ViewFavoritesFolder</summary>
		public const int SEC_ID_InfoView_ViewFavoritesFolder = 6;
		/// <summary>Infoview_ViewInbox</summary>
		public const int SEC_ID_InfoView_ViewInbox = 9;
		/// <summary>Infoview_CreateCategories</summary>
		public const int SEC_ID_InfoView_CreateCategories = 10;
		/// <summary>Infoview_AssignCategories</summary>
		public const int SEC_ID_InfoView_AssignCategories = 11;
		/// <summary>Infoview_SendDocuments</summary>
		public const int SEC_ID_InfoView_SendDocuments = 17;
		/// <summary>Infoview_CreateDashboards</summary>
		public const int SEC_ID_InfoView_CreateDashboards = 19;
		/// <summary>Infoview_CreateFolders</summary>
		public const int SEC_ID_InfoView_CreateFolders = 20;

		/* Scorecard Builder Rights */
		/// <summary>Scorecard_AccessSB</summary>
		public const int SEC_ID_SB_AccessSB = 1;
		/// <summary>Scorecard_EditRole</summary>
		public const int SEC_ID_SB_EditRole = 2;
		/// <summary>Scorecard_EditPractice</summary>
		public const int SEC_ID_SB_EditPractice = 3;
		/// <summary>Scorecard_EditFlow</summary>
		public const int SEC_ID_SB_EditFlow = 4;
		/// <summary>Scorecard_ViewFlows</summary>
		public const int SEC_ID_SB_ViewFlows = 5;
		/// <summary>Scorecard_EditGoal</summary>
		public const int SEC_ID_SB_EditGoal = 6;
		/// <summary>Scorecard_ViewGoal</summary>
		public const int SEC_ID_SB_ViewGoal = 7;
		/// <summary>Scorecard_AccessGoalMgt</summary>
		public const int SEC_ID_SB_AccessGoalMgt = 8;
		/// <summary>Scorecard_PublishGoals</summary>
		public const int SEC_ID_SB_PublishGoals = 9;

		/* App Foundation Rights */
		/// <summary>AF_Customize</summary>
		public const int SEC_ID_AF_Customize = 1;
		/// <summary>AF_SchedSets</summary>
		public const int SEC_ID_AF_SchedSets = 2;
		/// <summary>AF_EditProbe</summary>
		public const int SEC_ID_AF_EditProbe = 3;
		/// <summary>AF_ViewProbe</summary>
		public const int SEC_ID_AF_ViewProbe = 4;
		/// <summary>AF_CreatList</summary>
		public const int SEC_ID_AF_CreatList = 5;
		/// <summary>AF_DefineStrippedProbe</summary>
		public const int SEC_ID_AF_DefineStrippedProbe = 6;
		/// <summary>AF_EditSchedule</summary>
		public const int SEC_ID_AF_EditSchedule = 7;
		/// <summary>AF_CustomizeAnalysis</summary>
		public const int SEC_ID_AF_CustomizeAnalysis = 9;
		/// <summary>AF_AccessAppFoundation</summary>
		public const int SEC_ID_AF_AccessAppFoundation = 11;
		/// <summary>AF_ActionsCreateAlert</summary>
		public const int SEC_ID_AF_ActionsCreateAlert = 12;
		/// <summary>AF_ActionsSendEmail</summary>
		public const int SEC_ID_AF_ActionsSendEmail = 13;
		/// <summary>AF_ActionsDefineList</summary>
		public const int SEC_ID_AF_ActionsDefineList = 14;		
		/// <summary>AF_ActionsGenerateEvent</summary>
		public const int SEC_ID_AF_ActionsGenerateEvent = 15;
		/// <summary>AF_ActionsRefreshReport</summary>
		public const int SEC_ID_AF_ActionsRefreshReport = 16;
		/// <summary>AF_ActionsGenerateUrl</summary>
		public const int SEC_ID_AF_ActionsGenerateUrl = 17;
		/// <summary>AF_ActionsRefreshProbe</summary>
		public const int SEC_ID_AF_ActionsRefreshProbe = 18;		
		/// <summary>AF_ActionsLaunchApp</summary>
		public const int SEC_ID_AF_ActionsLaunchApp = 19;
		/// <summary>AF_ActionsExecuteSql</summary>
		public const int SEC_ID_AF_ActionsExecuteSql = 20;		
		/// <summary>AF_ViewPublicRules</summary>
		public const int SEC_ID_AF_ViewPublicRules = 24;
		/// <summary>AF_PAAccessToPortrait</summary>
		public const int SEC_ID_AF_PAAccessToPortrait = 25;
		/// <summary>AF_PAAccessToMembership</summary>
		public const int SEC_ID_AF_PAAccessToMembership = 26;
		/// <summary>AF_PAAccessToMetrics</summary>
		public const int SEC_ID_AF_PAAccessToMetrics = 27;
		/// <summary>AF_ViewRulesMenu</summary>
		public const int SEC_ID_AF_ViewRulesMenu = 28;
		/// <summary>AF_WebiEditDoc</summary>
		public const int SEC_ID_AF_WebiEditDoc = 30;
		/// <summary>AF_AccessSchedule</summary>
		public const int SEC_ID_AF_AccessSchedule = 34;
		/// <summary>AF_EditPublicRules</summary>
		public const int SEC_ID_AF_EditPublicRules = 35;
		/// <summary>AF_EditPrivateRules</summary>
		public const int SEC_ID_AF_EditPrivateRules = 36;
		/// <summary>AF_EditPrivateFolders</summary>
		public const int SEC_ID_AF_EditPrivateFolders = 37;
		/// <summary>AF_EditPublicFolders</summary>
		public const int SEC_ID_AF_EditPublicFolders = 38;
		/// <summary>AF_EditAnalyticsCatalog</summary>
		public const int SEC_ID_AF_EditAnalyticsCatalog = 41;
		/// <summary>AF_Options</summary>
		public const int SEC_ID_AF_Options = 42;
		/// <summary>AF_AccessToSetsMenu</summary>
		public const int SEC_ID_AF_AccessToSetsMenu = 43;	
		/// <summary>AF_AccessToMyAnalytics</summary>
		public const int SEC_ID_AF_AccessToMyAnalytics = 44;
		/// <summary>AF_AccessToControlChart</summary>
		public const int SEC_ID_AF_AccessToControlChart = 47;
		/// <summary>AF_AccessToPopDef</summary>
		public const int SEC_ID_AF_AccessToPopDef = 48;
		/// <summary>AF_AccessToVarDef</summary>
		public const int SEC_ID_AF_AccessToVarDef = 49;
		/// <summary>AF_AccessToModDef</summary>
		public const int SEC_ID_AF_AccessToModDef = 50;
		/// <summary>AF_EditControlChart</summary>
		public const int SEC_ID_AF_EditControlChart = 51;
		/// <summary>AF_NoAccessToSetup</summary>
		public const int SEC_ID_AF_NoAccessToSetup = 52;
		/// <summary>AF_RefreshControlChart</summary>
		public const int SEC_ID_AF_RefreshControlChart = 53;
		/// <summary>AF_AccessToNewAnalytic</summary>
		public const int SEC_ID_AF_AccessToNewAnalytic = 55;
		/// <summary>AF_AccessToAnalyticsServices</summary>
		public const int SEC_ID_AF_AccessToAnalyticsServices = 56;
		/// <summary>AF_AccessToPredictive</summary>
		public const int SEC_ID_AF_AccessToPredictive = 57;
		/// <summary>AF_EditPopulation</summary>
		public const int SEC_ID_AF_EditPopulation = 58;
		/// <summary>AF_EditDerVar</summary>
		public const int SEC_ID_AF_EditDerVar = 59;
		/// <summary>AF_EditModels</summary>
		public const int SEC_ID_AF_EditModels = 60;
		/// <summary>AF_EditDMMetrics</summary>
		public const int SEC_ID_AF_EditDMMetrics = 61;
		/// <summary>AF_EditBin</summary>
		public const int SEC_ID_AF_EditBin = 62;
		/// <summary>AF_RefreshStatRegenModel</summary>
		public const int SEC_ID_AF_RefreshStatRegenModel = 63;
		/// <summary>AF_RefreshPurgMetrics</summary>
		public const int SEC_ID_AF_RefreshPurgMetrics = 64;
		/// <summary>AF_PreviewAnalytics</summary>
		public const int SEC_ID_AF_PreviewAnalytics = 65;
		/// <summary>AF_SendEmail</summary>
		public const int SEC_ID_AF_SendEmail = 66;
		/// <summary>AF_AccessAppBuilder</summary>
		public const int SEC_ID_AF_AccessAppBuilder = 67;

		/* InfoView Notes Rights */
		/// <summary>Notes_AllowDiscussThreads</summary>
		public const int SEC_ID_Notes_AllowDiscussThreads = 72;

		/// <summary>Check whether the right is specific to some type of object 
		///<p>(which means the object type of the right is stored within the higher 16 bits).</p>
		///</summary>
		public static bool isPluginSpecificRight(int rightID)
		{
			// A right counts as plugin-specific when any bit of PLUGIN_RIGHT (0x1fff0000, bits 16
			// to 28) is set, that is, when an object type is stored in the high word. OWNER (bit
			// 29) and DENY (bit 30) lie outside the mask, so a plain right carrying only those
			// flags still returns false, and 0 returns false. Example: 0x00000003 gives false and
			// 0x00020003 gives true. The RPRT report rights such as 131131 (0x0002003B) are
			// already above 0xFFFF and so return true.
			return ((PLUGIN_RIGHT & rightID) != 0);
		}

		/// <summary>Get the plugin type from the plugin specific right ID</summary>
		public static int getPluginType(int rightID)
		{
			// The mask is applied before the shift, so the result is always in 0 to 0x1FFF (8191)
			// and never negative, even when DENY, OWNER or the sign bit is set in rightID. A right
			// with no embedded type yields 0. Example: 0x00020003 gives 2, and 0x40020003 also
			// gives 2.
			return (rightID & PLUGIN_RIGHT) >> 16;
		}

		/// <summary>Get the right ID with the object type embedded in the higher word
		///if it's not already there
		///</summary>
		/// <param name="rightID">Right ID</param>
		/// <param name="objType">Object type</param>
		public static int getAuthenticRightID(int rightID, int objType)
		{
			// A right that already carries a type is returned unchanged, even when objType differs
			// from the stored one, so a second call changes nothing. Otherwise objType goes into
			// the high word. In this branch bits 16 to 28 of rightID are zero, so an objType from
			// 1 to 0x1FFF cannot overlap them, and any OWNER or DENY bit already in rightID
			// survives the OR. Example: rightID 3 with objType 2 gives (2 << 16) | 3 = 0x00020003
			// = 131075, which getPluginType maps back to 2. objType is not masked. An objType of 0
			// returns rightID as is, still not plugin-specific. Values above 0x1FFF reach bits 29
			// to 31, the OWNER, DENY and sign positions.
			return (isPluginSpecificRight(rightID)) ? rightID : (objType << 16) | rightID;
		}
	}
}
