// Rights, roles, limits and principals of an info object's security (Internal.RightID, Role, Limits, ObjectPrincipal(s), BatchSecurityItems).
using System.Globalization;
using BusinessObjects.Enterprise.Infostore.Internal;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Declares the security model of an info object. Rights carry ids and localized descriptions,
	/// and roles are named groups of right ids. An object's principals each hold a role, rights,
	/// inherited rights, limits and inheritance flags. Batch items pair an object id with a right
	/// id and have a fetch call. IRole_Fields builds the predefined roles from the internal Role
	/// class.
	/// </summary>
	public interface IRightID
	{
		int ID {get;}
		bool IsOwner {get;}
		string GetDescription(CultureInfo locale);
	}

	public interface IRole
	{
		int ID {get;}
		int size();
		void addRights(int[] rights);
		IRightID[] toArray();
		string getDescription(CultureInfo locale);
	}

	public struct IRole_Fields
	{
		/// <summary>
		/// ADVANCED starts with no right ids, and the roles below grow by inclusion: VIEW has 64,
		/// SCHEDULE adds 63, and FULL_CONTROL adds 6 and 61.
		/// </summary>
		public static readonly IRole ADVANCED = new Role(0, "ADVANCED", new int[0]);
		public static readonly IRole VIEW = new Role(2, "VIEW", new int[]{64});
		public static readonly IRole SCHEDULE = new Role(3, "SCHEDULE", new int[]{64, 63});
		public static readonly IRole FULL_CONTROL = new Role(5, "FULL_CONTROL", new int[]{64, 63, 6, 61});
		public static readonly IRole[] ALL_ROLES = {ADVANCED, VIEW, SCHEDULE, FULL_CONTROL};
	}

	public interface ILimits : System.Collections.IEnumerable
	{
		IRightID[] toArray();
	}

	public struct ILimits_Fields
	{
		/// <summary>
		/// This is an empty array rather than null, so callers can iterate it without a check.
		/// </summary>
		public static readonly IRightID[] ALL_LIMITS = new IRightID[0];
	}

	public interface IObjectPrincipals
	{
		System.Collections.IEnumerator iterator();
		IObjectPrincipal add(int id);
		IObjectPrincipal get_Renamed(int id);
		void remove(int id);
		int size();
	}

	public interface IObjectPrincipal
	{
		int ID {get;}
		string Name {get;}
		bool Inherited {get;set;}
		IRole Role {get;set;}
		ISecurityRights Rights {get;}
		ISecurityRights InheritedRights {get;}
		ISecurityLimits Limits {get;}
		bool AdvancedInheritGroups {get;set;}
		bool AdvancedInheritFolders {get;set;}
		int AttributesSet {get;}
	}

	public struct IObjectPrincipal_Fields
	{
		public const int RIGHTS = 1;
		public const int LIMITS = 2;
	}

	public interface IBatchSecurityItems : System.Collections.IEnumerable
	{
		int Count {get;}
		IBatchSecurityItem add(int objID, int rightID);
		IBatchSecurityItem add(int objID, int rightID, string kind);
		void fetch();
	}

	public interface IBatchSecurityItem
	{
		int ObjectID {get;}
		int RightID {get;}
		string Kind {get;}
	}
}
