using System.Collections;

namespace BusinessObjects.Enterprise.Lib.Collections
{
	/// <summary>
	///	Case insensitive string-to-string map
	/// </summary>
	public class CaseInsensMap : Hashtable
	{
		public CaseInsensMap() : base(new CaseInsensitiveHashCodeProvider(), new CaseInsensitiveComparer())
		{
		}
	}
}
