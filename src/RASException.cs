using System;

namespace BusinessObjects.Enterprise.Ras21 
{
	///<summary>
	/// RASException represents an exception raised in the
	/// RAS framework.
	/// </summary>
	public class RASException : System.Exception
	{
		/// <summary>
		/// Internal error code which can be used by the user to process
		/// the exception.
		/// </summary>
		public const int ErrorInternal = 0;
		
		/// <summary>
		/// Error code indication request timeout.
		/// </summary>
		public const int ErrorTimeout = 1;
		
		/// <summary>
		/// Error code indicating service is temporarily unavailable
		/// </summary>
		public const int ErrorTryAgain = 2;
		
		/// <summary>
		/// Error code indicating the request failed
		/// </summary>
		public const int ErrorFailure = 3;
		
		/// <summary>
		/// Release-specific error code.  This code is valid only in the code
		/// release in which it was defined.
		/// </summary>
		private int m_errorCode;
		
		/// <summary>
		/// Text string which uniquely defines this error in the list of all
		/// known error codes.   Use this to build a unified english-language
		/// source of all error codes issued.  Codes should be of form RASLIB%d
		/// where %d is a current number.
		/// </summary>
		private string m_rootCause;

		/// <summary>
		/// Constructs an exception with an error code, a display message,
		/// a root cause and a debug message.
		/// </summary>
		/// <param name="nErrorCode"> int containing a Error code that should be one of
		/// RASException.ErrorXXXX (Timeout, Failure, TryAgain, Internal)
		/// </param>
		/// <param name="message"> String containing localized error message
		/// to be displayed.
		/// </param>
		/// <param name="rootCause"> Root cause as defined by 2.1 framework.
		/// </param>
		/// <param name="debugMessage"> Raw message for internal engineering use.
		/// </param>
		public RASException(int nErrorCode, String message, String rootCause, String debugMessage) : base(message)
		{
			m_errorCode = nErrorCode;
			m_rootCause = rootCause;
			m_debugMessage = debugMessage;
		}

		
		/// <summary>
		/// Constructs an exception with an error code, a display message,
		/// a root cause, a debug message and an inner exception.
		/// </summary>
		/// <param name="nErrorCode"> int containing a Error code that should be one of
		/// RASException.ErrorXXXX (Timeout, Failure, TryAgain, Internal)
		/// </param>
		/// <param name="message"> String containing localized error message
		/// to be displayed.
		/// </param>
		/// <param name="rootCause"> Root cause as defined by 2.1 framework.
		/// </param>
		/// <param name="debugMessage"> Raw message for internal engineering use.
		/// </param>
		/// <param name="cause"> the cause of this exception in the server/rib layer of the RAS framework.
		/// </param>
		public RASException(int nErrorCode, String message, String rootCause, 
			String debugMessage, System.Exception cause) : base(message, cause)
		{
			m_errorCode = nErrorCode;
			m_rootCause = rootCause;
			m_debugMessage = debugMessage;
		}


		/// <summary>
		/// </summary>
		/// <returns> String that is the root cause of the error.
		/// This can be used for display purposes or potentially for end user
		/// debugging.
		/// Use the root cause for end user purpose ONLY, and not in any code - 
		/// the possible values of this is uncontrolled and may change.
		/// </returns>
		public virtual String RootCause
		{
			get
			{
				return m_rootCause;
			}
			
		}

		/// <summary>
		/// </summary>
		/// <returns> String that is the server side debugging message (not localized),
		/// suitably to be printed to a log file or other log mechanism.
		/// It is for debugging and logging purpose ONLY - 
		/// do NOT rely on the semantics of this value as it cannot be guaranteed.
		/// </returns>
		public virtual String DebugString
		{
			get
			{
				return m_debugMessage;
			}
			
		}

		/// <summary> Retrieves the error code (One of the predefined error codes,
		/// beginning with the word "Error", in RASException).
		/// </summary>
		/// <returns> Int Error Code suitable for comparison to one of the
		/// RASException.ErrorXXXX (Timeout, Failure, TryAgain, Internal)
		/// </returns>
		public virtual int ErrorCode
		{
			get
			{
				return m_errorCode;
			}
			
		}
		private String m_debugMessage;

		/// <summary>
		/// Converts an error code into a readable error name.
		/// </summary>
		private String errorCodeAsString()
		{
			String errorString;
			
			switch (m_errorCode)
			{
				
				case RASException.ErrorInternal: 
					errorString = "ErrorInternal";
					break;
				
				case RASException.ErrorTimeout: 
					errorString = "ErrorTimeout";
					break;
				
				case RASException.ErrorFailure: 
					errorString = "ErrorFailure";
					break;
				
				case RASException.ErrorTryAgain: 
					errorString = "ErrorTryAgain";
					break;
				
				default: 
					errorString = "Unknown ErrorCode";
					break;

			}
			return errorString;
		}


		/// <summary>
		/// Returns a String representation of this exception
		/// including error code and the messages of all nested exceptions.
		/// </summary>
		/// <returns> String with the error code, and for each exception in the
		/// 		chain its message, root cause and debug information
		/// </returns>
		public virtual String toDebugString()
		{
			
			String dbgErrorInfo = errorCodeAsString() + ":\n";
			
			// walk the chain of nested exceptions
			for (System.Exception next = this; next != null; next = next.InnerException)
			{
				if (next is RASException)
				{
					RASException rasExceptionNext = (RASException) next;
					
					dbgErrorInfo += (rasExceptionNext.Message + " [" + 
					                 rasExceptionNext.RootCause + "] Debug: " + 
					                 rasExceptionNext.DebugString + "\n");
				}
				else
				{
					dbgErrorInfo += next + "\n";
				}
			}
			
			return dbgErrorInfo;
		}

		/// <summary>
		/// Returns a human readable String describing the
		/// exception: error code, message and root cause.
		/// </summary>
		/// <returns> String exception message		
		/// 
		/// </returns>
		public override System.String ToString()
		{
			String result;
			
			result = errorCodeAsString() + ": " + Message + 
			         " [" + RootCause + "]" + "\n";
			
			
			return result;
		}
	}
}
