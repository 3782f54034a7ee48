// Stands in for the CMS: its sessions, logon checks and logon tokens over the repository.
using System;
using System.Collections.Generic;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>A logged-on session: its id, its user and its failover token.</summary>
	public class Session
	{
		public string ID;
		public InfoObject User;
		public string Token;
		public DateTime LastSeen = DateTime.UtcNow;
		/// <summary>The Connection object standing for the session in the repository.</summary>
		public InfoObject Connection;
		public string Authentication = "secEnterprise";
		/// <summary>Set on log off: from then on the session's services refuse its calls.</summary>
		public bool LoggedOff;
	}

	public class Cms
	{
		/// <summary>The ORB the servants run on.</summary>
		public static BusinessObjects.ThirdParty.OMG.CORBA.ORB Orb;
		public readonly Repository Repository;
		/// <summary>The name clients reach the CMS by (host:port).</summary>
		public readonly string Name;
		private readonly Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();
		private readonly Dictionary<string, LogonToken> m_tokens = new Dictionary<string, LogonToken>();

		/// <summary>A logon token: its user, until when it holds and how many logons it has left (-1 any).</summary>
		private class LogonToken
		{
			public Session Session;
			public DateTime Until = DateTime.MaxValue;
			public int Logons = -1;
		}

		public Cms(string name, Repository repository)
		{
			Name = name;
			Repository = repository;
		}

		/// <summary>Logs a user on by name and password; unknown users and wrong passwords are refused.</summary>
		public Session Logon(string user, string password)
		{
			InfoObject u = Repository.FindUser(user);
			if (u == null || u.Password != (password ?? ""))
				throw Abuse(10503, "Enterprise authentication could not log you on. Please make sure your logon information is correct.");
			return open(u);
		}

		/// <summary>Logs on again with a failover or logon token; a failover token (suffix FAILVR) or a
		/// WCA token (suffix ONEOFF) gives back the session that made it while that one lives.</summary>
		public Session LogonWithToken(string token)
		{
			bool reattach = token.EndsWith("ONEOFF") || token.EndsWith("FAILVR");
			foreach (string suffix in new string[] { "FAILVR", "ONEOFF" })
				if (token.EndsWith(suffix))
					token = token.Substring(0, token.Length - suffix.Length);
			LogonToken t;
			lock (m_tokens)
			{
				if (!m_tokens.TryGetValue(token, out t) || t.Until <= DateTime.UtcNow || t.Logons == 0)
					throw Abuse(10507, "The logon token is not valid.");
				if (t.Logons > 0)
					t.Logons--;
			}
			lock (m_sessions)
				if (reattach && m_sessions.ContainsKey(t.Session.ID))
					return t.Session;
			// the session's own token logs on anew; as a failover or WCA token it re-attaches only to a live session
			if (reattach)
				throw Abuse(10509, "The session is not valid or has expired: " + t.Session.ID);
			return open(t.Session.User);
		}

		/// <summary>A new logon token of the session's user, for some minutes and logons (-1: no limit).</summary>
		public string NewToken(Session s, int minutes, int logons)
		{
			LogonToken t = new LogonToken();
			t.Session = s;
			if (minutes >= 0)
				t.Until = DateTime.UtcNow.AddMinutes(minutes);
			t.Logons = logons;
			string token = Guid.NewGuid().ToString("N");
			lock (m_tokens)
				m_tokens[token] = t;
			return token;
		}

		public void ReleaseToken(string token)
		{
			lock (m_tokens)
				m_tokens.Remove(token);
		}

		private Session open(InfoObject user)
		{
			Session s = new Session();
			s.ID = user.ID + "J" + Guid.NewGuid().ToString("N");
			s.User = user;
			s.Token = NewToken(s, -1, -1);
			s.Connection = Repository.Add(0, Repository.SYSTEMOBJECTS, "Connection", (string) user.Props["SI_NAME"], 41);
			s.Connection.Props["SI_USERID"] = user.ID;
			s.Connection.Props["SI_OWNERID"] = user.ID;
			lock (m_sessions)
				m_sessions[s.ID] = s;
			Console.WriteLine("logon: user=" + user.Props["SI_NAME"] + " session=" + s.ID);
			return s;
		}

		/// <summary>The logon reply: a WireOb3 bag of the session's facts.</summary>
		public string LogonInfo(Session s)
		{
			Bag b = new Bag();
			b["SI_SESSIONID"] = s.ID;
			b["SI_FAILOVER_TOKEN"] = s.Token;
			b["SI_APS_NAME"] = Name;
			b["SI_CLUSTER_NAME"] = Repository.Find(4).Props["SI_CLUSTER_NAME"];
			b["SI_USERNAME"] = s.User.Props["SI_NAME"];
			b["SI_USERID"] = s.User.ID.ToString();
			b["SI_AUTHEN_METHOD"] = s.Authentication;
			b["SI_DESCRIPTION"] = s.User.Get("SI_DESCRIPTION");
			// the locale and time zone the user stored as profile strings, as ints
			foreach (string name in new string[] { "SI_LOCALE", "SI_TIMEZONE" })
			{
				string value = SessionAccount.Credential(s.User, name);
				if (value != null)
					b[name] = int.Parse(value);
			}
			return WireOb.Pack(b);
		}

		public void Logoff(Session s)
		{
			lock (m_sessions)
				m_sessions.Remove(s.ID);
			s.LoggedOff = true;
			if (s.Connection != null)
				Repository.Remove(s.Connection.ID);
			Console.WriteLine("logoff: session=" + s.ID);
		}

		/// <summary>The session a service URI names ("...;SI_SESSIONID=id"); a system session for BYPASSSEC; else null.</summary>
		public Session Resolve(string uri)
		{
			int i = uri.IndexOf("SI_SESSIONID=");
			if (i < 0)
			{
				if (uri.IndexOf("BYPASSSEC=true") < 0)
					return null;
				Session system = new Session();
				system.ID = "";
				system.User = Repository.Find(Repository.ADMINISTRATOR);
				return system;
			}
			string id = uri.Substring(i + "SI_SESSIONID=".Length).Split(';', ',')[0];
			Session s;
			lock (m_sessions)
				m_sessions.TryGetValue(id, out s);
			if (s == null)
				throw Abuse(10509, "The session is not valid or has expired: " + id);
			return s;
		}

		/// <summary>The error a CMS answers the calls of a session that has logged off; free() still goes through.</summary>
		public static void CheckLoggedOn(Session s, string op)
		{
			if (s.LoggedOff && !op.StartsWith("free"))
				throw Abuse(10509, "The session is not valid or has expired: " + s.ID);
		}

		/// <summary>Marks the sessions named alive (a ping).</summary>
		public void Touch(string[] ids)
		{
			lock (m_sessions)
				foreach (string id in ids)
				{
					Session s;
					if (m_sessions.TryGetValue(id, out s))
						s.LastSeen = DateTime.UtcNow;
				}
		}

		/// <summary>Whether the session's user is in the Administrators group.</summary>
		public bool IsAdministrator(Session s)
		{
			Bag groups = s.User.Props["SI_USERGROUPS"] as Bag;
			if (groups != null)
				foreach (KeyValuePair<string, object> g in groups)
					if (g.Key != "SI_TOTAL" && Convert.ToInt32(g.Value) == Repository.ADMINISTRATORS)
						return true;
			return s.User.ID == Repository.ADMINISTRATOR;
		}

		/// <summary>The server error the SDK maps to its SDKServerException.</summary>
		public static oca_abuse Abuse(short code, string text)
		{
			message_union m = new message_union();
			m.msgString(text);
			return new oca_abuse(code, new message_union[] { m }, text, Orb.create_any());
		}
	}
}
