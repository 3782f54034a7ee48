// Stands in for the CMS: what a schedule or send-to commit makes (the object's instance, stored under it),
// and the result size a TOP query answers.
using System;
using System.Collections.Generic;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

namespace BusinessObjects.Enterprise.Stubs
{
	public static class Jobs
	{
		public const int SCHEDULE = 1 << 24, SEND_TO = 1 << 26;
		/// <summary>The properties an instance takes from the commit, not from its object.</summary>
		private static readonly string[] OWN = { "SI_ID", "SI_PARENTID", "SI_CUID", "SI_GUID", "SI_RUID", "SI_NEW_JOB_ID" };
		/// <summary>SI_SCHEDULE_STATUS of an instance waiting for its job server.</summary>
		public const int PENDING = 9;

		/// <summary>The id-0 object that tells a TOP query how many objects matched in all (SI_RESULT_SIZE).</summary>
		public static info_wire_ob3 ResultSize(int matched)
		{
			Bag bag = new Bag();
			bag["SI_RESULT_SIZE"] = matched;
			return new info_wire_ob3(0, 0, "", 0, 0, 0, WireOb.Pack(bag), "", "");
		}

		/// <summary>Stores a new instance of the scheduled (or sent) object: its properties as sent, SI_INSTANCE, the schedule
		/// bag sent as SI_SCHEDULEINFO, pending; the object keeps the instance's id as SI_NEW_JOB_ID.</summary>
		public static InfoObject Instance(Repository repository, Session session, InfoObject source, info_wire_ob3 w)
		{
			if (source == null)
				throw Cms.Abuse(10601, "The object to schedule does not exist: " + w.uid);
			Bag props = WireOb.Unpack(w.propBag);
			InfoObject instance = repository.Add(0, source.Table, (string) source.Props["SI_KIND"], w.name, source.ID);
			foreach (Bag bag in new Bag[] { source.Props, props })
				foreach (KeyValuePair<string, object> p in bag)
					if (Array.IndexOf(OWN, p.Key.ToUpperInvariant()) < 0 && p.Value != null)
						instance.Props[p.Key] = p.Value;
			instance.Props["SI_INSTANCE"] = true;
			instance.Props["SI_OBTYPE"] = (int) (short) (Convert.ToInt32(source.Props["SI_OBTYPE"]) | 1 << 15);
			instance.Props["SI_SCHEDULEINFO"] = WireOb.Unpack(w.scheduleInfo);
			instance.Props["SI_SCHEDULE_STATUS"] = PENDING;
			instance.Props["SI_SUBMITTERID"] = session.User.ID;
			instance.Props["SI_UPDATE_TS"] = DateTime.UtcNow;
			source.Props["SI_NEW_JOB_ID"] = instance.ID;
			Console.WriteLine(((w.options & SEND_TO) != 0 ? "send-to: " : "schedule: ") + source.ID + " -> instance " + instance.ID);
			return instance;
		}
	}
}
