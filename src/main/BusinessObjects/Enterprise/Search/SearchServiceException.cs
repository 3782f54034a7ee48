/*
 * Carries a numeric search error code alongside the usual message. The public constants name the
 * known codes 0 to 4, and ID returns whichever code was passed to the constructor. SearchService
 * raises it with UNKNOWN_ERROR when the server reports an oca_abuse.
 */
using System;

namespace BusinessObjects.Enterprise.Search
{
    [Serializable]
    public class SearchServiceException : System.SystemException
    {
        private const long serialVersionUID = -4404036123262439977L;

        /// <summary>
        /// unknown error
        /// </summary>
        public const int UNKNOWN_ERROR = 0;
        
        public const int NO_INDEX = 1;
        
        public const int INVALID_SEARCH = 2;
        
        public const int ALREADY_INDEXING = 3;
        
        public const int INDEXING_FAILURE = 4;
        
        /// <summary>
        /// The message is left at the base class default, so only the code describes the failure.
        /// </summary>
        public SearchServiceException(int id)
        {
            this.id = id;
        }
        
        public SearchServiceException(int id, System.String message):base(message)
        {
            this.id = id;
        }
        
        public int ID
        {
	        get
	        {
                return id;
	        }
            
        }
        
        private int id;
    }
}
