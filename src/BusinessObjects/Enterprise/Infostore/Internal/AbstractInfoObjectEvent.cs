/*
 * Gives InfoObject events a default context: the store, collection, session and copy-mode getters
 * return null or zero unless a subclass overrides them, so each subclass must supply only the
 * affected InfoObject.
 */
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
		        return null;
			}
			
		}
		virtual public IInfoObjects InfoObjects
		{
			get
			{
                return null;
			}
			
		}
		virtual public ISecuritySession SecuritySession
		{
			get
			{
		        return null;
			}
			
		}
		virtual public IInfoObjectsFields.CopyModes Mode
		{
			get
			{
				// A literal zero converts implicitly to the CopyModes enum, so no cast is needed
				// here.
				return 0;
			}
			
		}
		abstract public IPersistInfoObject InfoObject
		{
			get;
			
		}
	}
}
