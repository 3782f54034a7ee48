/*
 * Incoming reply header read from the server. deserialize checks the class ID, then reads the
 * cookie, a nested ErrorDescription and two save flags, and reads a save-as DocumentId only when
 * the save-as flag is true. ErrorDescription keeps an error code and a Stack of ErrorInfo entries;
 * its getters read the top entry. Both serialize methods write nothing, so these types are only
 * read.
 */
using System;
using System.Collections;
using System.Globalization;

using BusinessObjects.Enterprise.Ras21.Serialization;

namespace BusinessObjects.Enterprise.Ras21.Messages
{
    /// <summary>
    /// Result
    /// </summary>
    public class Result : IServerSerializable
    {
        /// <summary>
        /// An error code taken from the constants below, plus a stack of message, root-cause and
        /// debug triples whose top entry is the most recent.
        /// </summary>
        public class ErrorDescription : IServerSerializable
        {
            public const short ErrorInternal = 0; // RAS crashed, ...
            public const short ErrorTimeout = 1;  // timed out waiting for data, CMS, ...
            public const short ErrorTryAgain = 2; // request should be retried
            public const short ErrorFailure = 3;  // error from some externally processed request, ...
            public const short ErrorFlushCache = 4; // Flush all internal caches and retry

            /// <summary>
            /// One level of the error stack; its three fields are stored exactly as passed, nulls
            /// included.
            /// </summary>
            public class ErrorInfo
            {
                public string message = null;
                public string rootCause = null;
                public string debugInfo = null;
                public ErrorInfo(string message, string rootCause, string debugInfo)
                {
                    this.message = message;
                    this.rootCause = rootCause;
                    this.debugInfo = debugInfo;
                }
            }
			
            private const string CLASSID = "C";
            private const string ERRORCODE = "E";
            private const string MESSAGESTACK = "M";
            private const string DEBUGSTACK = "D";
            private const string ROOTCAUSESTACK = "R";
            private int m_errorCode;
            /// <summary>
            /// The default constructor leaves this stack empty until deserialize fills it;
            /// getMessage, getRootCause and getDebugString Peek the stack, which throws
            /// InvalidOperationException while it is empty.
            /// </summary>
            private Stack m_stack = new Stack();

            public ErrorDescription()
            {
                // Defaults to ErrorInternal, so an instance that deserialize never fills still
                // reports code 0.
                m_errorCode = ErrorInternal;
            }

            public ErrorDescription(int nErrorCode, string message, string rootCause, string debugString)
            {
                m_errorCode = nErrorCode;
                ErrorInfo info = new ErrorInfo(message, rootCause, debugString);
                m_stack.Push(info);
            }

            public ErrorDescription(int nErrorCode, string message, string rootCause, string debugString, ErrorDescription ex)
            {
                m_errorCode = nErrorCode;
                // Takes the same Stack object as ex, not a copy, so the entry pushed next is also
                // on top of ex's stack and ex's getters then return the new entry.
                m_stack = ex.m_stack;
                ErrorInfo info = new ErrorInfo(message, rootCause, debugString);
                m_stack.Push(info);
            }
			
            public string getMessage()
            {
                return ((ErrorInfo)m_stack.Peek()).message;
            }
            public string getRootCause()
            {
                return ((ErrorInfo)m_stack.Peek()).rootCause;
            }

            public string getDebugString()
            {
                return ((ErrorInfo)m_stack.Peek()).debugInfo;
            }

            /// <summary>
            /// Returns the live stack, so changes made by the caller affect this object.
            /// </summary>
            public Stack getExceptionStack()
            {
                return m_stack;
            }

            public int getErrorCode()
            {
                return m_errorCode;
            }
			
            public virtual void serialize(IServerSerializer iSerializer)
            {
            }
			
            /// <summary>
            /// Deserialize
            /// </summary>
            /// <param name="iDeserializer">The deserializer</param>
            /// <param name="locale">the locale</param>
            public virtual void deserialize(IServerDeserializer iDeserializer, CultureInfo locale)
            {
                // if the object is an OError, read the custom code
                if (iDeserializer.ObjectName.Equals(CLASSID))
                {
                    m_errorCode = iDeserializer.getInteger(ERRORCODE, locale);
                    string[] m = iDeserializer.getStringArray(MESSAGESTACK, locale);
                    string[] r = iDeserializer.getStringArray(ROOTCAUSESTACK, locale);
                    string[] d = iDeserializer.getStringArray(DEBUGSTACK, locale);
                    // The three arrays are parallel, index i of each making one ErrorInfo, so
                    // their lengths must match or a SerializationException is thrown.
                    if (m.GetLength(0) != r.GetLength(0) || 
                        m.GetLength(0) != d.GetLength(0))
                    {
                        throw new SerializationException(RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, locale, MESSAGESTACK, null, null), "LIBRAS5014", "String arrays of different sizes");
                    }

                    // Read the arrays in reverse order. This way, topmost Exception will be first
                    // in the reconstructed Stack
                    m_stack = new Stack();
                    // Walks from the last index down to 0, so entry 0 is pushed last and ends on
                    // top. For messages {"top", "cause"}, "cause" is pushed first, then "top", and
                    // getMessage returns "top".
                    for (int i = m.GetLength(0) - 1; i >= 0; i--)
                    {
                        ErrorInfo info = new ErrorInfo(m[i], r[i], d[i]);
                        m_stack.Push(info);
                    }
                }
                else
                {
                    // Any object name other than this class ID is rejected, and m_errorCode and
                    // m_stack keep their previous values.
                    throw new SerializationException(RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, locale, iDeserializer.ObjectName), "RASLIB5015", "Wrong class name");
                }
            }
        }

        public ErrorDescription getError() 
        {
            return m_errorDescription;
        }

        public string getCookie() 
        {
            return m_cookie;
        }
        
        public bool getIsSaveRequest() 
        {
            return m_isSaveRequest;
        }

        public bool getIsSaveAsRequest() 
        {
            return m_isSaveAsRequest;
        }

        public GetConnection.DocumentId getSaveAsDocumentId() 
        {
            return m_saveAsDocumentId;
        }

        public virtual void serialize(IServerSerializer iSerializer) 
        {
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        /// <param name="iDeserializer">The deserializer</param>
        /// <param name="locale">the locale</param>
        public virtual void deserialize(IServerDeserializer iDeserializer, CultureInfo locale)
        {
            // The class ID is checked before any field is read, so a mismatch leaves this Result
            // unchanged.
            if (!iDeserializer.ObjectName.Equals(CLASSID))
            {
                throw new SerializationException(RASException.ErrorInternal, RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, locale, iDeserializer.ObjectName), "RASLIB5016", "Wrong class name");
            }

            m_cookie = iDeserializer.getString(COOKIE, locale);

            // A fresh ErrorDescription is supplied each time, so the error read here does not
            // share a stack with any earlier one.
            m_errorDescription = (ErrorDescription)iDeserializer.getObject(ERRORDESC, new ErrorDescription(), locale);
            m_isSaveRequest = iDeserializer.getBoolean(ISSAVEREQUEST, locale);
            m_isSaveAsRequest = iDeserializer.getBoolean(ISSAVEASREQUEST, locale);

            // The save-as ID is present in the data only when the flag is true. Otherwise it is
            // not read, and m_saveAsDocumentId keeps its previous value, null on a new Result.
            if (m_isSaveAsRequest == true)
            {
                m_saveAsDocumentId = (GetConnection.DocumentId)iDeserializer.getObject(SAVEASDOCUMENTID, new GetConnection.DocumentId(), locale);
            }
        }
		
        private const string CLASSID = "RS";
        private const string COOKIE = "C";
        private const string ERRORDESC = "E";
        private const string ISSAVEREQUEST = "S";
        private const string ISSAVEASREQUEST = "A";
        private const string SAVEASDOCUMENTID = "D";

        private string m_cookie;
        private ErrorDescription m_errorDescription;

        private bool m_isSaveRequest = false;
        private bool m_isSaveAsRequest = false;
        private GetConnection.DocumentId m_saveAsDocumentId = null;
    }

}
