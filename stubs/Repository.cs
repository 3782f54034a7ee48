// Stands in for the CMS: its repository of info objects, kept in memory and seeded as a new system.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>An info object: the table it lives in and its property bag (SI_* name -> value; a nested bag is a Bag).</summary>
	public class InfoObject
	{
		public string Table;
		public Bag Props = new Bag();
		/// <summary>The password of a user object (never sent to a client).</summary>
		public string Password;
		/// <summary>The rights principals hold on the object (Rights.cs).</summary>
		public readonly Acl Acl = new Acl();

		public int ID { get { return Convert.ToInt32(Props["SI_ID"]); } }

		/// <summary>The value of a property, following dots into nested bags; null when absent.</summary>
		public object Get(string name)
		{
			Bag bag = Props;
			string[] path = name.Split('.');
			for (int i = 0; i < path.Length - 1; i++)
			{
				bag = bag.ContainsKey(path[i]) ? bag[path[i]] as Bag : null;
				if (bag == null)
					return null;
			}
			object v;
			return bag.TryGetValue(path[path.Length - 1], out v) ? v : null;
		}
	}

	/// <summary>A property bag keyed by property name, ignoring case.</summary>
	public class Bag : Dictionary<string, object>
	{
		public Bag() : base(StringComparer.OrdinalIgnoreCase) { }

		/// <summary>A list bag: SI_TOTAL and the items under "1", "2", ...</summary>
		public static Bag List(IList items)
		{
			Bag bag = new Bag();
			bag["SI_TOTAL"] = items.Count;
			for (int i = 0; i < items.Count; i++)
				bag[(i + 1).ToString()] = items[i];
			return bag;
		}
	}

	/// <summary>The info objects of one CMS, with new ids handed out in order.</summary>
	public class Repository
	{
		public const string INFOOBJECTS = "CI_INFOOBJECTS", SYSTEMOBJECTS = "CI_SYSTEMOBJECTS", APPOBJECTS = "CI_APPOBJECTS";
		public const int ADMINISTRATOR = 12, EVERYONE = 1, ADMINISTRATORS = 2, SERVERS = 16;

		private readonly SortedDictionary<int, InfoObject> m_objects = new SortedDictionary<int, InfoObject>();
		private int m_lastID = 1000;

		/// <summary>The table a name in a FROM clause means (the SDK also says CI_SYSTEMOBJS).</summary>
		public static string TableOf(string name)
		{
			name = name.ToUpperInvariant();
			return name == "CI_SYSTEMOBJS" ? SYSTEMOBJECTS : name;
		}

		/// <summary>Seeds the objects of a new system: the cluster, system folders and groups, users, plugins.</summary>
		public Repository(string clusterName)
		{
			// the plugins: kind, object type, category (1 desktop, 2 admin, 3 auth, 4 dest), folder
			string[] plugins = { "Folder:1:1:27", "Report:2:1:27", "Server:16:2:28", "ServerGroup:17:2:28", "FavoritesFolder:18:1:27",
				"User:19:2:28", "UserGroup:20:2:28", "Event:21:2:28", "Calendar:22:2:28", "Cluster:13:2:28", "secEnterprise:40:3:26",
				"Managed:50:4:29", "Category:46:1:27", "Inbox:48:1:27", "Connection:41:2:28" };
			int id = 100;
			foreach (string p in plugins)
			{
				string[] f = p.Split(':');
				InfoObject o = Add(id++, SYSTEMOBJECTS, "Plugin", "WeltaRen." + f[0], int.Parse(f[3]));
				o.Props["SI_PLUGIN_PROGID"] = "WeltaRen." + f[0];
				o.Props["SI_PLUGIN_KIND"] = f[0];
				o.Props["SI_PLUGIN_NAME"] = f[0];
				o.Props["SI_PLUGIN_OBJECTTYPENAME"] = f[0];
				o.Props["SI_PLUGIN_TYPE"] = int.Parse(f[1]);
				o.Props["SI_PLUGIN_CAT"] = int.Parse(f[2]);
				o.Props["SI_PLUGIN_ROOTFOLDERID"] = int.Parse(f[3]);
				o.Props["SI_PLUGIN_ROOTFOLDERIDS"] = "0=" + f[3];
				o.Props["SI_PLUGIN_OBJECTS_CAN_BE_SCHEDULED"] = f[0] == "Report" ? 1 : 0;
				o.Props["SI_PLUGIN_OBJECTS_CAN_BE_SENT_TO_DEST"] = f[0] == "Report" ? 1 : 0;
				o.Props["SI_PLUGIN_VERSION"] = "11.5.0.0";
			}
			InfoObject cluster = Add(4, SYSTEMOBJECTS, "Cluster", clusterName, 0);
			cluster.Props["SI_CLUSTER_NAME"] = clusterName;
			cluster.Props["SI_SYSTEM_INFO"] = new Bag();
			// id:name:parent:table (I infoobjects, S systemobjects)
			string[] folders = { "16:Servers:4:S", "17:Server Groups:4:S", "18:Favorites:4:S", "19:Users:4:S", "20:User Groups:4:S",
				"21:Events:4:S", "22:Calendars:4:S", "23:Root Folder:0:I", "24:Licenses:4:S", "25:Plugins:4:S", "26:Authentication Plugins:25:S",
				"27:Desktop Plugins:25:S", "28:Admin Plugins:25:S", "29:Destination Plugins:25:S", "30:Meta Plugins:25:S", "41:Connections:4:S",
				"45:Categories:0:I", "47:Personal Categories:0:I", "48:Inboxes:4:S", "49:Temporary Storage:4:S", "50:Profiles:4:S" };
			foreach (string f in folders)
			{
				string[] p = f.Split(':');
				Add(int.Parse(p[0]), p[3] == "I" ? INFOOBJECTS : SYSTEMOBJECTS, "Folder", p[1], int.Parse(p[2]));
			}
			Add(EVERYONE, SYSTEMOBJECTS, "UserGroup", "Everyone", 20).Props["SI_GROUP_MEMBERS"] = Bag.List(new object[] { ADMINISTRATOR, 11 });
			Add(ADMINISTRATORS, SYSTEMOBJECTS, "UserGroup", "Administrators", 20).Props["SI_GROUP_MEMBERS"] = Bag.List(new object[] { ADMINISTRATOR });
			addUser(11, "Guest", "", new object[] { EVERYONE });
			addUser(ADMINISTRATOR, "Administrator", "", new object[] { EVERYONE, ADMINISTRATORS });
		}

		/// <summary>Adds the server object of a served kind, with the IOR of its OSCAFactory.</summary>
		public InfoObject AddServer(string serverKind, string name, string ior)
		{
			InfoObject s = Add(0, SYSTEMOBJECTS, "Server", name, SERVERS);
			s.Props["SI_SERVER_NAME"] = name;
			s.Props["SI_SERVER_KIND"] = serverKind;
			s.Props["SI_SERVER_IOR"] = ior;
			s.Props["SI_SERVER_IS_ALIVE"] = true;
			s.Props["SI_DISABLED"] = false;
			s.Props["SI_TIMESTAMP"] = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			return s;
		}

		private void addUser(int id, string name, string password, object[] groups)
		{
			InfoObject u = Add(id, SYSTEMOBJECTS, "User", name, 19);
			u.Password = password;
			u.Props["SI_PASSWORD_EXPIRY"] = 3650;
			u.Props["SI_USERGROUPS"] = Bag.List(groups);
			u.Props["SI_ALIASES"] = Bag.List(new object[] { "secEnterprise:" + name });
		}

		/// <summary>Adds an object; id 0 hands out the next free id.</summary>
		public InfoObject Add(int id, string table, string kind, string name, int parentID)
		{
			InfoObject o = new InfoObject();
			o.Table = table;
			int type = ObjectType(kind);
			lock (m_objects)
			{
				if (id == 0)
					id = NewID();
				o.Props["SI_ID"] = id;
				o.Props["SI_NAME"] = name;
				o.Props["SI_PARENTID"] = parentID;
				o.Props["SI_KIND"] = kind;
				o.Props["SI_PROGID"] = "WeltaRen." + kind;
				o.Props["SI_OBTYPE"] = type;
				// A CUID here is built from the id (1001 gives "AS0003E9"); a real CMS generates
				// CUIDs that do not follow from the object id.
				o.Props["SI_CUID"] = "AS" + id.ToString("X6");
				o.Props["SI_OWNERID"] = ADMINISTRATOR;
				m_objects[id] = o;
			}
			return o;
		}

		/// <summary>The object type of a kind, from the plugin that serves it (0 when none does).</summary>
		public int ObjectType(string kind)
		{
			if (kind == "Plugin")
				return 0;
			foreach (InfoObject o in Objects)
				if (kind.Equals(o.Get("SI_PLUGIN_KIND")))
					return Convert.ToInt32(o.Props["SI_PLUGIN_TYPE"]);
			return 0;
		}

		public int NewID()
		{
			return Interlocked.Increment(ref m_lastID);
		}

		public InfoObject Find(int id)
		{
			InfoObject o;
			lock (m_objects)
				return m_objects.TryGetValue(id, out o) ? o : null;
		}

		public void Remove(int id)
		{
			lock (m_objects)
				m_objects.Remove(id);
		}

		/// <summary>A snapshot of all objects, in id order.</summary>
		public List<InfoObject> Objects
		{
			get { lock (m_objects) return new List<InfoObject>(m_objects.Values); }
		}

		/// <summary>Runs a query: the matching objects in order.</summary>
		public List<InfoObject> Run(string sql)
		{
			return Query.Parse(sql).Run(Objects);
		}

		/// <summary>The user object of a user name, ignoring case; null when unknown.</summary>
		public InfoObject FindUser(string name)
		{
			foreach (InfoObject o in Objects)
				if ("User".Equals(o.Props["SI_KIND"]) && string.Equals((string) o.Props["SI_NAME"], name, StringComparison.OrdinalIgnoreCase))
					return o;
			return null;
		}
	}
}
