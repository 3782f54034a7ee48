// Stands in for the CMS: the rights stored on its objects and SessionBatch.Process over them: the session
// user's rights checks, rights administration (loads per aggregation level, grants, removals), an object's
// principals, and the rights and limits its plugins know.
using System;
using System.Collections.Generic;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>The rights stored on one object: principal id -> right id -> value (bool granted/denied, int limit, string).</summary>
	public class Acl : Dictionary<int, Dictionary<int, object>>
	{
	}

	/// <summary>SessionBatch.Process for one session: an answer per request, in their order (four per admin load: the
	/// principal on the object, on its parents, its groups on the object, its groups on the parents).</summary>
	public class RightsBatch
	{
		/// <summary>Granted to a principal on an object, these stop its inheritance from its groups / from the parent folders.</summary>
		public const int NO_INHERIT_GROUPS = 63, NO_INHERIT_FOLDERS = 64;
		/// <summary>Below this, system rights: the Administrators group holds them from above every object, and an owner on its own.</summary>
		public const int SYSTEM_RIGHTS = 100;
		private readonly Repository m_repository;
		private readonly Session m_session;

		public RightsBatch(Repository repository, Session session)
		{
			m_repository = repository;
			m_session = session;
		}

		/// <summary>Gives the plugins the rights and limits they know (system ids, kept as they are by the SDK).</summary>
		public static void Seed(Repository repository)
		{
			// Every plugin here knows just these three rights and three limits, all system ones;
			// the plugins of a real CMS define many more, custom rights among them.
			Bag rights = Bag.List(new object[] { known(3, "View objects"), known(6, "Edit objects"), known(61, "Modify the rights users have to objects") });
			Bag limits = Bag.List(new object[] { known(0x54F, "Maximum instances per object"), known(0x550, "Maximum instances per user"), known(0x551, "Maximum days to keep instances") });
			foreach (InfoObject p in repository.Run("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_KIND = 'Plugin'"))
			{
				p.Props["SI_PLUGIN_RIGHTS"] = WireOb.Pack(rights);
				p.Props["SI_PLUGIN_LIMITS"] = WireOb.Pack(limits);
			}
		}

		private static Bag known(int id, string description)
		{
			Bag b = new Bag();
			b["SI_ID"] = id;
			b["SI_DESCRIPTION"] = description;
			b["SI_SYSTEM_RIGHT"] = true;
			return b;
		}

		internal BatchOutChunk[] Process(BatchInChunk[] input)
		{
			List<BatchOutChunk> output = new List<BatchOutChunk>();
			for (int i = 0; i < input.Length; i++)
			{
				BatchInChunk c = input[i];
				int tag = c.discriminator().value_Renamed();
				BatchOutChunk o = new BatchOutChunk();
				if (tag <= BatchInTag._LoadCacheStringInTAG)
				{
					LoadCacheInStruct l = tag == BatchInTag._LoadCacheBoolInTAG ? c.LoadCacheBool() : tag == BatchInTag._LoadCacheDWordInTAG ? c.LoadCacheDWord() : c.LoadCacheString();
					check(o, tag, l.RightID, find(l.ObjectID));
				}
				else if (tag <= BatchInTag._AdmLoadCacheStringInTAG)
				{
					AdmLoadCacheInStruct a = tag == BatchInTag._AdmLoadCacheBoolInTAG ? c.AdmLoadCacheBool() : tag == BatchInTag._AdmLoadCacheDWordInTAG ? c.AdmLoadCacheDWord() : c.AdmLoadCacheString();
					load(output, tag, a.RightID, find(a.GroupID), find(a.ObjectID));
					continue;
				}
				else if (tag == BatchInTag._GrantRightBoolInTAG)
					set(o, c, i, c.GrantRightBool().GroupID, c.GrantRightBool().ObjectID, c.GrantRightBool().RightID, c.GrantRightBool().Grant);
				else if (tag == BatchInTag._GrantRightDWordInTAG)
					set(o, c, i, c.GrantRightDWord().GroupID, c.GrantRightDWord().ObjectID, c.GrantRightDWord().RightID, c.GrantRightDWord().RightValue);
				else if (tag == BatchInTag._GrantRightStringInTAG)
					set(o, c, i, c.GrantRightString().GroupID, c.GrantRightString().ObjectID, c.GrantRightString().RightID, c.GrantRightString().RightString);
				else if (tag == BatchInTag._RemoveRightInTAG)
					set(o, c, i, c.RemoveRight().GroupID, c.RemoveRight().ObjectID, c.RemoveRight().RightID, null);
				else if (tag == BatchInTag._PrincipalsInTAG || tag == BatchInTag._ProgIdsWithCustomRightsInTAG)
				{
					InfoObject target = find(tag == BatchInTag._PrincipalsInTAG ? c.GetPrincipals().ObjectID : c.GetProgIdsWithCustomRights().ObjectID);
					if (target == null)
						o.RightInfo(new RightInfoOutStruct(1));
					else if (tag == BatchInTag._PrincipalsInTAG)
						o.Principals(new PrincipalsOutStruct(principals(target)));
					else
						o.Progids(new ProgIdsWithCustomRightsOutStruct(new string[] { (string) target.Props["SI_PROGID"] }));
				}
				else
					o.CallFailure(new CallFailureOutStruct(c.discriminator(), i, 1));
				output.Add(o);
			}
			return output.ToArray();
		}

		/// <summary>The object an id "#n" names; null when none.</summary>
		private InfoObject find(string id)
		{
			int n;
			return int.TryParse(id.TrimStart('#'), out n) ? m_repository.Find(n) : null;
		}

		/// <summary>The value a principal holds for a right on one object; null when none is stored.</summary>
		private static object value(InfoObject o, int principal, int right)
		{
			Dictionary<int, object> rights;
			object v = null;
			lock (o.Acl)
				if (o.Acl.TryGetValue(principal, out rights))
					rights.TryGetValue(right, out v);
			return v;
		}

		/// <summary>The parents of an object up its SI_PARENTID chain.</summary>
		private List<InfoObject> parents(InfoObject o)
		{
			List<InfoObject> result = new List<InfoObject>();
			for (InfoObject p = m_repository.Find(Convert.ToInt32(o.Props["SI_PARENTID"])); p != null && p != o && !result.Contains(p);
				p = m_repository.Find(Convert.ToInt32(p.Props["SI_PARENTID"])))
				result.Add(p);
			return result;
		}

		/// <summary>The groups a principal is in, through its groups too; every user is in Everyone.</summary>
		private List<int> groups(InfoObject principal)
		{
			List<int> result = new List<int>();
			if ("User".Equals(principal.Props["SI_KIND"]))
				result.Add(Repository.EVERYONE);
			List<InfoObject> todo = new List<InfoObject> { principal };
			for (int i = 0; i < todo.Count; i++)
			{
				Bag list = todo[i].Props.ContainsKey("SI_USERGROUPS") ? todo[i].Props["SI_USERGROUPS"] as Bag : null;
				if (list != null)
					foreach (KeyValuePair<string, object> g in list)
					{
						int id = g.Key == "SI_TOTAL" ? principal.ID : Convert.ToInt32(g.Value);
						if (id == principal.ID || result.Contains(id))
							continue;
						result.Add(id);
						if (m_repository.Find(id) != null)
							todo.Add(m_repository.Find(id));
					}
			}
			return result;
		}

		/// <summary>The values of a right at one level: the principal itself or its groups, on the object or on its parents.</summary>
		private List<object> values(InfoObject principal, InfoObject target, int right, bool onParents, bool ofGroups)
		{
			List<object> result = new List<object>();
			List<int> holders = ofGroups ? groups(principal) : new List<int> { principal.ID };
			foreach (InfoObject o in onParents ? parents(target) : new List<InfoObject> { target })
				foreach (int h in holders)
					if (value(o, h, right) != null)
						result.Add(value(o, h, right));
			if (onParents && right < SYSTEM_RIGHTS && holders.Contains(Repository.ADMINISTRATORS))
				result.Add(true);
			return result;
		}

		/// <summary>A check of the session's user: denied anywhere wins, else granted anywhere; limits give their range.</summary>
		private void check(BatchOutChunk o, int tag, int right, InfoObject target)
		{
			if (target == null)
			{
				o.RightInfo(new RightInfoOutStruct(1));
				return;
			}
			InfoObject user = m_session.User;
			bool folders = !true.Equals(value(target, user.ID, NO_INHERIT_FOLDERS)), ofGroups = !true.Equals(value(target, user.ID, NO_INHERIT_GROUPS));
			List<object> all = new List<object>();
			for (int level = 0; level < 4; level++)
				if ((folders || (level & 1) == 0) && (ofGroups || (level & 2) == 0))
					all.AddRange(values(user, target, right, (level & 1) != 0, (level & 2) != 0));
			if (right < SYSTEM_RIGHTS && Convert.ToInt32(target.Props["SI_OWNERID"]) == user.ID)
				all.Add(true);
			bool granted = all.Contains(true) && !all.Contains(false);
			List<int> limits = all.FindAll(v => v is int).ConvertAll(v => (int) v);
			limits.Sort();
			if (tag == BatchInTag._LoadCacheBoolInTAG)
				o.LoadCacheBool(new LoadCacheBoolOutStruct(granted));
			else if (tag == BatchInTag._LoadCacheDWordInTAG && limits.Count > 0)
				o.LoadCacheDWord(new LoadCacheDWordOutStruct(limits[0], limits[limits.Count - 1]));
			else if (tag == BatchInTag._LoadCacheDWordInTAG)
				o.LoadCacheDWord(new LoadCacheDWordOutStruct(granted ? int.MaxValue : 0, granted ? int.MaxValue : 0));
			else
				o.LoadCacheString(new LoadCacheStringOutStruct(all.FindAll(v => v is string).ConvertAll(v => (string) v).ToArray()));
		}

		/// <summary>An admin load: what a principal holds at each of the four levels, or that it holds nothing there.</summary>
		private void load(List<BatchOutChunk> output, int tag, int right, InfoObject principal, InfoObject target)
		{
			for (int level = 0; level < 4; level++)
			{
				bool onParents = (level & 1) != 0, ofGroups = (level & 2) != 0;
				List<object> found = principal == null || target == null ? new List<object>() : values(principal, target, right, onParents, ofGroups);
				List<int> limits = found.FindAll(v => v is int).ConvertAll(v => (int) v);
				limits.Sort();
				List<string> strings = found.FindAll(v => v is string).ConvertAll(v => (string) v);
				BatchOutChunk o = new BatchOutChunk();
				if (tag == BatchInTag._AdmLoadCacheBoolInTAG && found.Exists(v => v is bool))
					o.AdmLoadCacheBool(new AdmLoadCacheBoolOutStruct(onParents, ofGroups, !found.Contains(false)));
				else if (tag == BatchInTag._AdmLoadCacheDWordInTAG && limits.Count > 0)
					o.AdmLoadCacheDWord(new AdmLoadCacheDWordOutStruct(onParents, ofGroups, limits[0], limits[limits.Count - 1]));
				else if (tag == BatchInTag._AdmLoadCacheStringInTAG && strings.Count > 0)
					o.AdmLoadCacheString(new AdmLoadCacheStringOutStruct(onParents, ofGroups, strings.ToArray()));
				else
					o.AdmRightInfo(new AdmRightInfoOutStruct(onParents, ofGroups, 1));
				output.Add(o);
			}
		}

		/// <summary>Stores (or, for null, removes) a principal's right on an object.</summary>
		private void set(BatchOutChunk o, BatchInChunk c, int index, string principalID, string objectID, int right, object v)
		{
			InfoObject principal = find(principalID), target = find(objectID);
			if (principal == null || target == null)
			{
				o.CallFailure(new CallFailureOutStruct(c.discriminator(), index, 1));
				return;
			}
			lock (target.Acl)
			{
				Dictionary<int, object> rights;
				if (!target.Acl.TryGetValue(principal.ID, out rights))
					target.Acl[principal.ID] = rights = new Dictionary<int, object>();
				if (v == null)
					rights.Remove(right);
				else
					rights[right] = v;
				if (rights.Count == 0)
					target.Acl.Remove(principal.ID);
			}
			o.CallFailure(new CallFailureOutStruct(c.discriminator(), index, 0));
		}

		/// <summary>The principals with rights on an object or its parents, the Administrators group first.</summary>
		private nameValuePair[] principals(InfoObject target)
		{
			List<int> ids = new List<int> { Repository.ADMINISTRATORS };
			List<InfoObject> holders = parents(target);
			holders.Insert(0, target);
			foreach (InfoObject h in holders)
				lock (h.Acl)
					foreach (int p in h.Acl.Keys)
						if (!ids.Contains(p))
							ids.Add(p);
			List<nameValuePair> result = new List<nameValuePair>();
			foreach (int id in ids)
				if (m_repository.Find(id) != null)
					result.Add(new nameValuePair("#" + id, (string) m_repository.Find(id).Props["SI_NAME"]));
			return result.ToArray();
		}
	}
}
