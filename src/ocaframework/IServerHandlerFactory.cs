namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Makes the server handler of a server kind named in servers.xml. */
	public interface IServerHandlerFactory
	{
		IServerHandler makeHandler();
	}
}
