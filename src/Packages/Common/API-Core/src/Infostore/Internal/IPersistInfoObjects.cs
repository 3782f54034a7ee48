/*
 * Defines persistence for a whole collection of info objects, split into steps. startPack and
 * continuePack return wire-object arrays within maxPackSizeKB, and startUnpack, continueUnpack and
 * finishUnpack rebuild the collection.
 */
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Infostore.Internal {
	internal struct IPersistInfoObjectsFields
	{
		/// <summary>
		/// COMMIT is zero, so it sets no bit. SCHEDULE and SEND_TO are distinct nonzero values.
		/// </summary>
		public enum CommitFlags 
		{
			COMMIT =0,
			SCHEDULE = 1,
			SEND_TO = 2
		}
	}

	internal interface IPersistInfoObjects {
		bool Dirty {get;}

		void cleanupChanges();

		void initialize (ISecuritySession session, IInfoStore infoStore);

		info_wire_ob3[] startPack (int maxPackSizeKB, bool dirtyOnly, int flag);

		info_wire_ob3[] continuePack (int maxPackSizeKB, bool dirtyOnly, int flag);

		void startUnpack (ISecuritySession session, IInfoStore infoStore, info_wire_ob3[] wireObjs);

		void continueUnpack (info_wire_ob3[] wireObjs);

		void finishUnpack ();

		void merge (info_wire_ob3[] wireObjs);
	}
}
