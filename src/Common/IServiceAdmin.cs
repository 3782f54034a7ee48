// Interfaces of the server administration objects (ServiceAdmin, AbstractServiceAdmin, ServerGeneralMetrics, Administrator).
namespace BusinessObjects.Enterprise.Admin
{
	/// <summary>
	/// Metrics are read by name and server properties by integer ID, one at a time or as arrays;
	/// MetricNames and ServerPropertyNames list the available names.
	/// </summary>
	public interface IServiceAdmin
	{
		string Name { get; }
		string[] MetricNames { get; }
		string[] ServerPropertyNames { get; }
		string[] ServerAdminBlobNames { get; }
		object getMetric(string name);
		object[] getMetrics(string[] names);
		object getServerProperty(int propID);
		object[] getServerProperties(int[] ids);
		void setServerProperty(int propID, object value_Renamed);
		void setServerProperty(int propID, bool value_Renamed);
		void setServerProperites(int[] propIDs, object[] values);
		void commit();
		object getServerAdminBlob(string name);
	}

	public interface IServerGeneralMetrics
	{
		string OperatingSystem { get; }
		string CPU { get; }
		int CPUCount { get; }
		long Memory { get; }
		double DiskSpaceTotal { get; }
		double DiskSpaceAvailable { get; }
		System.DateTime StartTime { get; }
		System.DateTime CurrentTime { get; }
	}

	/// <summary>
	/// Name, Version and ServiceAdminNames describe the server; ServiceAdmin and ServerGeneralAdmin
	/// give its service admin and general metrics objects.
	/// </summary>
	public interface IAdministrator
	{
		string Name { get; }
		string Version { get; }
		string[] ServiceAdminNames { get; }
		IServiceAdmin ServiceAdmin { get; }
		IServerGeneralMetrics ServerGeneralAdmin { get; }
	}
}

namespace BusinessObjects.Enterprise.Admin.Internal
{
	/// <summary>Initialization of an Administrator by whoever creates it.</summary>
	public interface IInternalAdminService
	{
		/// <summary>
		/// AdministratorFactory calls this with the server name (or the session's APS name), the
		/// narrowed OCAAdministrator, the user URI and a null serverObj, then calls
		/// initServiceAdmin.
		/// </summary>
		void initialize(string name, object admin, string uri, BusinessObjects.Enterprise.Infostore.IInfoObject serverObj);
	}

	public interface IInternalServiceAdmin
	{
		void initialize(object serviceAdmin);
	}
}
