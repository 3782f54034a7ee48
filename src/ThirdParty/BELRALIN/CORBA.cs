// The BELRALIN ORB core's CORBA extensions, as the FSSL plug-in uses them.
namespace BusinessObjects.ThirdParty.BELRALIN.CORBA
{
	using System.Collections.Specialized;

	/// <summary>The base of the plug-in's locality constrained *_impl classes.</summary>
	public abstract class LocalObject : BusinessObjects.ThirdParty.OMG.CORBA.LocalObject
	{
	}

	/// <summary>The ORB with its properties, its logger and its initial references.</summary>
	public abstract class ORB : BusinessObjects.ThirdParty.OMG.CORBA.ORB
	{
		public abstract NameValueCollection properties();

		public abstract BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger();

		public abstract void register_initial_reference(string name, BusinessObjects.ThirdParty.OMG.CORBA.Object obj);
	}

	public class NotImplementedError : System.NotImplementedException
	{
	}
}
