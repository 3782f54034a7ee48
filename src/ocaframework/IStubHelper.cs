namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Gets, narrows and releases the stub of a managed service. */
	public interface IStubHelper
	{
		object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object object_Renamed);
		void release(object object_Renamed);
		bool isStateful();
		BusinessObjects.ThirdParty.OMG.CORBA.Object getService(string svc, ServerSpec spec, string uri, string token);
		bool isRecoverable(System.Exception t);
	}
}
