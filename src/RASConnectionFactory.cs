/*
 * Builds IRASConnection objects for a report document identified by CUID, object ID, server-side
 * file, client-side file plus stream, or as a new document, and turns such connections into
 * strings and back. Each public getter wraps its identifier in a GetConnection.DocumentId of the
 * matching type and hands it to the private getRASConnection, which builds the GetConnection
 * message and rewrites the server kind. getFactory returns one shared instance. Its single
 * serialization factory is given to every connection it creates and also serves
 * serializeRASConnection and deserializeRASConnection. A serialized string carries the
 * GetConnection message, server kind and init service but not the document stream, which
 * deserializeRASConnection must be given again.
 */
using System;
using System.IO;
using System.Collections;
using System.Globalization;
using BusinessObjects.Enterprise.Tracing.Internal;
using BusinessObjects.Enterprise.Ras21.Serialization;
using BusinessObjects.Enterprise.Ras21.Serialization.WireOb;
using BusinessObjects.Enterprise.Security.Internal;
using Debug = System.Diagnostics.Debug;

namespace BusinessObjects.Enterprise.Ras21
{
	/// <summary>
	/// Summary description for RASConnectionFactory.
	/// </summary>
	public class RASConnectionFactory
	{
		/// <summary>
		/// Acts as both the deserializer factory and the serializer factory, creating WireOb
		/// serializers and deserializers that each receive this factory; one instance per
		/// RASConnectionFactory is shared by all connections it builds.
		/// </summary>
		private sealed class RASConnectionServerSerializationFactory
			: IServerDeserializerFactory,
			IServerSerializerFactory
		{
			public IServerDeserializer createDeserializer()
			{
				return new WireObServerDeserializer(this);
			}

			public IServerSerializer createSerializer()
			{
				return new WireObServerSerializer(this);
			}
		}

		private static readonly ITracer TRACER = EnterpriseTraceManager.getLogger(typeof(RASConnectionFactory));

		/// <summary>
		/// Object name written by serializeRASConnection and checked by deserializeRASConnection; a
		/// string with any other object name is rejected.
		/// </summary>
		private const string RASCONN_CLASS_ID = "RC";
		/// <summary>
		/// Keys under which the GetConnection message, server kind and init service are stored;
		/// serialize and deserialize must use the same keys for a round trip to work.
		/// </summary>
		private const string RASCONN_GET_CONNECTION = "C";
		private const string RASCONN_SERVER_KIND = "K";
		private const string RASCONN_INIT_SERVICE = "S";
		/// <summary>
		/// Marker that getRASConnection removes from the requested server kind; only its first
		/// occurrence is cut out.
		/// </summary>
		private const string WELTAREN_PREFIX = "WeltaRen.";

		/// <summary>
		/// Guards lazy creation of s_singleton so that concurrent first calls to getFactory still
		/// produce a single instance.
		/// </summary>
		private static readonly object s_mutex = new object();
		private static RASConnectionFactory s_singleton;

		/// <summary>
		/// Created once per factory and given to every RASConnection as both its serializer and
		/// deserializer factory.
		/// </summary>
		private RASConnectionServerSerializationFactory
			m_serializationFactory =
			new RASConnectionServerSerializationFactory();

		/// <summary>
		/// Returns the one shared factory, creating it on the first call; the locale argument does
		/// not affect which instance is returned.
		/// </summary>
		public static RASConnectionFactory getFactory(CultureInfo i_locale)
		{
			lock (s_mutex)
			{
				if (s_singleton == null)
				{
					s_singleton = new RASConnectionFactory();
				}
				return s_singleton;
			}
		}

		/// <summary>
		/// Opens a connection to the document with the given CUID using a new, empty configuration.
		/// A null CUID is logged as an empty string but passed on as null.
		/// </summary>
		public IRASConnection getRASConnectionCUID(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			string i_sCUID)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionObjectCUID()");
				TRACER.Info("CUID is '" + ((i_sCUID == null) ? "" : (i_sCUID)) + "'");
			}

			// A new empty table on each call, so connections made through these overloads never
			// share one configuration dictionary.
			IDictionary l_oConfig = new Hashtable();
			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_CUID,
				i_sCUID);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				l_oConfig);
		}

		/// <summary>
		/// Same as the overload above, but passes the caller's i_configuration to getRASConnection
		/// as given.
		/// </summary>
		public IRASConnection getRASConnectionCUID(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			IDictionary i_configuration,
			string i_sCUID)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionObjectCUID()");
				TRACER.Info("CUID is '" + ((i_sCUID == null) ? "" : (i_sCUID)) + "'");
			}

			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_CUID,
				i_sCUID);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				i_configuration);
		}

		/// <summary>
		/// Identifies the document by numeric object ID, sent as its string form; for example, 42
		/// becomes "42".
		/// </summary>
		public IRASConnection getRASConnectionObjectId(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			int i_nObjectId)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionObjectId()");
				TRACER.Info("Object ID is " + (i_nObjectId));
			}

			IDictionary l_oConfig = new Hashtable();
			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_OBJID,
				"" + (i_nObjectId));

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				l_oConfig);
		}


		public IRASConnection getRASConnectionObjectId(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			IDictionary i_configuration,
			int i_nObjectId)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionObjectId()");
				TRACER.Info("Object ID is " + (i_nObjectId));
			}

			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_OBJID,
				"" + (i_nObjectId));

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				i_configuration);
		}

		/// <summary>
		/// Identifies the document by a file name on the server side; no stream is passed.
		/// </summary>
		public IRASConnection getRASConnectionServerFile(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			string i_sFileName)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionServerFile()");
				TRACER.Info("Server-side file name is '"
					+ ((i_sFileName == null) ? "" : (i_sFileName)) + "'");
			}

			IDictionary l_oConfig = new Hashtable();
			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_SERVER,
				i_sFileName);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				l_oConfig);
		}

		public IRASConnection getRASConnectionServerFile(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			IDictionary i_configuration,
			string i_sFileName)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionServerFile()");
				TRACER.Info("Server-side file name is '"
					+ ((i_sFileName == null) ? "" : (i_sFileName)) + "'");
			}

			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_SERVER,
				i_sFileName);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				i_configuration);
		}

		/// <summary>
		/// The only overloads that pass a document stream: the client-side file name goes into the
		/// DocumentId, while i_documentStream is handed to the RASConnection itself.
		/// </summary>
		public IRASConnection getRASConnectionClientFile(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			string i_sClientFileName,
			Stream i_documentStream)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionClientFile()");
				TRACER.Info(
					"Client-side file name is '"
					+ ((i_sClientFileName == null) ? "" : (i_sClientFileName))
					+ "'");
			}

			IDictionary l_oConfig = new Hashtable();
			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_CLIENT,
				i_sClientFileName);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				i_documentStream,
				null,
				l_oConfig);
		}

		public IRASConnection getRASConnectionClientFile(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			IDictionary i_configuration,
			string i_sClientFileName,
			Stream i_documentStream)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionClientFile()");
				TRACER.Info(
					"Client-side file name is '"
					+ ((i_sClientFileName == null) ? "" : (i_sClientFileName))
					+ "'");
			}

			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_CLIENT,
				i_sClientFileName);

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				i_documentStream,
				null,
				i_configuration);
		}

		/// <summary>
		/// Requests a new document, so the DocumentId carries an empty identifier.
		/// </summary>
		public IRASConnection getRASConnectionNewDocument(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionNewDocument()");
			}

			IDictionary l_oConfig = new Hashtable();
			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_NEWDOC,
				"");

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				l_oConfig);
		}

		public IRASConnection getRASConnectionNewDocument(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			IDictionary i_configuration)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to getRASConnectionNewDocument()");
			}

			Messages.GetConnection.DocumentId l_documentId =
				new Messages.GetConnection.DocumentId(
				Messages.GetConnection.DocumentId.TYPE_NEWDOC,
				"");

			return getRASConnection(
				i_sServerKind,
				i_locale,
				i_secSession,
				l_documentId,
				null,
				null,
				i_configuration);
		}

		/// <summary>
		/// Produces a string that holds the connection's GetConnection message, server kind and
		/// init service under object name RC; the document stream is not included.
		/// </summary>
		public string serializeRASConnection(IRASConnection i_rasConn)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to serializeRASConnection()");
			}

			if (i_rasConn == null)
			{
				TRACER.Error("i_rasConn is null");
				throw new ArgumentException("i_rasConn is null");
			}
			// Only the concrete RASConnection has the getters read below, so other IRASConnection
			// implementations are rejected with ArgumentException, as is null.
			if (!(i_rasConn is RASConnection))
			{
				TRACER.Error("i_rasConn is not a RASConnection instance");
				throw new ArgumentException(
					"i_rasConn is not a RASConnection instance");
			}

			RASConnection l_rasConn = (RASConnection)i_rasConn;
			IServerSerializer l_serializer = m_serializationFactory.createSerializer();

			l_serializer.ObjectName = RASCONN_CLASS_ID;
			l_serializer.setObject(RASCONN_GET_CONNECTION, l_rasConn.getGetConnection());
			l_serializer.setString(RASCONN_SERVER_KIND, l_rasConn.getServerKind());
			l_serializer.setObject(RASCONN_INIT_SERVICE, l_rasConn.getInitService());

			return l_serializer.SerializedString;
		}

		/// <summary>
		/// Rebuilds a connection from a string produced by serializeRASConnection; the caller
		/// supplies the document stream again because it was never serialized.
		/// </summary>
		public IRASConnection deserializeRASConnection(
			CultureInfo i_locale,
			string i_sRASConn,
			Stream i_documentStream)
		{
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Received call to deserializeRASConnection()");
			}

			IServerDeserializer l_deserializer = m_serializationFactory.createDeserializer();
			l_deserializer.initFromSerializedString(i_sRASConn, i_locale);

			// A string written under a different object name fails here with a
			// SerializationException before any field is read.
			if (!l_deserializer.ObjectName.Equals(RASCONN_CLASS_ID))
			{
				string l_sMsg = "Wrong class ID: " + l_deserializer.ObjectName;
				TRACER.Error(l_sMsg);
				throw
					new SerializationException(
					RASException.ErrorInternal,
					RAS21ResourceBundle.getString(
					RAS21ResourceBundle.ERR_URL_INVL_ARG,
					i_locale,
					l_deserializer.ObjectName),
					RootCauseIdentifiers.RASLIB5008,
					l_sMsg);
			}

			// The second argument to getObject is a fresh GetConnection for the connection message
			// and the empty init service for the init service.
			Messages.GetConnection l_oGetConn =
				(Messages.GetConnection)l_deserializer.getObject(
				RASCONN_GET_CONNECTION,
				new Messages.GetConnection(),
				i_locale);
			string l_sServerKind = l_deserializer.getString(RASCONN_SERVER_KIND, i_locale);
			IRASConnectionInitService l_initService =
				(IRASConnectionInitService)l_deserializer.getObject(
				RASCONN_INIT_SERVICE,
				RASConnection.getEmptyInitService(),
				i_locale);

			// The stored server kind is used unchanged, without the marker removal and prefix that
			// getRASConnection applies to newly requested connections.
			return new RASConnection(
				l_sServerKind,
				l_oGetConn,
				i_documentStream,
				l_initService,
				m_serializationFactory,
				m_serializationFactory);
		}

		/// <summary>
		/// Common path for every public getter: it builds the GetConnection message from locale,
		/// session, document ID and configuration, then derives the full server kind. Every caller
		/// here passes null for i_initService.
		/// </summary>
		private IRASConnection getRASConnection(
			string i_sServerKind,
			CultureInfo i_locale,
			ISecuritySession i_secSession,
			Messages.GetConnection.DocumentId i_documentId,
			Stream i_documentStream,
			IRASConnectionInitService i_initService,
			IDictionary i_configuration)
		{
			Messages.GetConnection l_oGetConn =
				new Messages.GetConnection(
				i_locale,
				i_secSession,
				i_documentId,
				i_configuration);

			string l_sServerKind;
			// i_sServerKind must not be null. nLength is the index just past the marker and is
			// used only when the marker is found.
			int nMarker = i_sServerKind.IndexOf(WELTAREN_PREFIX);
			int nLength = nMarker + WELTAREN_PREFIX.Length;
			if (nMarker == -1)
			{
				l_sServerKind = i_sServerKind;
			}
			else
			{
				// Cuts out the first marker. For example, "xWeltaRen.Foo" gives nMarker 1 and
				// nLength 10, so the result is "x" + "Foo" = "xFoo".
				l_sServerKind = i_sServerKind.Substring(0, nMarker) + i_sServerKind.Substring(nLength);
			}

			// The prefix is always added, so "xFoo" becomes "dpscachexFoo" and an unmarked "Foo"
			// becomes "dpscacheFoo".
			string l_sFullServerKind = "dpscache" + l_sServerKind;
			if (TRACER.IsInfoEnabled)
			{
				TRACER.Info("Full server kind is " + l_sFullServerKind);
			}

			// The same serialization factory is passed for both the deserializer and serializer
			// roles.
			return new RASConnection(
				l_sFullServerKind,
				l_oGetConn,
				i_documentStream,
				i_initService,
				m_serializationFactory,
				m_serializationFactory);
		}
	}
} // end of BusinessObjects.Enterprise.Ras21
