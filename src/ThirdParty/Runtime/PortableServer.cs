// CORBA runtime: the servant base and the POA interfaces (one root POA, see BELRALIN.OBPortableServer.POA_impl).
namespace BusinessObjects.ThirdParty.OMG.PortableServer
{
	using BusinessObjects.ThirdParty.OMG.CORBA;

	public abstract class Servant
	{
		internal POA poa_;
		internal byte[] oid_;

		protected Servant()
		{
		}

		public abstract string[] _all_interfaces(POA poa, byte[] objectId);

		public virtual Object _this_object()
		{
			return _this_object(ORB.init());
		}

		// The servant's reference; a servant not yet active is activated on the ORB's root POA.
		public virtual Object _this_object(ORB orb)
		{
			POA poa = poa_ != null ? poa_ : POAHelper.narrow(orb.resolve_initial_references("RootPOA"));
			return poa.servant_to_reference(this);
		}
	}

	public interface POA : Object
	{
		POAManager the_POAManager();
		byte[] activate_object(Servant p_servant);
		void activate_object_with_id(byte[] id, Servant p_servant);
		void deactivate_object(byte[] oid);
		Object servant_to_reference(Servant p_servant);
		Object id_to_reference(byte[] oid);
	}

	public interface POAManager : Object
	{
		void activate();
	}

	public class POAHelper
	{
		public static POA narrow(Object val)
		{
			if (val == null || val is POA)
				return (POA) val;
			throw new BAD_PARAM();
		}
	}
}
