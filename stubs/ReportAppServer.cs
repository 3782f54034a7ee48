// Stands in for the report application server (RAS; server kinds rptappserver and dpscacheReport): a
// plain report engine. Its BlockingDocumentConnectionRepository, served through the first commit's POA
// skeleton, opens a document connection for a GetConnection: it logs on with the GetConnection's token
// and loads the document it names (an info object by id or CUID, a server file by name, the client
// file's bytes, or a new empty document). Each BlockingDocumentConnection runs the processing requests
// posted to it: "read" answers the document's title and bytes, "write" replaces its bytes,
// "saveas:<title>" stores it as a new Report object and hands the client over to that one. Its
// RASReportFactory service hands out the same repository.
using System.Collections.Generic;
using System.Globalization;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21;
using BusinessObjects.Enterprise.Ras21.Messages;
using BusinessObjects.Enterprise.Ras21.Serialization;
using BusinessObjects.Enterprise.Ras21.Serialization.WireOb;
using BusinessObjects.ThirdParty.OMG.CORBA;
using DocumentId = BusinessObjects.Enterprise.Ras21.Messages.GetConnection.DocumentId;

namespace BusinessObjects.Enterprise.Stubs
{
	public static class ReportAppServer
	{
		/// <summary>The kind of the documents the engine saves; its cache server kind is "dpscache" + KIND.</summary>
		public const string KIND = "Report";
		/// <summary>The bytes of the documents saved, by object id.</summary>
		internal static readonly Dictionary<int, byte[]> Saved = new Dictionary<int, byte[]>();

		/// <summary>Starts the RAS and registers it as "&lt;cms&gt;.RAS" of the kinds rptappserver and dpscacheReport.</summary>
		public static void Start(Cms cms)
		{
			ServerFactoryServant factory = new ServerFactoryServant(cms, new string[] { "BlockingDocumentConnectionRepository", "RASReportFactory" },
				delegate { return new DocumentRepositoryServant(cms)._this(Cms.Orb); });
			factory.Register("rptappserver", cms.Name + ".RAS");
			factory.Register("dpscache" + KIND, cms.Name + ".RAS");
		}

		/// <summary>Reads a WireOb message of the RAS with the SDK's own deserializer.</summary>
		internal static IServerDeserializer Read(string wire, string objectName)
		{
			IServerDeserializer d = new WireObFactory().createDeserializer();
			d.initFromSerializedString(wire, CultureInfo.InvariantCulture);
			if (d.ObjectName != objectName)
				throw Cms.Abuse(10800, "Expected a " + objectName + " message, got " + d.ObjectName);
			return d;
		}
	}

	internal class WireObFactory : IServerSerializerFactory, IServerDeserializerFactory
	{
		public IServerSerializer createSerializer() { return new WireObServerSerializer(this); }
		public IServerDeserializer createDeserializer() { return new WireObServerDeserializer(this); }
	}

	internal class DocumentRepositoryServant : BlockingDocumentConnectionRepositoryPOA
	{
		private readonly Cms m_cms;

		public DocumentRepositoryServant(Cms cms)
		{
			m_cms = cms;
		}

		public override void getBlockingDocumentConnection(string getConnection, byte[] document, BlockingDocumentConnectionHolder connection)
		{
			IServerDeserializer d = ReportAppServer.Read(getConnection, "G12");
			DocumentId id = (DocumentId) d.getObject("UriRpt", new DocumentId(), CultureInfo.InvariantCulture);
			string title = id.getId();
			byte[] content = id.getIdType() == DocumentId.TYPE_CLIENT ? document : new byte[0];
			if (id.getIdType() == DocumentId.TYPE_CUID || id.getIdType() == DocumentId.TYPE_OBJID)
			{
				string key = id.getIdType() == DocumentId.TYPE_CUID ? "SI_CUID" : "SI_ID";
				InfoObject o = m_cms.Repository.Objects.Find(delegate(InfoObject x) { return x.Table == Repository.INFOOBJECTS && id.getId() == x.Props[key].ToString(); });
				if (o == null)
					throw Cms.Abuse(10801, "No document with " + key + " " + id.getId());
				title = (string) o.Props["SI_NAME"];
				lock (ReportAppServer.Saved)
					if (!ReportAppServer.Saved.TryGetValue(o.ID, out content))
						content = new byte[0];
			}
			string token = d.getString("UriSec", CultureInfo.InvariantCulture);
			Session session = m_cms.LogonWithToken(token.Substring(token.IndexOf('@') + 1));
			connection.value_Renamed = new DocumentConnectionServant(m_cms, session, title, content)._this(Cms.Orb);
		}

		public override void free()
		{
			poa_.deactivate_object(oid_);
		}
	}

	internal class DocumentConnectionServant : BlockingDocumentConnectionPOA
	{
		private readonly Cms m_cms;
		private readonly Session m_session;
		private readonly string m_title;
		private byte[] m_content;
		private int m_requests;

		public DocumentConnectionServant(Cms cms, Session session, string title, byte[] content)
		{
			m_cms = cms;
			m_session = session;
			m_title = title;
			m_content = content;
		}

		public override void post(string rasRequest, string procRequest, byte[] data, StringHolder rasResult, StringHolder procResult, SeqOctetHolder resultData)
		{
			Reply reply = new Reply();
			lock (this)
			{
				reply.Cookie = ReportAppServer.Read(rasRequest, "RQ").getString("C", CultureInfo.InvariantCulture) + "." + ++m_requests;
				resultData.value_Renamed = new byte[0];
				if (procRequest == "read")
				{
					procResult.value_Renamed = m_title;
					resultData.value_Renamed = m_content;
				}
				else if (procRequest == "write")
				{
					m_content = data;
					procResult.value_Renamed = data.Length.ToString();
				}
				else if (procRequest.StartsWith("saveas:"))
				{
					InfoObject o = m_cms.Repository.Add(0, Repository.INFOOBJECTS, ReportAppServer.KIND, procRequest.Substring(7), 23);
					o.Props["SI_OWNERID"] = m_session.User.ID;
					lock (ReportAppServer.Saved)
						ReportAppServer.Saved[o.ID] = m_content;
					reply.SaveAs = new DocumentId(DocumentId.TYPE_OBJID, o.ID.ToString());
					procResult.value_Renamed = (string) o.Props["SI_CUID"];
				}
				else
					throw Cms.Abuse(10802, "Unknown request: " + procRequest);
			}
			IServerSerializer s = new WireObFactory().createSerializer();
			reply.serialize(s);
			rasResult.value_Renamed = s.SerializedString;
		}

		public override void free()
		{
			m_cms.Logoff(m_session);
			poa_.deactivate_object(oid_);
		}

		/// <summary>The Result ("RS") of a request: its cookie, and the document a save-as moved to.</summary>
		private class Reply : IServerSerializable
		{
			public string Cookie;
			public DocumentId SaveAs;

			public void serialize(IServerSerializer s)
			{
				s.ObjectName = "RS";
				s.setString("C", Cookie);
				s.setBoolean("S", SaveAs != null);
				s.setBoolean("A", SaveAs != null);
				if (SaveAs != null)
					s.setObject("D", SaveAs);
			}

			public void deserialize(IServerDeserializer d, CultureInfo locale)
			{
			}
		}
	}
}
