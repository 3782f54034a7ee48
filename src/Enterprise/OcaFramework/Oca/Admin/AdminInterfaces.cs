// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
	/// <summary>
	/// A listener object handed to the service admin; it is told when its connection ends and
	/// receives events.
	/// </summary>
	internal interface OCAListener : OCAListenerOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OCAListenerOperations
	{
		void connectionTerminated(abort_reason a0);
		void event_Renamed(OCAListenerPackage.EventStruct a0);
		void free();
	}
	internal interface OCAServiceAdmin : OCAServiceAdminOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface OCAServiceAdminOperations
	{
		string getName();
		string[] getAvailableMetrics();
		property[] getNVMetrics(string[] a0);
		BusinessObjects.ThirdParty.OMG.CORBA.Any getMetric(string a0);
		/// <summary>
		/// Metrics and parameters each have a register, unregister and reregister call taking a
		/// listener, with a name list for register and reregister; each returns a bool.
		/// </summary>
		bool registerMetricsListener(OCAListener a0, string[] a1);
		bool unregisterMetricsListener(OCAListener a0);
		bool reregisterMetricsListener(OCAListener a0, string[] a1);
		string[] getAvailableParameters();
		/// <summary>
		/// Single parameters travel as CORBA Any values, lists of them as property arrays.
		/// </summary>
		BusinessObjects.ThirdParty.OMG.CORBA.Any getParam(string a0);
		property[] getNVParams(string[] a0);
		void setNVParams(property[] a0);
		void setParam(string a0, BusinessObjects.ThirdParty.OMG.CORBA.Any a1);
		string[] getAvailableParamObjs();
		BusinessObjects.ThirdParty.OMG.CORBA.Object getParamObj(string a0);
		bool registerParamsListener(OCAListener a0, string[] a1);
		bool unregisterParamsListener(OCAListener a0);
		bool reregisterParamsListener(OCAListener a0, string[] a1);
		void free();
	}
	internal interface OCAAdministrator : OCAAdministratorOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// AdministratorFactory narrows the object from the service manager to this interface before
	/// wrapping it in an Administrator.
	/// </summary>
	internal interface OCAAdministratorOperations
	{
		/// <summary>
		/// Returns one service admin by name; getServicesAdmin returns an array of them and
		/// getServices an array of names.
		/// </summary>
		OCAServiceAdmin getServiceAdmin(string _ob_a0);
		OCAServiceAdmin[] getServicesAdmin();
		string versionInfo();
		string[] getServices();
		void free();
		string getVersion();
	}
}
