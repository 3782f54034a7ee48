using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
	/// <summary> Encapsulate common methods wrt InfoObject events.
	/// 
	/// </summary>
	public abstract class AbstractInfoObjectEvent : IInfoObjectEvent
	{
		virtual public IInfoStore InfoStore
		{
			get
			{
		        IInfoStore store = null;
		        return store;
			}
			
		}
		virtual public IInfoObjects InfoObjects
		{
			get
			{
                IInfoObjects objects = null;
                return objects;
			}
			
		}
		virtual public ISecuritySession SecuritySession
		{
			get
			{
		        ISecuritySession session = null;
		        return session;
			}
			
		}
		virtual public IInfoObjectsFields.CopyModes Mode
		{
			get
			{
				IInfoObjectsFields.CopyModes mode = (IInfoObjectsFields.CopyModes) 0;
			    return mode;
			}
			
		}
		abstract public IPersistInfoObject InfoObject
		{
			get;
			
		}
	}
}
