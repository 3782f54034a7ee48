// Interfaces of CacheController: rights checks, rights administration, cache loading, batches.
using BusinessObjects.Enterprise.Holder.Internal;

namespace BusinessObjects.Enterprise.Security.Internal
{
	/// <summary>
	/// Shared by IRightsAdmin, ICacheController and ICacheControllerAdmin, so each of them opens
	/// with batch and ends with commit or rollback; all four calls return an int.
	/// </summary>
	public interface IBatch
	{
		int batch();
		int batch(bool useCache);
		int commit();
		int rollback();
	}

	public interface IRights
	{
		/// <summary>
		/// Each check takes the right ID plus the object's ID and type; numeric results come back
		/// through the min and max holders of checkLong and string results through the array holder
		/// of checkString.
		/// </summary>
		int checkBool(int right, string objectID, string objectType);
		int checkLong(int right, string objectID, string objectType, IntHolder min, IntHolder max);
		int checkString(int right, string objectID, string objectType, ArrayHolder out_Renamed);
	}

	public interface IRightsAdmin : IBatch
	{
		/// <summary>
		/// The admin variants add the group ID whose rights are read or written and, for checks, an
		/// aggregationMode built from the CeRightAggregation bits.
		/// </summary>
		int checkBool(int right, string groupID, string objectID, string objectType, int aggregationMode);
		int checkLong(int right, string groupID, string objectID, string objectType, int aggregationMode, IntHolder min, IntHolder max);
		int checkString(int right, string groupID, string objectID, string objectType, int aggregationMode, ArrayHolder out_Renamed);
		int getPrincipals(string objectID, string objectType, ArrayHolder out_Renamed);
		int getProgIdsWithCustomRights(string objectID, string objectType, ArrayHolder out_Renamed);
		int remove(int right, string groupID, string objectID, string objectType);
		int setRightBool(int right, string groupID, string objectID, string objectType, bool value_Renamed);
		int setRightLong(int right, string groupID, string objectID, string objectType, int value_Renamed);
		int setRightString(int right, string groupID, string objectID, string objectType, string value_Renamed);
	}

	public interface ICacheController : IBatch
	{
		/// <summary>
		/// These cache calls return nothing; each names the right and the object to load, and the
		/// admin variants add a group ID, plus cachePrincipals for an object's principal list.
		/// </summary>
		void cacheBool(int dwRightID, string szObjectID, string szObjectType);
		void cacheLong(int dwRightID, string szObjectID, string szObjectType);
		void cacheString(int dwRightID, string szObjectID, string szObjectType);
	}

	public interface ICacheControllerAdmin : IBatch
	{
		void cacheBool(int dwRightID, string szGroupID, string szObjectID, string szObjectType);
		void cacheLong(int dwRightID, string szGroupID, string szObjectID, string szObjectType);
		void cacheString(int dwRightID, string szGroupID, string szObjectID, string szObjectType);
		void cachePrincipals(string ObjectID, string ObjectType);
	}

	/// <summary>Status codes of the rights checks.</summary>
	public class CeSecStatus
	{
		public const int CE_SEC_OK = 0;
		public const int CE_SEC_GRANTED = 1;
		public const int CE_SEC_DENIED = 2;
		public const int CE_SEC_NOT_EXIST = 3;
	}

	/// <summary>Aggregation modes: bit 0 principal on object, 1 principal on parents, 2 groups on object, 3 groups on parents, 4 effective (CacheController.getAggregatedEntry).</summary>
	public class CeRightAggregation
	{
		/// <summary>
		/// Modes combine bits by addition: 3 is 1+2, 5 is 1+4, 14 is 2+4+8 (principal on parents,
		/// groups on object, groups on parents), and 31 sets all five bits.
		/// </summary>
		public const int CE_AGG_PRINCIPAL_ON_OBJECT = 1;
		public const int CE_AGG_PRINCIPAL_ON_PARENTS = 2;
		public const int CE_AGG_PRINCIPAL_ON_OBJECT_AND_PARENTS = 3;
		public const int CE_AGG_GROUPS_ON_OBJECT = 4;
		public const int CE_AGG_PRINCIPAL_AND_GROUPS_ON_OBJECT = 5;
		public const int CE_AGG_GROUPS_ON_OBJECT_AND_PARENTS_PRINCIPAL_ON_PARENT = 14;
		/// <summary>
		/// CE_AGG_USER is only another name for 1, principal on object.
		/// </summary>
		public const int CE_AGG_USER = CE_AGG_PRINCIPAL_ON_OBJECT;
		public const int CE_AGG_EFFECTIVE = 31;
	}

	public interface IPrincipal
	{
		string ID { get; }
		string Name { get; }
	}

	/// <summary>A principal of an object as the CMS lists it (name = id "#n", value = name).</summary>
	internal class Principal : IPrincipal
	{
		private string m_id;
		private string m_name;

		/// <summary>
		/// Copies the pair's name into ID and its value_Renamed into Name once; the class has no
		/// setters, so both stay fixed afterwards.
		/// </summary>
		internal Principal(BusinessObjects.Enterprise.OcaFramework.Oca.nameValuePair nv)
		{
			m_id = nv.name;
			m_name = nv.value_Renamed;
		}

		public string ID
		{
			get { return m_id; }
		}

		public string Name
		{
			get { return m_name; }
		}
	}

	public class SecurityException
	{
		/// <summary>batch() while a batch is open, or commit()/rollback() without one.</summary>
		public class BatchState : SDKRuntimeException
		{
			/// <summary>
			/// Passes null for both arguments of the SDKRuntimeException constructor.
			/// </summary>
			public BatchState() : base(null, null)
			{
			}
		}
	}
}
