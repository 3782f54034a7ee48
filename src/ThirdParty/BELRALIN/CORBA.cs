// The BELRALIN ORB core's CORBA extensions, as the FSSL plug-in uses them.
namespace BusinessObjects.ThirdParty.BELRALIN.CORBA
{
	/// <summary>The base of the plug-in's locality constrained *_impl classes.</summary>
	public abstract class LocalObject : BusinessObjects.ThirdParty.OMG.CORBA.LocalObject
	{
	}

	public class NotImplementedError : System.NotImplementedException
	{
	}
}
