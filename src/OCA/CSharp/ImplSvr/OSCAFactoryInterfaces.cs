// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.ImplServ
{
	/// <summary>
	/// Factory object of a server, reporting its version, schema, readiness and connection counts,
	/// and creating service and browser objects from two strings each.
	/// </summary>
	internal interface OSCAFactory : OSCAFactoryOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OSCAFactoryOperations
	{
		string getVersion();
		float getOCASchema();
		bool isServerReady();
		bool isServerShutdownPending();
		bool isShareable();
		bool isTerminateOnIdle();
		string[] getServices();
		BusinessObjects.ThirdParty.OMG.CORBA.Object newService(string _ob_a0, string _ob_a1);
		string versionInfo();
		string startTime();
		BusinessObjects.ThirdParty.OMG.CORBA.Object newBrowser(string _ob_a0, string _ob_a1);
		void killServer(short _ob_a0);
		int maxConnects();
		int currentConnects();
		float getServiceSchema(string _ob_a0);
		/// <summary>
		/// newServices takes two string arrays and returns an array of CORBA objects.
		/// </summary>
		BusinessObjects.ThirdParty.OMG.CORBA.Object[] newServices(string[] _ob_a0, string[] _ob_a1);
	}
}
