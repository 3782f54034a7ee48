// A right's id with the resource ids of its description and category.
using System.Globalization;
using BusinessObjects.Enterprise.Lib;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	public class RightID : IPersistRightID
	{
		protected internal int m_id;
		private string m_description;
		private string m_category;

		public RightID(int id) : this(id, null, null)
		{
		}

		public RightID(int id, string description, string category)
		{
			m_id = id;
			m_description = description;
			m_category = category;
		}

		public virtual int ID
		{
			get
			{
				return m_id;
			}
		}

		public virtual bool IsOwner
		{
			get
			{
				// True when m_id shares any set bit with SecurityIDs.OWNER, so the right id acts
				// as a bit flag here.
				return (m_id & BusinessObjects.Enterprise.Security.Internal.SecurityIDs.OWNER) != 0;
			}
		}

		public virtual string DescriptionID
		{
			get
			{
				return m_description;
			}
		}

		public virtual string CategoryID
		{
			get
			{
				return m_category;
			}
		}

		public virtual string GetDescription(CultureInfo locale)
		{
			// The resource key is m_description, or the decimal id when no description was given.
			// For example, id 3 with a null description looks up "3". The locale argument is not
			// used.
			string result = ResMgr.GetString(m_description == null ? m_id.ToString() : m_description);
			// When the lookup returns null, the result falls back to m_description. If that is
			// also null, the method returns null.
			return result == null ? m_description : result;
		}

		public override bool Equals(object obj)
		{
			// Equality and GetHashCode use only m_id. Two RightIDs with one id but different
			// descriptions are therefore equal and hash alike, and subclasses such as
			// AbstractRight inherit this.
			return obj is RightID && ((RightID) obj).m_id == m_id;
		}

		public override int GetHashCode()
		{
			return m_id;
		}
	}
}
