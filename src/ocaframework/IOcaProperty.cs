namespace BusinessObjects.Enterprise.OcaFramework
{
	/* Marks a property of a framework property bag. */
	public interface IOcaProperty
	{
	}
}
