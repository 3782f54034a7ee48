/*
 * Defines how a single info object is persisted. It is set up by initialize or unpack, which take
 * a security session, and it tracks whether it is dirty. pack turns it back into a wire object,
 * with every field or only the dirty ones, and merge folds another wire object into it. copy,
 * update and delete act on the object as a whole.
 */
using BusinessObjects.Enterprise.Security.Internal;
using System;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Infostore.Internal {
	public interface IPersistInfoObject
	{
		bool IsDirty {get;}
		bool DeepCopySupported {get;}
		void cleanupChanges();
		void copy(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, IInfoObject obj, IInfoObjectsFields.CopyModes mode);
		void update(ISecuritySession session, IInfoObject obj);
		void delete();

		void initialize(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, short type);

		info_wire_ob3 pack(bool dirtyOnly);
		void unpack(ISecuritySession session, IInfoObjects collection, info_wire_ob3 obj);

		/// <summary> This method allows non-dirty fields to be editable. This is required so
		/// that an object can be updated with the same property value as default.</summary>
		void setInstanceOperationFlag();

		void merge(info_wire_ob3 wireObj);

		IInfoObjectEventListener getInfoObjectEventListener(int type);
			
		void flag();
	}

	internal struct IPersistInfoObjectFields 
	{
		/// <summary>
		/// The bits start at bit 16. From CREATE (bit 20) on, each value is a shift of bit 20:
		/// DELETE is bit 21 and DOFILEOPS is bit 28, so no two values share a bit.
		/// </summary>
		public enum Flags {
			EVERYTHING      = (1 << 16),
			DELETED         = (1 << 17),
			ACTIVE		 = (1 << 18),
			UPDATE_OBJECT   = (1 << 19),
			CREATE		 = (1 << 20),
			DELETE		 = (1 << 20) << 1,
			INSTANCE_OP	 = (1 << 20) << 2,
			UPDATE_JOB_INFO = (1 << 20) << 3,
			SCHEDULE	   = (1 << 20) << 4,
			UPDATE_OR_CREATE = (1 << 20) << 5,
			SEND_TO = (1 << 20) << 6,
			USE_PARENTCUID = (1 << 20) << 7,
			DOFILEOPS = (1 << 20) << 8
		} 

	}
}
