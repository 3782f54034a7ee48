/*
 * Serves as the base for exceptions whose Message is a localized resource string looked up by an
 * id. The id is either passed in, or taken from the concrete type name with a trailing "Exception"
 * removed. Optional parameters are filled in with String.Format. Detail appends the cause,
 * following nested AbstractException causes recursively. Clone returns a shallow copy.
 */
namespace BusinessObjects.Enterprise.Lib.Exception
{
	using ILogger = BusinessObjects.Enterprise.Lib.Tracing.ILogger;
	using TraceManager = BusinessObjects.Enterprise.Lib.Tracing.TraceManager;

	/// <summary>
	/// AbstractException
	/// </summary>
	public abstract class AbstractException : System.Exception, System.ICloneable
	{
		/// <summary>
		/// Message parameters
		/// </summary>
		private readonly System.String[] m_messageParams;
		private readonly System.String m_locID;
		
		private readonly System.Exception m_cause = null;
		
		public System.Exception Cause
		{
			get { return m_cause; }
		}
		
		public override System.String Message
		{
			get { return getMessage(); }
		}
		
		/// <summary>
		/// When the cause is itself an AbstractException, its Detail is embedded through
		/// IDS_ABSTRACTEXCEPTION_CAUSE2, so the whole chain is included. Any other cause
		/// contributes only its ToString text, through IDS_ABSTRACTEXCEPTION_CAUSE1.
		/// </summary>
		public virtual System.String Detail
		{
			get
			{
				System.String result = getMessage();
				
				if (m_cause != null)
				{
					result += System.Environment.NewLine;
					
					if (m_cause is AbstractException)
					{
						System.String msg = ResMgr.GetString("IDS_ABSTRACTEXCEPTION_CAUSE2");
						
						System.String detail = ((AbstractException) m_cause).Detail;
						result += System.String.Format(msg, m_cause.ToString(), detail);
					}
					else
					{
						System.String msg = ResMgr.GetString("IDS_ABSTRACTEXCEPTION_CAUSE1");
						result += System.String.Format(msg, m_cause.ToString());
					}
				}
				return result;
			}
			
		}
		
		protected internal System.String[] MessageParams
		{
			get { return m_messageParams; }
		}
		
		// our logger
		private static readonly ILogger LOG = TraceManager.getLogger(typeof (AbstractException).FullName);
		
		/// <summary>
		/// Derives the id from the type name. A nested type uses the text after '+', and any other
		/// type uses the text after the last '.'. For example, a type named
		/// Lib.FileNotFoundException gets the id "FileNotFound".
		/// </summary>
		protected internal AbstractException(System.String[] message, System.Exception cause)
		{
			
			m_cause = cause;
			
			m_messageParams = message;
			
			if (this.GetType().MemberType == System.Reflection.MemberTypes.NestedType)
			{
				int nLastDotIndex = this.GetType().FullName.LastIndexOf('+');
				System.Diagnostics.Trace.Assert(nLastDotIndex > 0);
				m_locID = this.GetType().FullName.Substring(nLastDotIndex + 1);
			}
			else
			{
				int nLastDotIndex = this.GetType().FullName.LastIndexOf('.');
				System.Diagnostics.Trace.Assert(nLastDotIndex > 0);
				m_locID = this.GetType().FullName.Substring(nLastDotIndex + 1);
			}
			
			// XYZexception -> XYZ
			if (m_locID.Substring(m_locID.Length - "Exception".Length) == "Exception")
			{
				m_locID = m_locID.Substring(0, (m_locID.Length - "Exception".Length) - (0));
			}
		}
		
		protected internal AbstractException(System.String locID, System.String[] messageParams, System.Exception cause)
		{
			m_messageParams = messageParams;
			m_locID = locID;
			m_cause = cause;
		}
		
		/// <summary>
		/// With a cause present, the cause text appears on its own and again inside Detail.
		/// </summary>
		public override System.String ToString()
		{
			System.String result;
			if (m_cause == null)
			{
				result = base.ToString();
			}
			else
			{
				result = System.String.Format("{0}{1}cause:{2}{3}detail:{4}", base.ToString(), System.Environment.NewLine, m_cause.ToString(), System.Environment.NewLine, Detail);
			}
			
			return result;
		}
		
		/// <summary>
		/// With no id, returns the base exception message and logs that. With an id that is missing
		/// from the resources, returns the id itself, unformatted. Otherwise the resource text is
		/// formatted with the parameters; for example, "File {0} missing" with ["a.txt"] gives
		/// "File a.txt missing".
		/// </summary>
		public virtual System.String getMessage()
		{
            System.String result;
			if (m_locID == null)
			{
				result = base.Message;
				LOG.info("BaseLibException called without a stringres ID");
			}
			else
			{
				// get the localized version
				result = ResMgr.GetString(m_locID);
				if (result == null)
				{
					result = m_locID;
					LOG.warn("BaseLibException: Unable to find stringres ID: " + m_locID);
				}
				else if (m_messageParams != null)
				{
					result = System.String.Format(result, m_messageParams);
				}
			}
			
			return result;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the clone shares the message parameter array
		/// and the cause with the original.
		/// </summary>
		public virtual System.Object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
