// Stands in for the OSCAFactory of the CMS and of the servers beside it (report application, file repository): it lists
// the services its server hosts and makes them on newService; the server's objects in the repository
// hold its IOR. Each also hosts OCAAdministrator, which lists the same services.
using System;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.ImplServ;
using BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage;
using CorbaObject = BusinessObjects.ThirdParty.OMG.CORBA.Object;

namespace BusinessObjects.Enterprise.Stubs
{
	public class ServerFactoryServant : CmsServant
	{
		private readonly string[] m_services;
		private readonly Func<string, CorbaObject> m_newService;
		/// <summary>The name it was first registered under; null for the CMS.</summary>
		private string m_name;

		/// <summary>A factory of the services named, each made by newService from its name.</summary>
		public ServerFactoryServant(Cms cms, string[] services, Func<string, CorbaObject> newService)
			: base(cms, OSCAFactoryHelper.id(), "IDL:img.dalvetiasoftware.com/ImplServ/OSCAFactory:3.1")
		{
			m_services = services;
			if (Array.IndexOf(services, "OCAAdministrator") < 0)
			{
				m_services = new string[services.Length + 1];
				services.CopyTo(m_services, 0);
				m_services[services.Length] = "OCAAdministrator";
			}
			m_newService = newService;
		}

		/// <summary>Registers a server object of this factory, of a kind and under a name.</summary>
		public InfoObject Register(string kind, string name)
		{
			m_name = m_name ?? name;
			return m_cms.Repository.AddServer(kind, name, Cms.Orb.object_to_string(Ref));
		}

		/// <summary>The object of a service this factory lists (other than OCAAdministrator) for a caller's URI; null refuses it.</summary>
		protected virtual CorbaObject newService(string svc, string uri)
		{
			return m_newService(svc);
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			switch (op)
			{
				case "getServices":
					out_Renamed = handler.createReply();
					SeqNamesHelper.write(out_Renamed, m_services);
					return out_Renamed;
				case "newService":
					string svc = in_Renamed.read_wstring();
					string uri = in_Renamed.read_wstring();
					CorbaObject s = Array.IndexOf(m_services, svc) < 0 ? null
						: svc == "OCAAdministrator" ? new AdministratorServant(m_cms, m_services, m_name).Ref : newService(svc, uri);
					if (s == null)
					{
						out_Renamed = handler.createExceptionReply();
						connection_failureHelper.write(out_Renamed, new connection_failure(1, severity.sev_error, "no service " + svc + " for " + uri));
						return out_Renamed;
					}
					out_Renamed = handler.createReply();
					out_Renamed.write_Object(s);
					return out_Renamed;
				case "versionInfo":
				case "getVersion":
					out_Renamed = handler.createReply();
					out_Renamed.write_wstring(OSCAFactoryServant.VERSION);
					return out_Renamed;
			}
			throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION(op);
		}
	}
}
