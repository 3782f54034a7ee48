namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Makes the stub helper of a managed service. */
	public interface IHelperFactory
	{
		IStubHelper makeHelper();
	}
}
