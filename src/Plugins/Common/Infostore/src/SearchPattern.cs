// The WHERE criteria of a container or paged query (parent and object id).
using System.Text;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Keeps an optional parent id and object id, each -1 when unset, and builds a WHERE clause
	/// from whichever of them are set, joined by AND.
	/// </summary>
	public class SearchPattern
	{
		private int m_parentID = -1;
		private int m_id = -1;

		public virtual int ParentID
		{
			get
			{
				return m_parentID;
			}
			set
			{
				m_parentID = value;
			}
		}

		public virtual int ID
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}

		/// <summary>
		/// Example: ParentID 12 and ID 40 give "SI_PARENTID = 12 AND SI_ID = 40". With both at -1
		/// the result is an empty string.
		/// </summary>
		public virtual string generateWhereClause()
		{
			StringBuilder where = new StringBuilder();
			if (m_parentID != -1)
			{
				where.Append("SI_PARENTID = ").Append(m_parentID);
			}
			if (m_id != -1)
			{
				if (where.Length > 0)
				{
					where.Append(" AND ");
				}
				where.Append("SI_ID = ").Append(m_id);
			}
			return where.ToString();
		}
	}
}
