// The sort order of a query: its sort dimensions in order, as an ORDER BY clause or as SortByInfos.
using System.Collections;
using System.Text;
using SortByInfo = BusinessObjects.Enterprise.Infostore.Internal.SortByInfo;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Collects sort dimensions in the order they are added and renders them either as an ORDER BY
	/// list or into a caller's list of SortByInfo.
	/// </summary>
	public class SortType
	{
		public const int NAME_ASC = 0;
		public const int UPDATE_TS_DESC = 1;

		/// <summary>
		/// addSortDimension indexes this array, so NAME_ASC (0) and UPDATE_TS_DESC (1) are the only
		/// accepted values; any other index throws IndexOutOfRangeException.
		/// </summary>
		private static readonly SortByInfo[] s_dimensions = {new SortByInfo("SI_NAME", true), new SortByInfo("SI_UPDATE_TS", false)};
		private IList m_dimensions = new ArrayList();

		public SortType()
		{
		}

		public SortType(int sortDimension)
		{
			addSortDimension(sortDimension);
		}

		public virtual void addSortDimension(int sortDimension)
		{
			m_dimensions.Add(s_dimensions[sortDimension]);
		}

		/// <summary>
		/// Example: NAME_ASC then UPDATE_TS_DESC gives "SI_NAME,SI_UPDATE_TS DESC". With no
		/// dimensions the result is an empty string.
		/// </summary>
		public virtual string OrderClause
		{
			get
			{
				StringBuilder order = new StringBuilder();
				foreach (SortByInfo info in m_dimensions)
				{
					if (order.Length > 0)
					{
						order.Append(',');
					}
					order.Append(info.PropertyName);
					if (!info.IsAscending)
					{
						order.Append(" DESC");
					}
				}
				return order.ToString();
			}
		}

		public virtual void GetSortByInfos(IList infos)
		{
			foreach (SortByInfo info in m_dimensions)
			{
				infos.Add(info);
			}
		}
	}
}
