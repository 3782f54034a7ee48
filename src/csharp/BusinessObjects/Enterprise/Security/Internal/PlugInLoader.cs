// Loader of the client security plug-ins; SecurityMgr only creates it.
namespace BusinessObjects.Enterprise.Security.Internal
{
	internal class PlugInLoader
	{
		internal PlugInLoader()
		{
		}
	}
}
