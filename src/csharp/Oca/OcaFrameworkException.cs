/*
 * Defines the framework's exception types. Each nested type derives from OCAFrameworkException and
 * sends an array of message values plus an optional cause to AbstractException. Each nested
 * constructor fixes which arguments go into that array and in what order.
 */
using System;
using BusinessObjects.Enterprise.Lib.Exception;

namespace BusinessObjects.Enterprise.OcaFramework
{
	public class OCAFrameworkException : AbstractException
	{
		/// <summary>
		/// Takes the message values as an array rather than as one text, so subclasses can pass any
		/// number of them; cause may be null.
		/// </summary>
		public OCAFrameworkException(String[] message, System.Exception cause) : base(message, cause)
		{
		}
		public class ServerErrorException : OCAFrameworkException
		{
			public ServerErrorException(String server, System.Exception e) : base(new String[]{server}, e)
			{
			}
		}
		public class LogonFailoverException : OCAFrameworkException{
			public LogonFailoverException(String server, System.Exception e) : base(new String[]{server}, e)
			{
			}
		}
		public class NotFoundInDirectoryException : OCAFrameworkException
		{
			public NotFoundInDirectoryException(String server, System.Exception e) : base(new String[]{server}, e)
			{
			}
		}
		public class InvalidCmsPortException : OCAFrameworkException
		{
			public InvalidCmsPortException(String server, System.Exception e) : base(new String[]{server}, e)
			{
			}
		}
		public class CmsSocketException : OCAFrameworkException
		{
			public CmsSocketException(String server, System.Exception e) : base(new String[]{server}, e)
			{
			}
		}
		public class ServiceConnectionException : OCAFrameworkException
		{
			/// <summary>
			/// Stores service, server and cms in that order; the overload below stores the same
			/// values with a null cause.
			/// </summary>
			public ServiceConnectionException(String service, String server, String cms, String uri, System.Exception e) : 
			    base(new String[]{service, server, cms}, e)
			{
			}
			public ServiceConnectionException(String service, String server, String cms, String uri) : 
			    base(new String[]{service, server, cms}, null)
			{
			}
		}
		public class ServiceListingException : OCAFrameworkException
		{
			/// <summary>
			/// Stores server then cms, together with the given cause.
			/// </summary>
			public ServiceListingException(String server, String cms, String uri, System.Exception e) : 
			    base(new String[]{server, cms}, e)
			{
			}
		}
		public class ClusterDownException : OCAFrameworkException
		{
			/// <summary>
			/// Stores only the server name, with no cause.
			/// </summary>
			public ClusterDownException(String server) : base(new String[]{server}, null)
			{
			}

		}
		public class CmsNotUniqueException : OCAFrameworkException
		{
			/// <summary>
			/// Passes an empty array and a null cause, so the exception carries no values.
			/// </summary>
			public CmsNotUniqueException() : base(new String[]{}, null)
			{
			}
		}
		public class AllServersDownException : OCAFrameworkException
		{
			/// <summary>
			/// The array keeps the parameter order: cms, cluster, kind, then criteria.
			/// </summary>
			public AllServersDownException(String cms, String cluster, String kind, String criteria, System.Exception cause) : 
			   base(new String[]{cms, cluster, kind,criteria}, cause)
			{
			}
		}
		public class CommunicationErrorException : OCAFrameworkException
		{
			public CommunicationErrorException(String server, System.Exception cause) : 
			   base(new String[]{server}, cause)
			{
			}
		}
		public class ServerGroupNotFoundException : OCAFrameworkException
		{
			/// <summary>
			/// groupIDs is stored as one string, ahead of the server.
			/// </summary>
			public ServerGroupNotFoundException(String groupIDs, String server,  System.Exception cause) : 
			   base(new String[]{groupIDs, server}, cause)
			{
			}

		}
		public class ServiceNotFoundException : OCAFrameworkException
		{
			public ServiceNotFoundException(String service, String server) : 
			   base(new String[]{service, server}, null)
			{
			}
		}
		public class SSLMissingArgument : OCAFrameworkException
		{
            public SSLMissingArgument(String name)
                : base(new String[] { name }, null)
            {
            }
        }
		public class SSLFileOpenError : OCAFrameworkException
		{
			/// <summary>
			/// ex must not be null, because ex.Message is read while the array is built, before the
			/// base constructor runs.
			/// </summary>
			public SSLFileOpenError(String filename, System.Exception ex) : 
			   base(new String[]{filename,ex.Message}, ex)
			{

			}
		}

	}
}
