namespace BusinessObjects.Enterprise.OcaFramework.ImplServ
{
	public interface OSCAFactory : OSCAFactoryOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}

	public interface OSCAFactoryOperations
	{
		System.String getVersion();
		System.Single getOCASchema();
		System.Boolean isServerReady();
		System.Boolean isServerShutdownPending();
		System.Boolean isShareable();
		System.Boolean isTerminateOnIdle();
		string[] getServices();
		BusinessObjects.ThirdParty.OMG.CORBA.Object newService(System.String _ob_a0, System.String _ob_a1);
		System.String versionInfo();
		System.String startTime();
		BusinessObjects.ThirdParty.OMG.CORBA.Object newBrowser(System.String _ob_a0, System.String _ob_a1);
		void killServer(System.Int16 _ob_a0);
		System.Int32 maxConnects();
		System.Int32 currentConnects();
		System.Single getServiceSchema(System.String _ob_a0);
		BusinessObjects.ThirdParty.OMG.CORBA.Object[] newServices(System.String[] _ob_a0, System.String[] _ob_a1);
	}
}
