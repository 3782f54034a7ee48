using System;

using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.Lib.Uri
{
	/// <summary>
	/// Base exception for URI errors.
	/// </summary>
	[Serializable]
	public class UriException : SILibException
	{
		public UriException(string[] message, System.Exception cause) : base(message, cause)
		{
		}
	}
}
