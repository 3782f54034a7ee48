namespace BusinessObjects.Enterprise.Constants
{
	/// <summary>
	/// Names of embedded resources.
	/// </summary>
	class ResourceNames
	{
		internal class ErrorStrings							// class formerly referred to as 'resources bundle'
		{
			public const string Sdk			= AsssemblyNames.StringResourceName + SdkStringResourceSuffix;
			public const string Server		= AsssemblyNames.StringResourceName + ServerStringResourceSuffix;

			private const string SdkStringResourceSuffix	= ".sdk.sdkstrings";
			private const string ServerStringResourceSuffix	= ".stringres.ServerMsgResources";
		}

		internal const string WirePropIds_Prefix	= "";
		internal const string WirePropIds			= WirePropIds_Prefix + "WirePropIDs.properties";

		internal const string log4net_Prefix		= "";

		// this file contains an xml log4net config and defines the logformat
		internal const string log4netDefaultConfigFileName		= "basic.xml";
	}
}
