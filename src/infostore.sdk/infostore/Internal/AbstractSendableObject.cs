// An info object that can be sent to destinations: the base of the schedulable objects.
namespace BusinessObjects.Enterprise.Infostore.Internal
{
	public abstract class AbstractSendableObject : AbstractInfoObject
	{
		protected internal virtual void setProperty(object id, bool value_Renamed)
		{
			setProp(id, value_Renamed);
		}

		protected internal virtual void setProperty(object id, int value_Renamed)
		{
			setProp(id, value_Renamed);
		}
	}
}
