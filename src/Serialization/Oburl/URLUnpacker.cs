using System;

using BusinessObjects.Enterprise.Tracing.Internal;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl 
{
	/// <summary>
	/// URLUnpacker is a stateful URL parameter string parser that sends
	/// both id and value one at a time.
	/// <ul>
	///   <li>output.id id</li>
	///   <li>output.value value</li>
	/// </ul>
	/// where output is an instance of Output inner class.
	/// </summary>
	public class URLUnpacker 
	{
		/// <summary>
		/// m_url is the string buffer where we'll be parsing from
		/// </summary>
		private String m_url;

		/// <summary>
		/// m_offset is the current parse position in m_url
		/// </summary>
		private int m_offset;

		/// <summary>
		/// m_delimiter is token delimiter we're using  (since 
		/// this class also does little string parsing
		/// </summary>
		private char m_delimiter;

		private static readonly ITracer LOG =
			EnterpriseTraceManager.getLogger("BusinessObjects.Enterprise.Ras21.Serialization.Oburl.URLUnpacker");


		/// <summary>
		/// provides access to unpacker object
		/// </summary>
		/// <returns> this<br>
		/// </returns>
		public virtual URLUnpacker NestedUnpacker
		{
			get
			{
				return  this;
			}
		}

		/// <summary>
		/// This constructor uses a delimiter char of '&'
		/// </summary>
		public URLUnpacker() 
		{
			m_url = null;
			m_delimiter = '&';
		}

		/// <summary>
		/// This constructor specifies the delimiter char to use.
		/// </summary>
		/// <param name="delimiter"> of the serialized property pairs using a URL syntax,
		/// typically one should uses '&', '+', or ';'
		/// </param>
		public URLUnpacker(char delimiter) 
		{
			m_delimiter = delimiter;
		}

		/// <summary> 
		/// Initializes parser on an url format serializatio
		/// in its store
		/// </summary>
		/// <param name="url"> a URL-serialized string
		/// </param>
		public virtual void initialize(String url) 
		{
			m_url = url;
			m_offset = 0;
		}
		
		/// <summary>
		/// Test for the existence of more elements to parse
		/// <br> </br>
		/// </summary>
		/// <returns> true if there are more elements to parse
		/// </returns>
		public virtual bool hasNext() 
		{
			LOG.AssertNotNull(m_url, "m_url");
			return  m_offset < m_url.Length;
		}
		
		/// <summary>
		/// Unpacks the next property pair and return.
		/// </summary>
		/// <returns> the next property pair, or null when there
		/// 		  are no more pairs
		/// </returns>
		public virtual Output next() 
		{
			if (hasNext()) 
			{
				int equals = m_url.IndexOf('=', m_offset);

				// must have non-empty name
				LOG.Assert(equals != - 1, "next(): must have non-empty name");

				int amp = m_url.IndexOf(m_delimiter, equals);
				if (amp == - 1) 
				{
					amp = m_url.Length;
				}

				//shouldn't be any weird =s in the id, so assume that the id
				//  is in the range [m_offset, index of equals)
				String sId = m_url.Substring(m_offset, equals - m_offset);
				
				//we assume the value is a string, so we decode
				//it blindly as a string.	
				String sValue = null;
				try 
				{
					sValue = URLDecoder.decode(m_url.Substring(equals + 1, amp - (equals + 1)));
				}
				catch (System.Exception e) 
				{
					// a value that cannot be decoded is left as null
				}

				// invariant: successfully consumed the next property pair
				m_offset = amp + 1;

				return  new Output(sId, sValue, 0);
			}
			else
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void remove() 
		{
			return;
		}

		/// <summary>
		/// One parsed property pair.
		/// </summary>
		public class Output
		{
			// Output
			public String m_id;
			public Object m_value;
			public int m_flags;
			
			internal Output()
			{
			}

			public Output(String id, Object value_Renamed, int flags)
			{
				m_id = id;
				m_value = value_Renamed;
				m_flags = flags;
			}
		}
	}

}
