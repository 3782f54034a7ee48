// A right or limit of a principal on an object, as loaded from and saved to the CMS.
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// Adds three state flags to RightID. Subclasses set them when they implement the abstract load
	/// and save methods.
	/// </summary>
	internal abstract class AbstractRight : RightID
	{
		/// <summary>
		/// Existing reads m_exists but offers no setter, so only this class or a subclass assigns
		/// it. No accessor for m_dirty is declared here.
		/// </summary>
		protected internal bool m_exists;
		protected internal bool m_inherited;
		protected internal bool m_dirty;

		protected internal AbstractRight(int id, string description, string category) : base(id, description, category)
		{
		}

		public virtual bool Existing
		{
			get
			{
				return m_exists;
			}
		}

		public virtual bool IsInherited
		{
			get
			{
				return m_inherited;
			}
			set
			{
				m_inherited = value;
			}
		}

		/// <summary>
		/// Each method takes an object id, a principal id and a type string. LoadRights also takes
		/// an aggrMode int.
		/// </summary>
		public abstract void PreloadRights(ICacheControllerAdmin cacheAdmin, int objectID, int principalID, string type);

		public abstract void LoadRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type, int aggrMode);

		public abstract void SaveRights(IRightsAdmin rightsAdmin, int objectID, int principalID, string type);
	}
}
