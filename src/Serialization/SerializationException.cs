/*
 * Derives a serialization-specific exception from RASException, so a catch of this type takes only
 * these errors while error code, root cause and debug text keep working as in RASException.
 */
using System;

namespace BusinessObjects.Enterprise.Ras21.Serialization 
{
	/// <summary> Represents serialization exceptions in Ras21</summary>
	public class SerializationException : RASException 
	{
		/// <summary>
		/// Internal constructors let only code in this assembly raise it; each passes every
		/// argument unchanged to the matching RASException constructor.
		/// </summary>
		internal SerializationException(int nErrorCode, String message, String rootCause, String debugString) 
			: base(nErrorCode, message, rootCause, debugString) 
		{
		}

		internal SerializationException(int nErrorCode, String message, String rootCause, String debugString,
			System.Exception ex) : base(nErrorCode, message, rootCause, debugString, ex) 
		{
		}
	}

}
