// Stands in for the CMS: its remote objects (OSCAFactory, Logon, Session, InfoStore and its
// iterator, PluginDistribution, OCAAdministrator, Pinger), servants on the project's ORB that
// read their arguments and write their results with the IDL Helpers the SDK's stubs use.
using System;
using System.Collections.Generic;
using System.Text;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.PortableServer;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using BusinessObjects.Enterprise.OcaFramework.ImplServ;
using BusinessObjects.Enterprise.OcaFramework.ImplServ.OSCAFactoryPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>A servant: dispatches an operation by name; a server error goes back as oca_abuse.</summary>
	public abstract class CmsServant : Servant, InvokeHandler
	{
		protected readonly Cms m_cms;
		private readonly string[] m_ids;

		protected CmsServant(Cms cms, params string[] ids)
		{
			m_cms = cms;
			m_ids = ids;
		}

		public override string[] _all_interfaces(POA poa, byte[] objectId)
		{
			return m_ids;
		}

		private byte[] m_oid;

		private static POA RootPOA
		{
			get { return POAHelper.narrow(Cms.Orb.resolve_initial_references("RootPOA")); }
		}

		/// <summary>The object reference of this servant, activated on the ORB's root POA.</summary>
		public BusinessObjects.ThirdParty.OMG.CORBA.Object Ref
		{
			get
			{
				lock (this)
				{
					if (m_oid == null)
						m_oid = RootPOA.activate_object(this);
					return RootPOA.id_to_reference(m_oid);
				}
			}
		}

		/// <summary>free(): the servant leaves the POA.</summary>
		protected OutputStream free(ResponseHandler handler)
		{
			RootPOA.deactivate_object(m_oid);
			return handler.createReply();
		}

		public OutputStream _invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			try
			{
				return invoke(op, in_Renamed, handler);
			}
			catch (oca_abuse e)
			{
				Console.WriteLine(op + ": " + e.details);
				OutputStream out_Renamed = handler.createExceptionReply();
				oca_abuseHelper.write(out_Renamed, e);
				return out_Renamed;
			}
			catch (System.Exception e)
			{
				Console.WriteLine(op + ": " + e);
				throw;
			}
		}

		protected abstract OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler);
	}

	/// <summary>The CMS's OSCAFactory: lists its services and makes them for a session.</summary>
	public class OSCAFactoryServant : ServerFactoryServant
	{
		public const string VERSION = "11.5.0.0";
		public static readonly string[] SERVICES = { "InfoStore", "Logon", "OCAAdministrator", "Pinger", "PluginDistribution", "SearchService", "Session" };
		/// <summary>The search server's service, made here too (SearchServant.Start).</summary>
		public SearchServant Search;

		public OSCAFactoryServant(Cms cms) : base(cms, SERVICES, null) { }

		protected override BusinessObjects.ThirdParty.OMG.CORBA.Object newService(string svc, string uri)
		{
			switch (svc)
			{
				case "Logon": return new LogonServant(m_cms).Ref;
				case "Pinger": return new PingerServant(m_cms).Ref;
				case "PluginDistribution": return new PluginDistributionServant(m_cms).Ref;
				case "SearchService": return Search.Ref;
			}
			Session session;
			try
			{
				session = m_cms.Resolve(uri);
			}
			catch (oca_abuse)
			{
				return null;
			}
			if (session == null)
				return null;
			switch (svc)
			{
				case "Session": return new SessionServant(m_cms, session).Ref;
				case "InfoStore": return new InfoStoreServant(m_cms, session).Ref;
			}
			return null;
		}
	}

	/// <summary>Logon (LogonEx3): user logon and logon with a (failover) token.</summary>
	public class LogonServant : CmsServant
	{
		public LogonServant(Cms cms) : base(cms, LogonEx3Helper.id(), "IDL:OCA/OCAs/LogonEx:3.0", "IDL:OCA/OCAs/Logon:3.0") { }

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			Session s;
			switch (op)
			{
				case "UserLogonEx3":
					in_Renamed.read_long();
					byte[] credentials = BufferHelper.read(in_Renamed);
					string auth = in_Renamed.read_wstring();
					string[] userPassword = Credentials(credentials);
					// The password check ignores the authentication type: every logon is checked
					// against the repository user's stored password, and auth is only recorded. A
					// CMS, by contrast, checks a logon through the authentication plug-in that the
					// type names.
					s = m_cms.Logon(userPassword[0], userPassword[1]);
					s.Authentication = auth;
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					out_Renamed.write_string(m_cms.LogonInfo(s));
					BufferHelper.write(out_Renamed, new byte[0]);
					return out_Renamed;
				case "LogonWithTokenEx3":
					in_Renamed.read_long();
					s = m_cms.LogonWithToken(in_Renamed.read_wstring());
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					out_Renamed.write_string(m_cms.LogonInfo(s));
					return out_Renamed;
				case "freeEx3":
					in_Renamed.read_long();
					return handler.createReply();
				case "free":
					return free(handler);
			}
			throw new BAD_OPERATION(op);
		}

		/// <summary>User name and password from the logon buffer the SDK's LogonService sends.</summary>
		public static string[] Credentials(byte[] buffer)
		{
			Bag b = WireOb.Unpack(Encoding.UTF8.GetString(buffer));
			object user, password;
			b.TryGetValue("SI_NAME", out user);
			b.TryGetValue("SI_PASSWORD", out password);
			return new string[] { (string) user ?? "", (string) password ?? "" };
		}
	}

	/// <summary>Session (SessionBatch): log off, user facts, rights loads.</summary>
	public class SessionServant : CmsServant
	{
		private readonly Session m_session;

		public SessionServant(Cms cms, Session session) : base(cms, SessionBatchHelper.id(), SessionExHelper.id(), "IDL:OCA/OCAs/Session:3.0")
		{
			m_session = session;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			Cms.CheckLoggedOn(m_session, op);
			switch (op)
			{
				case "UserLogoff":
					m_cms.Logoff(m_session);
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					return out_Renamed;
				case "GetUserInfo":
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					out_Renamed.write_wstring((string) m_session.User.Props["SI_NAME"]);
					out_Renamed.write_wstring((string) m_session.User.Get("SI_DESCRIPTION") ?? "");
					out_Renamed.write_wstring("#" + m_session.User.ID);
					out_Renamed.write_wstring(m_session.Authentication);
					return out_Renamed;
				case "GetLogonTokenEx":
					in_Renamed.read_wstring();
					int minutes = in_Renamed.read_ulong();
					int logons = in_Renamed.read_ulong();
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					out_Renamed.write_wstring(m_cms.NewToken(m_session, minutes, logons));
					return out_Renamed;
				case "ReleaseTokenEx":
					m_cms.ReleaseToken(in_Renamed.read_wstring());
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					return out_Renamed;
				case "GetPasswordExpiry":
					out_Renamed = handler.createReply();
					STATUSHelper.write(out_Renamed, 0);
					out_Renamed.write_ulong(Convert.ToInt32(m_session.User.Get("SI_PASSWORD_EXPIRY")));
					return out_Renamed;
				case "Process":
					BatchInChunk[] input = BatchInStreamHelper.read(in_Renamed);
					out_Renamed = handler.createReply();
					BatchOutStreamHelper.write(out_Renamed, new RightsBatch(m_cms.Repository, m_session).Process(input));
					return out_Renamed;
				case "free":
					return free(handler);
			}
			return SessionAccount.Invoke(m_session, op, in_Renamed, handler) ?? throw new BAD_OPERATION(op);
		}
	}

	/// <summary>InfoStore (InfoStoreEx3): queries in batches, commits, new ids.</summary>
	public class InfoStoreServant : CmsServant
	{
		public const int BATCH = 100;
		private const int CREATE = 1 << 20, DELETE = 1 << 21;
		private readonly Session m_session;

		public InfoStoreServant(Cms cms, Session session)
			: base(cms, InfoStoreEx3Helper.id(), "IDL:OCA/OCAi/InfoStoreEx2:3.0", "IDL:OCA/OCAi/InfoStoreEx:3.0", "IDL:OCA/OCAi/InfoStore:3.0")
		{
			m_session = session;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			Cms.CheckLoggedOn(m_session, op);
			switch (op)
			{
				case "queryEx3":
					in_Renamed.read_long();
					hQUERYHelper.read(in_Renamed);
					string sql = in_Renamed.read_wstring();
					Console.WriteLine("query: " + sql);
					Query query;
					List<InfoObject> found;
					try
					{
						query = Query.Parse(sql);
						// Runs the query over every object in the repository, whatever the
						// session's user may see; a CMS returns only the objects the user has the
						// right to view.
						found = query.Run(m_cms.Repository.Objects);
					}
					catch (QueryException e)
					{
						throw Cms.Abuse(10600, e.Message);
					}
					List<info_wire_ob3> wire = new List<info_wire_ob3>();
					foreach (InfoObject o in found)
						wire.Add(Pack(o, query.Properties));
					if (query.Top >= 0)
						wire.Add(Jobs.ResultSize(query.Matched));
					out_Renamed = handler.createReply();
					out_Renamed.write_long(0);
					InfoWireObjects3Helper.write(out_Renamed, wire.GetRange(0, Math.Min(BATCH, wire.Count)).ToArray());
					out_Renamed.write_Object(wire.Count > BATCH ? new IteratorServant(m_cms, sql, wire.GetRange(BATCH, wire.Count - BATCH)).Ref : null);
					return out_Renamed;
				case "commitEx3":
					in_Renamed.read_long();
					hREQUESTHelper.read(in_Renamed);
					info_wire_ob3[] objects = InfoWireObjects3Helper.read(in_Renamed);
					out_Renamed = handler.createReply();
					out_Renamed.write_long(0);
					// Adds, changes and deletes objects with no rights check for the session's
					// user, unlike a CMS, which refuses changes the user has no right to make.
					InfoWireObjects3Helper.write(out_Renamed, commit(objects));
					return out_Renamed;
				case "prepare_commitEx2":
					int count = in_Renamed.read_long();
					ObjectID_Ex[] ids = new ObjectID_Ex[count];
					for (int i = 0; i < count; i++)
					{
						int id = m_cms.Repository.NewID();
						ids[i] = new ObjectID_Ex(id, "AS" + id.ToString("X6"));
					}
					out_Renamed = handler.createReply();
					out_Renamed.write_long(0);
					InfoWireObjectIDExsHelper.write(out_Renamed, ids);
					return out_Renamed;
				case "freeEx3":
					in_Renamed.read_long();
					return handler.createReply();
				case "free":
					return free(handler);
			}
			throw new BAD_OPERATION(op);
		}

		/// <summary>The wire form of an object with the selected properties (all for null).</summary>
		public static info_wire_ob3 Pack(InfoObject o, List<string> properties)
		{
			Bag bag = new Bag();
			if (properties == null)
				foreach (KeyValuePair<string, object> p in o.Props)
					bag[p.Key] = p.Value;
			else
				foreach (string name in properties)
				{
					string top = name.Split('.')[0];
					object v = o.Get(top);
					if (v != null)
						bag[top] = v;
				}
			return new info_wire_ob3(o.ID, Convert.ToInt32(o.Props["SI_PARENTID"]), (string) o.Props["SI_NAME"], Convert.ToInt16(o.Props["SI_OBTYPE"]),
				0, 0, WireOb.Pack(bag), bag.ContainsKey("SI_SCHEDULEINFO") ? WireOb.Pack((Bag) bag["SI_SCHEDULEINFO"]) : "", "");
		}

		/// <summary>Adds, changes and deletes the objects sent; answers them as stored.</summary>
		private info_wire_ob3[] commit(info_wire_ob3[] objects)
		{
			List<info_wire_ob3> result = new List<info_wire_ob3>();
			Repository repository = m_cms.Repository;
			foreach (info_wire_ob3 w in objects)
			{
				InfoObject o = repository.Find(w.uid);
				if ((w.options & DELETE) != 0)
				{
					if (o != null)
						repository.Remove(w.uid);
					continue;
				}
				if ((w.options & (Jobs.SCHEDULE | Jobs.SEND_TO)) != 0)
				{
					Jobs.Instance(repository, m_session, o, w);
					result.Add(Pack(o, null));
					continue;
				}
				Bag props = WireOb.Unpack(w.propBag);
				if (o == null || (w.options & CREATE) != 0)
				{
					string kind = props.ContainsKey("SI_KIND") ? (string) props["SI_KIND"] : kindOf(w.objType);
					o = repository.Add(w.uid, "Folder".Equals(kind) || desktop(kind) ? Repository.INFOOBJECTS : Repository.SYSTEMOBJECTS, kind, w.name, w.parentId);
					o.Props["SI_OWNERID"] = m_session.User.ID;
				}
				int id = o.ID;
				foreach (KeyValuePair<string, object> p in props)
					if (p.Value == null)
						o.Props.Remove(p.Key);
					else
						o.Props[p.Key] = p.Value;
				o.Props["SI_ID"] = id;
				o.Props["SI_NAME"] = w.name;
				o.Props["SI_PARENTID"] = w.parentId;
				o.Props["SI_OBTYPE"] = (int) w.objType;
				result.Add(Pack(o, null));
			}
			return result.ToArray();
		}

		private string kindOf(short type)
		{
			foreach (InfoObject p in m_cms.Repository.Objects)
				if ("Plugin".Equals(p.Props["SI_KIND"]) && Convert.ToInt32(p.Props["SI_PLUGIN_TYPE"]) == type)
					return (string) p.Props["SI_PLUGIN_KIND"];
			return "Unknown";
		}

		private bool desktop(string kind)
		{
			foreach (InfoObject p in m_cms.Repository.Objects)
				if (kind.Equals(p.Get("SI_PLUGIN_KIND")))
					return Convert.ToInt32(p.Props["SI_PLUGIN_CAT"]) == 1;
			return false;
		}
	}

	/// <summary>The rest of a query's results, handed out a batch at a time.</summary>
	public class IteratorServant : CmsServant
	{
		private readonly string m_query;
		private readonly List<info_wire_ob3> m_rest;

		public IteratorServant(Cms cms, string query, List<info_wire_ob3> rest)
			: base(cms, InfoObjectWireIteratorEx3Helper.id(), "IDL:OCA/OCAi/InfoObjectWireIterator:1.0")
		{
			m_query = query;
			m_rest = rest;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed = null;
			switch (op)
			{
				case "getNextBatchEx3":
					in_Renamed.read_long();
					info_wire_ob3[] batch;
					lock (m_rest)
					{
						batch = m_rest.GetRange(0, Math.Min(InfoStoreServant.BATCH, m_rest.Count)).ToArray();
						m_rest.RemoveRange(0, batch.Length);
					}
					out_Renamed = handler.createReply();
					out_Renamed.write_long(0);
					InfoWireObjects3Helper.write(out_Renamed, batch);
					out_Renamed.write_boolean(m_rest.Count > 0);
					return out_Renamed;
				case "moreData":
					out_Renamed = handler.createReply();
					out_Renamed.write_boolean(m_rest.Count > 0);
					return out_Renamed;
				case "getQueryString":
					out_Renamed = handler.createReply();
					out_Renamed.write_wstring(m_query);
					return out_Renamed;
				case "free":
					return free(handler);
			}
			throw new BAD_OPERATION(op);
		}
	}

	/// <summary>PluginDistribution (Ver): the plugin objects of the repository, in their URL form.</summary>
	public class PluginDistributionServant : CmsServant
	{
		public PluginDistributionServant(Cms cms)
			: base(cms, PluginDistributionVerHelper.id(), "IDL:OCA/OCAd/PluginDistributionEx:4.0", "IDL:OCA/OCAd/PluginDistribution:3.0") { }

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			string where;
			switch (op)
			{
				case "getPluginInfos":
					where = "SI_PLUGIN_CAT = " + plugin_categoryHelper.read(in_Renamed).value_Renamed();
					break;
				case "getPluginInfosVer":
					in_Renamed.read_long();
					PlatformHelper.read(in_Renamed);
					where = "SI_PLUGIN_CAT = " + plugin_categoryHelper.read(in_Renamed).value_Renamed();
					break;
				case "getPluginInfoVer":
				case "getPluginInfoByTypeVer":
					in_Renamed.read_long();
					PlatformHelper.read(in_Renamed);
					where = op == "getPluginInfoVer" ? "SI_PLUGIN_PROGID = '" + in_Renamed.read_wstring().Replace("'", "''") + "'" : "SI_PLUGIN_TYPE = " + in_Renamed.read_short();
					List<InfoObject> one = m_cms.Repository.Run("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Plugin' AND " + where);
					if (one.Count == 0)
						throw Cms.Abuse(10700, "Plugin not found: " + where);
					out_Renamed = handler.createReply();
					out_Renamed.write_wstring(info(one[0]));
					return out_Renamed;
				case "free":
					return free(handler);
				default:
					throw new BAD_OPERATION(op);
			}
			List<string> infos = new List<string>();
			foreach (InfoObject p in m_cms.Repository.Run("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Plugin' AND " + where + " ORDER BY SI_ID"))
				infos.Add(info(p));
			out_Renamed = handler.createReply();
			SeqNamesHelper.write(out_Renamed, infos.ToArray());
			return out_Renamed;
		}

		private static string info(InfoObject plugin)
		{
			Bag b = new Bag();
			foreach (KeyValuePair<string, object> p in plugin.Props)
				if (p.Key.StartsWith("SI_PLUGIN_"))
					b[p.Key] = p.Value;
			return WireOb.Url(b);
		}
	}

	/// <summary>OCAAdministrator: the services this server hosts.</summary>
	public class AdministratorServant : CmsServant
	{
		private readonly string[] m_services;
		private readonly string m_server;

		public AdministratorServant(Cms cms, string[] services = null, string server = null) : base(cms, OCAAdministratorHelper.id())
		{
			m_services = services ?? OSCAFactoryServant.SERVICES;
			m_server = server;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			switch (op)
			{
				case "getServices":
					out_Renamed = handler.createReply();
					SeqNamesHelper.write(out_Renamed, m_services);
					return out_Renamed;
				case "versionInfo":
				case "getVersion":
					out_Renamed = handler.createReply();
					out_Renamed.write_wstring(OSCAFactoryServant.VERSION);
					return out_Renamed;
				case "getServiceAdmin":
					CmsServant admin = new ServiceAdminServant(m_cms, in_Renamed.read_wstring(), m_server);
					out_Renamed = handler.createReply();
					out_Renamed.write_Object(admin.Ref);
					return out_Renamed;
				case "free":
					return free(handler);
			}
			throw new BAD_OPERATION(op);
		}
	}

	/// <summary>PingerEx: keeps the sessions pinged alive.</summary>
	public class PingerServant : CmsServant
	{
		public PingerServant(Cms cms) : base(cms, PingerExHelper.id(), "IDL:Pinger:1.0") { }

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			switch (op)
			{
				case "PingEx":
					// Pinging only stamps the last-seen time of the sessions; in this stub no
					// session ever ends for being idle, unlike a CMS, which ends sessions that
					// stay idle past their timeout.
					m_cms.Touch(SeqSessionIdsHelper.read(in_Renamed));
					return handler.createReply();
				case "Ping":
					in_Renamed.read_long();
					return handler.createReply();
			}
			throw new BAD_OPERATION(op);
		}
	}
}
