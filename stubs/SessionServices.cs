// Stands in for the CMS: a session's user account operations (password, secondary credentials) and
// the server's service administration (OCAServiceAdmin: metrics computed from the machine and the
// repository, parameters kept per server and service and changed by setNVParams).
using System;
using System.Collections.Generic;
using System.IO;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>Session operations on the user's account; null for other operations.</summary>
	public static class SessionAccount
	{
		/// <summary>Secondary credentials (profile strings) of each user, kept off the user's properties.</summary>
		private static readonly Dictionary<InfoObject, Dictionary<string, string>> s_credentials = new Dictionary<InfoObject, Dictionary<string, string>>();

		/// <summary>A secondary credential the user has stored; null if none.</summary>
		public static string Credential(InfoObject user, string name)
		{
			string value = null;
			Dictionary<string, string> credentials;
			lock (s_credentials)
				if (s_credentials.TryGetValue(user, out credentials))
					credentials.TryGetValue(name, out value);
			return value;
		}

		public static OutputStream Invoke(Session session, string op, InputStream in_Renamed, ResponseHandler handler)
		{
			InfoObject user = session.User;
			string value = null;
			lock (s_credentials)
			{
				Dictionary<string, string> credentials;
				if (!s_credentials.TryGetValue(user, out credentials))
					s_credentials[user] = credentials = new Dictionary<string, string>();
				switch (op)
				{
					case "ChangePassword":
						string old = in_Renamed.read_wstring();
						string password = in_Renamed.read_wstring();
						if (old != user.Password)
							throw Cms.Abuse(10510, "The old password is not correct.");
						user.Password = password;
						break;
					case "SetSecondaryCredential":
						string name = in_Renamed.read_wstring();
						credentials[name] = in_Renamed.read_wstring();
						break;
					case "GetSecondaryCredential":
						credentials.TryGetValue(in_Renamed.read_wstring(), out value);
						value = value ?? "";
						break;
					default:
						return null;
				}
			}
			OutputStream out_Renamed = handler.createReply();
			STATUSHelper.write(out_Renamed, 0);
			if (value != null)
				out_Renamed.write_wstring(value);
			return out_Renamed;
		}
	}

	/// <summary>OCAServiceAdmin of a service this server hosts ("" the server as a whole).</summary>
	public class ServiceAdminServant : CmsServant
	{
		private static readonly DateTime START = DateTime.Now;
		/// <summary>The parameters of each service admin, by server and service name.</summary>
		private static readonly Dictionary<string, Bag> s_params = new Dictionary<string, Bag>();
		private readonly string m_name;
		private readonly string m_key;

		public ServiceAdminServant(Cms cms, string name, string server) : base(cms, OCAServiceAdminHelper.id())
		{
			if (name != "" && Array.IndexOf(OSCAFactoryServant.SERVICES, name) < 0)
				throw Cms.Abuse(10800, "No administration for service " + name);
			m_name = name;
			m_key = server + "/" + name;
			lock (s_params)
				if (!s_params.ContainsKey(m_key))
				{
					Bag p = new Bag();
					p["ISPROP_GEN_FRIENDLYNAME"] = name == "" ? server ?? cms.Name : name;
					p["ISPROP_GEN_DISABLED"] = false;
					s_params[m_key] = p;
				}
		}

		/// <summary>The metrics as they are now.</summary>
		private Bag metrics()
		{
			Bag m = new Bag();
			m["ISPROP_GEN_MACHINENAME"] = Environment.MachineName;
			m["ISPROP_GEN_APSNAME"] = m_cms.Name;
			m["ISPROP_GEN_VERSION"] = OSCAFactoryServant.VERSION;
			m["ISPROP_GEN_MACH_OSNAME"] = Environment.OSVersion.ToString();
			m["ISPROP_GEN_MACH_PROCESSERNAME"] = Environment.Is64BitOperatingSystem ? "x64" : "x86";
			m["ISPROP_GEN_MACH_CUPQUANTITY"] = Environment.ProcessorCount;
			m["ISPROP_GEN_MACH_MEMORYSIZE"] = File.Exists("/proc/meminfo") ? double.Parse(File.ReadAllLines("/proc/meminfo")[0].Split((char[]) null, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024 : 0.0;
			DriveInfo disk = new DriveInfo(Path.GetPathRoot(Environment.CurrentDirectory));
			m["ISPROP_GEN_DISKSPACE_TOTAL"] = (double) disk.TotalSize;
			m["ISPROP_GEN_DISKSPACE_USED"] = (double) (disk.TotalSize - disk.AvailableFreeSpace);
			m["ISPROP_GEN_STARTTIME"] = START.ToOADate();
			m["ISPROP_GEN_CURTIME"] = DateTime.Now.ToOADate();
			m["NUM_SESSIONS"] = m_cms.Repository.Run("SELECT SI_ID FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Connection'").Count;
			m["NUM_OBJECTS"] = m_cms.Repository.Objects.Count;
			return m;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			Bag p;
			lock (s_params)
				p = s_params[m_key];
			string[] names = null;
			property[] props = null;
			switch (op)
			{
				case "getName":
					break;
				case "getAvailableMetrics":
					names = new List<string>(metrics().Keys).ToArray();
					break;
				case "getMetric":
					props = values(metrics(), new string[] { in_Renamed.read_wstring() });
					break;
				case "getNVMetrics":
					props = values(metrics(), SeqNamesHelper.read(in_Renamed));
					break;
				case "getAvailableParameters":
					lock (p)
						names = new List<string>(p.Keys).ToArray();
					break;
				case "getNVParams":
					names = SeqNamesHelper.read(in_Renamed);
					lock (p)
						props = values(p, names);
					break;
				case "setNVParams":
					foreach (property n in SeqPropertyHelper.read(in_Renamed))
						lock (p)
						{
							if (!p.ContainsKey(n.name))
								throw Cms.Abuse(10801, "No parameter " + n.name);
							p[n.name] = new AnyObject(n.value_Renamed).toObject();
						}
					return handler.createReply();
				case "getAvailableParamObjs":
					names = new string[0];
					break;
				case "free":
					return free(handler);
				default:
					throw new BAD_OPERATION(op);
			}
			OutputStream out_Renamed = handler.createReply();
			if (op == "getName")
				out_Renamed.write_wstring(m_name);
			else if (op == "getMetric")
				out_Renamed.write_any(props[0].value_Renamed);
			else if (props != null)
				SeqPropertyHelper.write(out_Renamed, props);
			else
				SeqNamesHelper.write(out_Renamed, names);
			return out_Renamed;
		}

		/// <summary>The named values as properties; an unknown name is refused.</summary>
		private static property[] values(Bag bag, string[] names)
		{
			property[] result = new property[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				object v;
				if (!bag.TryGetValue(names[i], out v))
					throw Cms.Abuse(10801, "No metric or parameter " + names[i]);
				Any any = Cms.Orb.create_any();
				if (v is bool) any.insert_boolean((bool) v);
				else if (v is int) any.insert_long((int) v);
				else if (v is double) any.insert_double((double) v);
				else any.insert_wstring((string) v);
				result[i] = new property(names[i], any, 0);
			}
			return result;
		}
	}
}
