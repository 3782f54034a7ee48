namespace BusinessObjects.Enterprise.OcaFramework
{
	/* A directory of servers: finds the property bags of the servers that match a spec. */
	public interface IDirectory
	{
		IPropertyBag[] find(ServerSpec spec, string uri, string propIDs, int mode);
	}
}
