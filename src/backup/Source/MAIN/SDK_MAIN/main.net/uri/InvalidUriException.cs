using System;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	/// <summary>
	/// Thrown when an invalid URI is parsed.
	/// </summary>
	[Serializable]
	public class InvalidUriException : UriException
	{
		/// <summary>
		/// Creates a new exception with the supplied message.
		/// </summary>
		public InvalidUriException(String uri) : base(new String[]{uri}, null)
		{
		}
	}
}
