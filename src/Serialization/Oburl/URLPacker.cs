using BusinessObjects.Enterprise.Lib.Tracing;

using log4net;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl 
{
	/// <summary>
	/// URLPacker is a class that packages and URL-encodes all the bag 
	/// items one a time.  It works accorss server/client boundary.
	/// </summary>
	/// <seealso cref= URLUnpacker </seealso>
	public class URLPacker
	{
		// URLPacker
		// delimiter to use to separate each serialized value  
		private char m_delimiter = '&';
		
		/// <summary>
		/// provides access to the contained serializer
		/// </summary>
		/// <returns> this<br>
		/// </returns>
		public virtual URLPacker NestedPacker
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// default constructor uses the & as a delimiter
		/// </summary>
		public URLPacker()
		{
		}

		/// <summary>
		/// This constructor specifies the delimiter to use.
		/// </summary>
		public URLPacker(char delimiter)
		{
			m_delimiter = delimiter;
		}
		
		private static readonly ILogger LOG =
			TraceManager.getLogger(typeof(URLPacker).FullName);
	}

}
