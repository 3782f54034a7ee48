using System;
using System.Collections;
using System.Globalization;

using BusinessObjects.Enterprise.Ras21.Serialization;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.Tracing.Internal;

namespace BusinessObjects.Enterprise.Ras21.Messages
{
	/// <summary>
	/// The GetConnection class represents a request for a database connection made to the 
	/// OutprocReadingServer.
	/// </summary>
	public class GetConnection : IServerSerializable
	{
        private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(GetConnection));

        /**
         * The DocumentId class represents the identifier of a given Web Intelligence document to
         * access. This clas has the property of allowing identifications of files of different
         * types stored in the enterprise system, as well as the possibility of signaling that the
         * document is opened by a client.
         */
        public class DocumentId : IServerSerializable
        {
            public const string TYPE_SERVER = "1";
            public const string TYPE_CLIENT = "2";
            public const string TYPE_CUID = "3";
            public const string TYPE_OBJID = "4";
            public const string TYPE_NEWDOC = "5";

            private const string URI_ID = "I";
            private const string URI_TYPE = "T";

            private string m_sIdType;
            private string m_sId;

            /**
             * Constructs a DocumentId
             * @param i_sIdType See constants for valid types
             * @param i_sId Idetntifier
             */
            public DocumentId(string i_sIdType, string i_sId)
            {
                m_sIdType = i_sIdType;
                m_sId = i_sId;
            }

            /**
             * Copy constructor from object
             * @param i_documentId ID to copy
             */
            public DocumentId(DocumentId i_documentId)
                : this(i_documentId.m_sIdType, i_documentId.m_sId)
            {
            }

            /**
             * To create object to be initialized
             */
            public DocumentId()
            {
            }

            /**
             * Get the type of id represented by this object.
             * @return See constants for possible values.
             */
            public string getIdType()
            {
                return m_sIdType;
            }
			
            /**
             * Get the Identifier contained by this object.
             * @return The Identifier.
             */
            public string getId()
            {
                return m_sId;
            }


            /**
             * Serializes with the supplied ServerSerializer
             * @param i_serializer Serializer to write to
             */
            public virtual void serialize(IServerSerializer i_serializer)
            {
                i_serializer.setString(URI_ID, m_sId);
                i_serializer.setString(URI_TYPE, m_sIdType);
            }

            /**
             * Deserializes with the supplied ServerDeserializer, using the navigation info in the
             * deserializer.
             * @param i_deserializer Deserializer instance
             * @param i_locale Locale to use for generation of exceptions
             */
            public virtual void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
            {
                m_sIdType = i_deserializer.getString(URI_TYPE, i_locale);
                m_sId = i_deserializer.getString(URI_ID, i_locale);
            }
        }


        private const string CLASS_ID = "G12";
        private const string URI_DOCID = "UriRpt";
        private const string URI_SESSION = "UriSec";
        private const string URI_LOCALE = "UriLoc";
        private const string URI_CONFIGURATION = "UriConf";

        private CultureInfo m_locale;
        private ISecuritySession m_secSession;
        private DocumentId m_documentId;
        private IDictionary m_configuration;

        /**
         * Make a new GetConnection object with the given information.
         * @param i_locale The Locale to use.
         * @param i_secSession The user's session.
         * @param i_documentId The document in question.
         * @param i_configuration The dataprovider configuration.
         */
        public GetConnection(CultureInfo i_locale,
                             ISecuritySession i_secSession,
                             DocumentId i_documentId,
                             IDictionary i_configuration)
        {
            m_locale = i_locale;
            m_secSession = i_secSession;
            // The document id is copied, so later changes to the caller's instance don't reach
            // this message. A null id throws NullReferenceException in the copy. The locale,
            // session and configuration are kept by reference.
            m_documentId = new DocumentId(i_documentId);
            
            // A null configuration becomes an empty map, so serialize always has something to
            // wrap.
            if (i_configuration == null)
                m_configuration = new Hashtable();
            else
                m_configuration = i_configuration;
        }

        /**
         * Copy constructor.
         * @param i_getConnection The GetConnection object to be copied.
         */
        public GetConnection(GetConnection i_getConnection)
            : this(
                   i_getConnection.m_locale,
                   i_getConnection.m_secSession,
                   i_getConnection.m_documentId,
                   i_getConnection.m_configuration)
        {
        }

        /**
         * Constructor to build the object by the deserializer.
         */
        public GetConnection()
        {
        }

        /**
         * Get the Locale associated with this GetConnection object.
         * @return The associated Locale (CultureInfo).
         */
        public CultureInfo getLocale()
        {
            return m_locale;
        }
		
        /**
         * Get the Session associated with this GetConnection object.
         * @return The associated session.
         */
        public ISecuritySession getSecuritySession()
        {
            return m_secSession;
        }

        /**
         * Get the DocumentId associated with this GetConnection object.
         * @return Returns the DocumentId for this document.
         */
        public DocumentId getDocumentId()
        {
            // Hands out a copy so callers cannot replace the id held here.
            return new DocumentId(m_documentId);
        }

        /**
         * Get the dataprovider configuration.
         * @return Returns a new copy of the configuration.
         */
        public IDictionary getConfiguration()
        {
            // A shallow copy. If this object was built with the empty constructor and never
            // deserialized, m_configuration is null and the Hashtable constructor throws
            // ArgumentNullException.
            return new Hashtable(m_configuration);
        }

        /**
         * Implementation of serialization interface. 
         * <B>Use only for testing or in RAS</B>
         * @param i_serializer Serializer to write to.
         */
        public virtual void serialize(IServerSerializer i_serializer)
        {
            i_serializer.ObjectName = CLASS_ID;

            i_serializer.setObject(URI_DOCID, m_documentId);
            // A missing session is sent as an empty token, which deserialize passes to
            // LogonWithToken unchanged.
            if (m_secSession == null)
            {
                i_serializer.setString(URI_SESSION, "");
            }
            else
            {
                i_serializer.setString(URI_SESSION, m_secSession.LogonToken);
            }

            // A null locale is sent as "". On the receiving side new CultureInfo("") gives the
            // invariant culture.
            String localeName = (m_locale == null) ? "" : m_locale.Name;
            if (TRACER.IsInfoEnabled)
            {
                TRACER.Info("Serialized Locale is '" + localeName + "'");
            }
            i_serializer.setString(URI_LOCALE, localeName);

            // Wrapping sorts values by type. Values that are not bool, int or string are lost in
            // release builds.
            ConnectionConfiguration config = new ConnectionConfiguration(m_configuration);
            i_serializer.setObject(URI_CONFIGURATION, config);
        }

        /**
         * Implementation of serialization interface. 
         * <B>Use only from RAS</B>
         * @param i_deserializer Deserializer to use.
         * @param i_locale Locale to return error messages with.
         */
        public virtual void deserialize(IServerDeserializer i_deserializer, CultureInfo i_locale)
        {
            // The class ID is checked before anything else is read.
            if (!i_deserializer.ObjectName.Equals(CLASS_ID))
            {
                if (TRACER.IsWarnEnabled)
                {
                    TRACER.Warn("GetConnection.deserialize(): wrong class ID");
                }
                throw new SerializationException
                    (RASException.ErrorInternal,
                     RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, i_deserializer.ObjectName),
                     "RASLIB5013",
                     "Wrong class ID");
            }

            DocumentId documentId = (DocumentId)i_deserializer.getObject(URI_DOCID, new DocumentId(), i_locale);

            String logonToken = i_deserializer.getString(URI_SESSION, i_locale);

            // Security check
            ISecuritySession secSession;
            try
            {
                // The token is turned back into a session on the receiving side. An SDKException
                // is reported as a SerializationException carrying the SDK message.
                secSession = SecurityFactory.Factory.makeSecurityMgr().LogonWithToken(logonToken, "");
            }
            catch (BusinessObjects.Enterprise.Exception.SDKException exception)
            {
                throw new SerializationException
                    (RASException.ErrorInternal,
                     RAS21ResourceBundle.getString(RAS21ResourceBundle.ERR_URL_INVL_ARG, i_locale, URI_SESSION),
                     "RASLIB5009",
                     exception.getMessage());
            }

            String localeName = i_deserializer.getString(URI_LOCALE, i_locale);
            // Throws for a culture name the platform doesn't know.
            CultureInfo locale = new CultureInfo(localeName);

            // Get the configuration properties
            IDictionary properties = new Hashtable();
            // The empty instance is only a target. Its tables are replaced by what was sent.
            ConnectionConfiguration config = (ConnectionConfiguration)i_deserializer.getObject(URI_CONFIGURATION,
                                                                                               new ConnectionConfiguration(properties),
                                                                                               i_locale);
            IDictionary configuration = config.getConfiguration();

            // Fields are assigned only after every read has succeeded, so a failure partway
            // through leaves this object unchanged.
            m_locale = locale;
            m_secSession = secSession;
            m_documentId = documentId;
            m_configuration = configuration;
        }
    }
}
