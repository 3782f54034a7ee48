/*
 * Describes the search server's client. The search overloads return either a formatted string or a
 * SearchResult object. CreateDocument takes a request, which NewCreateDocumentRequest creates.
 */
using System;

namespace BusinessObjects.Enterprise.Search
{
    /// <summary>The search server's client: indexing, searches and new documents.</summary>
    public interface ISearchService
    {
        string ServerName { get; }
        System.String index();
        /// <summary>
        /// The asynchronous flag chooses whether indexing runs asynchronously; index() takes none.
        /// </summary>
        System.String index(bool asynchronous);
        SearchOptions defaultSearchOptions();
        System.String search(System.String query, System.String format);
        /// <summary>
        /// Pages by begin and nb, while the next overload pages by page, pageSize and pageFactor.
        /// </summary>
        System.String search(System.String query, System.String[] categories, System.String format, int begin, int nb);
        System.String search(System.String query, System.String[] categories, System.String format, int page, int pageSize, float pageFactor);
        /// <summary>
        /// The SearchResult overloads drop the format argument. Only the last one accepts
        /// SearchOptions, such as those defaultSearchOptions returns.
        /// </summary>
        SearchResult search(System.String query, System.String[] categories);
        SearchResult search(System.String query, System.String[] categories, int page, int pageSize, float pageFactor);
        SearchResult search(System.String query, System.String[] categories, int page, int pageSize, float pageFactor, SearchOptions options);
        string CreateDocument(CreateDocumentRequest request);
        CreateDocumentRequest NewCreateDocumentRequest();
    }
}
