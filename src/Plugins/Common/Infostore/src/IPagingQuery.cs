// Paged queries of the InfoStore (implemented by Internal.PagingQuery).
namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Declares a paged InfoStore query. setParameters takes the tables, a property set, a
	/// SearchPattern and a SortType, and getPage returns one page of info objects. IPagingQuery
	/// adds page and range navigation and the queries for its current position. The PropertySet
	/// constants are bit flags that combine.
	/// </summary>
	public interface IPagingQueryBase
	{
		IInfoStore InfoStore {get;}
		string Tables {get;}
		int ItemsPerPage {get;set;}
		int PagesPerRange {get;set;}
		void setParameters(string tables, int propSet, SearchPattern pattern, SortType sortBy);
		IInfoObjects getPage();
		void clear();
	}

	public struct IPagingQueryBaseFields
	{
		/// <summary>The property sets a query can return (QuerySettings.ToFields).</summary>
		public struct PropertySet
		{
			public const int DefaultProps = 1;
			public const int StandardProps = 2;
			public const int ScheduleProps = 4;
			/// <summary>
			/// AllProps is 1 | 2 | 4 = 7, so it asks for all three sets at once.
			/// </summary>
			public const int AllProps = 7;
		}
	}

	public interface IPagingQuery : IPagingQueryBase
	{
		int CurrPageNumber {get;set;}
		bool HasPrevPage {get;}
		bool HasNextPage {get;}
		bool HasPrevRange {get;}
		bool HasNextRange {get;}
		int RangeFirstPageNumber {get;}
		int RangeLastPageNumber {get;}
		void moveToFirstPage();
		void moveToLastPage();
		void moveToPreviousPage();
		void moveToNextPage();
		void moveToPreviousRange();
		void moveToNextRange();
	}
}
