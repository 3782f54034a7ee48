// The ORB core's POA manager factory (IDL:belralin.com/OBPortableServer), as the FSSL plug-in uses it.
namespace BusinessObjects.ThirdParty.BELRALIN.OBPortableServer
{
	using BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage;

	public interface POAManagerFactory : BusinessObjects.ThirdParty.OMG.CORBA.Object
	{
		// A POA manager whose acceptors the configs name (plug-in id and parameters).
		BusinessObjects.ThirdParty.OMG.PortableServer.POAManager create_poa_manager_with_config(string name, AcceptorConfig[] config);
	}

	public class POAManagerFactoryHelper
	{
		public static POAManagerFactory narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null && !(val is POAManagerFactory))
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
			return (POAManagerFactory)val;
		}
	}
}

namespace BusinessObjects.ThirdParty.BELRALIN.OBPortableServer.POAManagerFactoryPackage
{
	public class AcceptorConfig : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public int id;
		public BusinessObjects.ThirdParty.BELRALIN.OCI.Param[] params_Renamed;
	}

	public class POAManagerAlreadyExists : BusinessObjects.ThirdParty.OMG.CORBA.UserException
	{
		public POAManagerAlreadyExists() : base("IDL:belralin.com/OBPortableServer/POAManagerFactory/POAManagerAlreadyExists:1.0")
		{
		}
	}
}
