using System.Collections;

using System.Collections.Specialized;

namespace BusinessObjects.Enterprise.Lib.Collections
{
	/// <summary>
	///	Case insensitive string-to-string hash map
	/// </summary>
	public class CaseInsensHashMap : Hashtable
	{
		/// <summary>
		/// CaseInsensitive hashtable
		/// </summary>
		public CaseInsensHashMap() : base(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer())
		{
		}

		/// <summary>
		/// CaseInsensitive hashtable with an initial capacity
		/// </summary>
		public CaseInsensHashMap(int size) : base(size, new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer())
		{
		}

		/// <summary>
		/// CaseInsensitive hashtable - makes clone
		/// </summary>
		public CaseInsensHashMap(IDictionary i) : base(i, new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer())
		{
		}


		/// <summary>
		/// Converts NameValueCollections to CaseInsensitiveHashMap
		/// </summary>
		public CaseInsensHashMap(NameValueCollection c) : base(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer())
		{
			foreach (string key in c.Keys)
			{
				this.Add(key, c[key]);
			}
		}
	}
}
