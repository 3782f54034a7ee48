using System;

namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>
	/// Represents an exception that is thrown by RAS when some 
	/// connection-level error has occurred.
	/// </summary>
	public class RASConnectionException : RASException {
		//
        // Friend constructors
        //
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nErrorCode">Error code for exception</param>
		/// <param name="message">Description of exception</param>
		/// <param name="rootCause">Message code for the exception</param>
		/// <param name="debugString">Debug string for the exception</param>
		internal RASConnectionException(int nErrorCode, string message, string rootCause, string debugString) 
			: base(nErrorCode, message, rootCause, debugString) {
		} // End RASConnectionException()
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="nErrorCode">Error code for exception</param>
		/// <param name="message">Description of exception</param>
		/// <param name="rootCause">Message code for the exception</param>
		/// <param name="debugString">Debug string for the exception</param>
		/// <param name="ex">Linked exception</param>
		internal RASConnectionException(int nErrorCode, string message, string rootCause, 
             string debugString, System.Exception ex) : base(nErrorCode, message, rootCause, debugString, ex) {
		} // End RASConnectionException()

	} // End class RASConnectionException
}
