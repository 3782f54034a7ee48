/*
 * Builds the SDK exception family: each nested type packs its arguments into a string array of
 * message parameters, converting numbers with Convert.ToString, and passes that array and an
 * optional cause to the base constructor. A few types pass a resource ID and parameter array
 * instead. The static map overloads turn CORBA and OCA framework exceptions into SDKException
 * instances, and send oca_abuse server errors to SDKServerException. The nested
 * SerializationException wraps an SDKException so it can be thrown as a .NET
 * SerializationException, and it takes its Message from the wrapped exception.
 */
using System;
using System.Runtime.Serialization;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Holder.Internal;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Exception {
    /// <summary>
    /// Base of the nested exception types below, except SerializationException; the subtypes differ
    /// only in which constructor they call and which strings they supply as parameters.
    /// </summary>
    public class SDKException : AbstractException {

        /// <summary>
        /// Parameter-array form: message holds the parameter strings the subclasses build, and
        /// several subclasses pass null here when their message takes no values.
        /// </summary>
        protected internal SDKException(String[] message, System.Exception cause):base(message,cause) {
        }

        /// <summary>
        /// Resource form: the caller names the resource ID itself, as SDKServerException,
        /// SdkBatchException, SecurityErrorException, PageServerErrorException and
        /// InvalidOperationException(string) do.
        /// </summary>
        protected internal SDKException(System.String resourceID,	System.String[] messageParams,	System.Exception cause):base(resourceID, messageParams, cause) {
        }

        /// <summary>
        /// The CORBA system exception becomes the cause of a CorbaSystemException, whose
        /// constructor receives it as a System.SystemException.
        /// </summary>
        public static new SDKException map(BusinessObjects.ThirdParty.OMG.CORBA.SystemException e)
        {
            return new SDKException.CorbaSystemException(e);
        }

        /// <summary>
        /// The user exception is first wrapped in a System.SystemException that copies its Message
        /// and keeps e as the inner exception, because CorbaUserException accepts only a
        /// System.SystemException.
        /// </summary>
        public static new SDKException map(UserException e)
        {
            return new SDKException.CorbaUserException(new System.SystemException(e.Message, e));
        }
        /// <summary>
        /// Server abuse records are handed to SDKServerException, which keeps e as its cause and
        /// reads the error code and messages from it.
        /// </summary>
        public static new SDKException map(oca_abuse e)
        {
            return SDKServerException.map(e);
        }
        public static new SDKException map(OCAFrameworkException e)
        {
            // A ServerErrorException carries the server's oca_abuse as its Cause, so it is
            // unwrapped and mapped like a direct oca_abuse; Cause must be an oca_abuse for the
            // cast to succeed. Every other framework exception becomes an OcaException.
            return e is OCAFrameworkException.ServerErrorException ? SDKServerException.map((oca_abuse)e.Cause) : new SDKException.OcaException(e);
        }

        /// <summary>
        /// Wraps an OCA framework failure that did not come from the server, using the framework
        /// exception's text as the single message parameter.
        /// </summary>
        public class OcaException : SDKException {
            /// <summary>
            /// The parameter captured here is cause.Message; getMessage overwrites it before each
            /// formatting.
            /// </summary>
            public OcaException(OCAFrameworkException cause):base(new String[] {cause.Message}, cause) {
            }

            public override System.String getMessage() {
                // Slot 0 is refreshed from the cause's getMessage() on every call, so the text
                // follows that method rather than the Message captured at construction.
                MessageParams[0] = ((OCAFrameworkException)Cause).getMessage();
                return base.getMessage();
            }
        }

        public class ServiceFailureException : SDKException
        {

            /// <summary>
            /// Two parameters in fixed order: the service name, then the server name.
            /// </summary>
            public ServiceFailureException(System.String service, System.String server, System.Exception cause):base(new String[] {service, server}, cause)
            {
            }

            /// <summary>
            /// Same two parameters, with null passed as the cause.
            /// </summary>
            public ServiceFailureException(System.String service, System.String server):base(new String[] {service, server}, null)
            {
            }
        }

        /// <summary>Corba System Exception.</summary>
        public class CorbaSystemException : SDKException
        {

            /// <summary>
            /// No message parameters; everything about the CORBA failure is kept in the cause.
            /// </summary>
            public CorbaSystemException(System.SystemException cause):base(null, cause)
            {
            }
        }

        /// <summary>Corba User Exception.</summary>
        public class CorbaUserException : SDKException
        {

            /// <summary>
            /// map(UserException) supplies the System.SystemException that wraps the CORBA user
            /// exception.
            /// </summary>
            public CorbaUserException(System.SystemException cause):base(null, cause)
            {
            }
        }

        public class UriFormatException : SDKException
        {

            /// <summary>
            /// The URI text is the single parameter.
            /// </summary>
            public UriFormatException(System.String uri, System.Exception cause):base(new String[] {uri}, cause)
            {
            }
        }

        public class FileReadException : SDKException
        {

            public FileReadException(System.String filename, System.Exception cause):base(new String[] {filename}, cause)
            {
            }
        }

        public class StreamReadException : SDKException
        {

            /// <summary>
            /// Passes null for both the parameters and the cause.
            /// </summary>
            public StreamReadException():base(null, null)
            {
            }
        }

        public class FileWriteException : SDKException
        {

            public FileWriteException(System.String filename, System.Exception cause):base(new String[] {filename}, cause)
            {
            }
        }

        public class UnexpectedException : SDKException
        {

            public UnexpectedException(System.Exception cause):base(null, cause)
            {
            }

            public UnexpectedException():base(null, null)
            {
            }
        }

        public class InvalidPagingIndexException : SDKException
        {

            public InvalidPagingIndexException(System.Exception cause):base(null, cause)
            {
            }

            public InvalidPagingIndexException():base(null, null)
            {
            }
        }

        public class InvalidObjectIDException : SDKException
        {

            /// <summary>
            /// The numeric ID is converted to text so that both overloads produce one string
            /// parameter; for example, 42 becomes "42".
            /// </summary>
            public InvalidObjectIDException(System.Int32 id):base(new String[] {Convert.ToString(id)}, null)
            {
            }

            /// <summary>
            /// Takes the identifier already as a string and uses it unchanged as the single
            /// parameter.
            /// </summary>
            public InvalidObjectIDException(System.String cuidOrID):base(new String[] {cuidOrID}, null)
            {
            }
        }

        public class PluginNotFoundException : SDKException
        {

            /// <summary>
            /// progID is the single parameter, and the failure that led here is kept as the cause.
            /// </summary>
            public PluginNotFoundException(System.String progID, System.Exception cause):base(new String[] {progID}, cause)
            {
            }

            public PluginNotFoundException(System.String progID):base(new String[] {progID}, null)
            {
            }
        }

        public class PluginNotFoundAtCmsException : SDKException
        {

            public PluginNotFoundAtCmsException(System.String progID, System.Exception cause):base(new String[] {progID}, cause)
            {
            }
        }

        public class PluginInitializationException : SDKException
        {

            public PluginInitializationException(System.String progID, System.Exception cause):base(new String[] {progID}, cause)
            {
            }
        }

        public class PluginCategoryException : SDKException
        {

            public PluginCategoryException(System.String category, System.Exception cause):base(new String[] {category}, cause)
            {
            }

            public PluginCategoryException(System.String category):base(new String[] {category}, null)
            {
            }
        }

        public class PropertyNotFoundException : SDKException
        {

            public PropertyNotFoundException(System.String propertyName):base(new String[] {propertyName}, null)
            {
            }

	        /// <summary>
	        /// Turns the numeric property ID into a name with IDHelper.idToName and chains to the
	        /// string constructor, so both forms report a name.
	        /// </summary>
	        public PropertyNotFoundException(int propertyID):this(IDHelper.idToName(propertyID))
            {
            }
        }

        public class PropertyReadOnlyException : SDKException
        {

			/// <summary>
			/// There is no string overload, so the property ID is turned into a name here before it
			/// becomes the single parameter.
			/// </summary>
			public PropertyReadOnlyException(int propertyID):base(new String[] {IDHelper.idToName(propertyID)}, null)
	        {
	        }
        }

        public class InvalidCopyModeException : SDKException
        {
            public InvalidCopyModeException():base(null, null)
            {
            }
        }

		public class InvalidArgumentException : SDKException
      	{
			/// <summary>
			/// Passes one empty-string parameter rather than null, so the array still has one slot
			/// when no argument name is known.
			/// </summary>
			public InvalidArgumentException():base(new String[] {""}, null)
            {
            }
			public InvalidArgumentException(System.String argumentName):base(new String[] {argumentName}, null)
            {
            }	
			
			/// <summary>
			/// The argument position is converted to text; for example, index 2 becomes "2".
			/// </summary>
			public InvalidArgumentException(System.Int32 argumentIndex):base(new String[] { Convert.ToString(argumentIndex) }, null)
			{
			}   
		}

        public class InvalidOperationException : SDKException
        {
            public InvalidOperationException():base(null, null)
            {
            }

            /// <summary>
            /// The string goes to the resource-form constructor as the resource ID, not as a
            /// message parameter, and neither parameters nor a cause are supplied.
            /// </summary>
            public InvalidOperationException(System.String message):base(message, null, null)
            {
            }
        }

        public class UnexpectedValueException : SDKException
        {

            /// <summary>
            /// A null value is recorded as the literal text "null" instead of a null slot; any
            /// other object contributes its ToString().
            /// </summary>
            public UnexpectedValueException(System.String propertyName, System.Object propertyValue):base(new String[] {propertyName, propertyValue!=null? propertyValue.ToString(): "null"}, null)
            {
            }

            public UnexpectedValueException(System.String propertyName, int propertyValue):base(new String[] {propertyName, Convert.ToString(propertyValue)}, null)
            {
            }

            /// <summary>
            /// The ID overloads turn the property ID into a name and chain to the matching name
            /// overloads, so the int-valued variant keeps its Convert.ToString formatting.
            /// </summary>
            public UnexpectedValueException(int propertyID, System.Object propertyValue):this(IDHelper.idToName(propertyID), propertyValue)
            {
            }

            public UnexpectedValueException(int propertyID, int propertyValue):this(IDHelper.idToName(propertyID), propertyValue)
            {
            }
        }

        public class ServiceNotFoundException : SDKException
        {

            public ServiceNotFoundException(System.String name, System.Exception cause):base(new String[] {name}, cause)
            {
            }
        }

        public class SecurityErrorException : SDKException
		{
            
			/// <summary>
			/// Resource form: the caller supplies the localization ID and its parameters directly.
			/// </summary>
			public SecurityErrorException(System.String locID, System.String[] messageParams, System.Exception cause):base(locID, messageParams, cause)
            {
            }
        }

        public class NoRightException : SDKException
		{
            
			/// <summary>
			/// The parameters are the security ID, then the object ID, both converted to text.
			/// </summary>
			public NoRightException(System.Int32 securityID, System.Int32 objectID):base(new String[] {Convert.ToString(securityID), Convert.ToString(objectID)}, null)
            {
            }

            
			/// <summary>
			/// The object slot is filled with an empty string so the array keeps two entries; for
			/// example, securityID 7 gives {"7", ""}.
			/// </summary>
			public NoRightException(System.Int32 securityID):base(new String[] {Convert.ToString(securityID), ""}, null)
            {
            }
        }


		public class InvalidRightKind : SDKException
		{

	        public InvalidRightKind(int secID, int objectID):base(new String[] {Convert.ToString(secID), Convert.ToString(objectID)}, null)
	        {
	        }

	        /// <summary>
	        /// Same layout as NoRightException: the second slot is empty when no object ID is
	        /// given.
	        /// </summary>
	        public InvalidRightKind(int secID):base(new String[] {Convert.ToString(secID), ""}, null)
	        {
	        }
		}

        public class NativeErrorException : SDKException
        {
            /// <summary>
            /// The error code comes first, then the native message text.
            /// </summary>
            public NativeErrorException(System.Int32 errorCode, System.String errorMsg):base(new String[] {Convert.ToString(errorCode), errorMsg}, null)
			{
            }
        }

        public class TimeOutException : SDKException
        {
 			/// <summary>
 			/// The timeout length in seconds is the single parameter; for example, 30 becomes "30".
 			/// </summary>
 			public TimeOutException(System.Int32 seconds):base(new String[] {Convert.ToString(seconds)}, null)
            {
            }

 		   public TimeOutException(System.Int32 seconds, System.Exception cause):base(new String[] {Convert.ToString(seconds)}, cause)
            {
            }
        }

        public class PageServerErrorException : SDKException
        {

            public PageServerErrorException(System.String locID, System.String[] messageParams, System.Exception cause):base(locID, messageParams, cause)
            {
            }
        }

        public class ConfigurationErrorException : SDKException
        {

            /// <summary>
            /// The name of the setting comes first, then the value found for it.
            /// </summary>
            public ConfigurationErrorException(System.String systemProperty, System.String propertyValue):base(new String[] {systemProperty, propertyValue}, null)
            {
            }

            public ConfigurationErrorException(System.String systemProperty, System.String propertyValue, System.Exception cause):base(new String[] {systemProperty, propertyValue}, cause)
            {
            }
        }

        /// <summary>
        /// Derives from the .NET SerializationException rather than from SDKException, and exposes
        /// the wrapped SDKException through Cause and Message.
        /// </summary>
        public class SerializationException : System.Runtime.Serialization.SerializationException
        {

            /// <summary>
            /// The SDKException whose message this exception reports.
            /// </summary>
            private SDKException m_cause;

            public System.Exception Cause
            {
				get
				{
					return m_cause;
				}
            }

            public override System.String Message
            {
                get
                {
                    // Reads through to the wrapped exception's getMessage(), so a non-null cause
                    // is required and the base class's own message is never returned.
                    return m_cause.getMessage();
                }
            }

            public SerializationException(SDKException cause):base()
            {
                m_cause = cause;
            }

            public SerializationException(OCAFrameworkException cause):base()
            {
                // The framework failure goes through SDKException.map first, so a
                // ServerErrorException ends up wrapped as an SDKServerException and any other as
                // an OcaException.
                m_cause = SDKException.map(cause);
            }
        }

        /// <summary>Exception thrown when connecting to an unsupported CMS version.</summary>
        public class UnsupportedEnterpriseVersionException : SDKException
        {
            /// <summary>
            /// The SDK version comes first, then the CMS version, each converted to text.
            /// </summary>
            public UnsupportedEnterpriseVersionException(int sdkVersion, int cmsVersion):base(new String[] {Convert.ToString(sdkVersion), Convert.ToString(cmsVersion)}, null)
            {
            }
        }

        /// <summary>Exception thrown when connecting to an CMS belonging to another enterprise version.</summary>
        public class DifferentEnterpriseVersionException : SDKException
        {
            public DifferentEnterpriseVersionException(int version1, int version2):base(new String[] {Convert.ToString(version1), Convert.ToString(version2)}, null)
            {
            }
        }

        /// <summary>Exception thrown when connecting to an CMS belonging to
        /// another deployment and therefore to another repository.</summary>
        public class DifferentDeploymentException : SDKException
        {
            /// <summary>
            /// The two cluster identifiers, in the order the caller gives them.
            /// </summary>
            public DifferentDeploymentException(System.String cluster1, System.String cluster2):base(new String[] {cluster1, cluster2}, null)
            {
            }
        }

        /// <summary>Exception thrown to indicate that a certain feature/method is not implemented by the SDK.</summary>
        public class NotImplementedException : SDKException
        {
            public NotImplementedException():base(null, null)
            {
            }

			/// <summary>
			/// Names the missing feature as the single parameter.
			/// </summary>
			public NotImplementedException(System.String name):base(new String[] { name }, null)
			{
			}
		}

        public class NoRightChildrenException : SDKException
		{
            
			public NoRightChildrenException(System.Int32 securityID, System.Int32 parentObjectID):base(new String[] {Convert.ToString(securityID), Convert.ToString(parentObjectID)}, null)
            {
            }
            
			/// <summary>
			/// The parent slot is filled with an empty string so the array keeps two entries.
			/// </summary>
			public NoRightChildrenException(System.Int32 securityID):base(new String[] {Convert.ToString(securityID), ""}, null)
            {
            }
        }

        public class ObjectNotFoundException : SDKException
		{
            
			public ObjectNotFoundException(System.String cuid):base(new String[] {cuid}, null)
            {
            }
        }

        public class SameDeploymentException : SDKException
		{
            
			public SameDeploymentException():base(null, null)
            {
            }
        }

        public class EndOfFileException : SDKException
		{
            
			public EndOfFileException():base(null, null)
            {
            }
        }

        public class InvalidCmsNameSyntaxException : SDKException
		{
            
			public InvalidCmsNameSyntaxException(System.String name):base(new String[] {name}, null)
            {
            }
        }

        public class OutOfRangeException : SDKException
        {
			/// <summary>
			/// Three parameters in order: the rejected value, the lower bound, then the upper
			/// bound; for example, (12, 0, 10) gives {"12", "0", "10"}.
			/// SDKRuntimeException.OutOfRangeException puts the property name second instead.
			/// </summary>
			public OutOfRangeException(System.Int32 invalidValue, System.Int32 lowerBound, System.Int32 upperBound):base(new String[] {
                                Convert.ToString(invalidValue),
								Convert.ToString(lowerBound), 
								Convert.ToString(upperBound)}, null)
            {
            }
        }

        public class ContradictingValuesException : SDKException
        {
            
			/// <summary>
			/// ToString is called on each of the four arguments, so none may be null; the order is
			/// the first property, its value, the second property, then its value.
			/// </summary>
			public ContradictingValuesException(System.Object prop1, System.Object value1, System.Object prop2, System.Object value2):base(new String[] {
                                                                prop1.ToString(),
                                                                value1.ToString(),
                                                                prop2.ToString(),
                                                                value2.ToString()},
                                                                null)
            {
            }
        }
    }
}
