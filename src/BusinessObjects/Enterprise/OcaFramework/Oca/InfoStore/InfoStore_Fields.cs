/*
 * Defines the interface number and 31 InfoStore error codes as static readonly shorts, all
 * assigned once by the static constructor. The codes run consecutively, from 7680 for
 * ERR_UNDEFINED to 7710 for ERR_THREAD_TIMEOUT. Each value is passed through SupportClass.Identity
 * and then cast to short.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using SupportClass = BusinessObjects.ThirdParty.SupportClassEBUS;
	/// <summary>
	/// The struct has no instance fields, so it serves only as a container for its static members,
	/// and an instance of it carries no data.
	/// </summary>
	internal struct InfoStore_Fields
	{
		/// <summary>
		/// Assigned 30 in the static constructor, separately from the error codes that follow.
		/// </summary>
		public static readonly short interface_num;
		
		/// <summary>
		/// These are static readonly rather than const, so they are not compile-time constants and
		/// cannot be used as case labels in a switch; compare them with equality instead.
		/// </summary>
		public static readonly short ERR_UNDEFINED;
		public static readonly short ERR_SECURITY_VIOLATION;
		public static readonly short ERR_COMMIT;
		public static readonly short ERR_BAD_QUERYSTRING;
		public static readonly short ERR_MEM_ALLOCATION;
		public static readonly short ERR_OBJECT_NONEXIST;
		public static readonly short ERR_OBJECT_NAME;
		public static readonly short ERR_OBJECT_DUP_NAME;
		public static readonly short ERR_OBJECT_CREATE;
		public static readonly short ERR_OBJECT_DELETE;
		public static readonly short ERR_OBJECT_UPDATE;
		public static readonly short ERR_OBJECT_MOVE;
		public static readonly short ERR_OBJECT_SYSTEM;
		public static readonly short ERR_OBJECT_RETRIEVE;
		public static readonly short ERR_OBJECT_PARENT;
		public static readonly short ERR_INSTANCE_UPDATE;
		public static readonly short ERR_INSTANCE_NONEXIST;
		public static readonly short ERR_INSTANCE_SCHEDULE;
		public static readonly short ERR_RIGHT_CREATE;
		public static readonly short ERR_RIGHT_DELETE;
		public static readonly short ERR_RIGHT_MOVE;
		public static readonly short ERR_RIGHT_INSTANCEOP;
		public static readonly short ERR_RIGHT_UPDATEOBJECT;
		public static readonly short ERR_RIGHT_UPDATEINSTANCE;
		public static readonly short ERR_RIGHT_SCHEDULE;
		public static readonly short ERR_GROUP_UPDATE;
		public static readonly short ERR_FAVORITE_DELETE;
		public static readonly short ERR_FAVORITE_CREATE;
		public static readonly short ERR_FAVORITE_MOVE;
		public static readonly short ERR_INSTANCE_PLUGIN;
		public static readonly short ERR_THREAD_TIMEOUT;
		/// <summary>
		/// C# runs this static constructor before any of these fields is first read, so callers
		/// never see a field still holding its default of 0.
		/// </summary>
		static InfoStore_Fields()
		{
			interface_num = (short) SupportClass.Identity(30);
			// Codes rise by one in declaration order, from 7680 here up to 7710, and every value
			// is well within short's maximum of 32767.
			ERR_UNDEFINED = (short) SupportClass.Identity(7680);
			ERR_SECURITY_VIOLATION = (short) SupportClass.Identity(7681);
			ERR_COMMIT = (short) SupportClass.Identity(7682);
			ERR_BAD_QUERYSTRING = (short) SupportClass.Identity(7683);
			ERR_MEM_ALLOCATION = (short) SupportClass.Identity(7684);
			ERR_OBJECT_NONEXIST = (short) SupportClass.Identity(7685);
			ERR_OBJECT_NAME = (short) SupportClass.Identity(7686);
			ERR_OBJECT_DUP_NAME = (short) SupportClass.Identity(7687);
			ERR_OBJECT_CREATE = (short) SupportClass.Identity(7688);
			ERR_OBJECT_DELETE = (short) SupportClass.Identity(7689);
			ERR_OBJECT_UPDATE = (short) SupportClass.Identity(7690);
			ERR_OBJECT_MOVE = (short) SupportClass.Identity(7691);
			ERR_OBJECT_SYSTEM = (short) SupportClass.Identity(7692);
			ERR_OBJECT_RETRIEVE = (short) SupportClass.Identity(7693);
			ERR_OBJECT_PARENT = (short) SupportClass.Identity(7694);
			ERR_INSTANCE_UPDATE = (short) SupportClass.Identity(7695);
			ERR_INSTANCE_NONEXIST = (short) SupportClass.Identity(7696);
			ERR_INSTANCE_SCHEDULE = (short) SupportClass.Identity(7697);
			ERR_RIGHT_CREATE = (short) SupportClass.Identity(7698);
			ERR_RIGHT_DELETE = (short) SupportClass.Identity(7699);
			ERR_RIGHT_MOVE = (short) SupportClass.Identity(7700);
			ERR_RIGHT_INSTANCEOP = (short) SupportClass.Identity(7701);
			ERR_RIGHT_UPDATEOBJECT = (short) SupportClass.Identity(7702);
			ERR_RIGHT_UPDATEINSTANCE = (short) SupportClass.Identity(7703);
			ERR_RIGHT_SCHEDULE = (short) SupportClass.Identity(7704);
			ERR_GROUP_UPDATE = (short) SupportClass.Identity(7705);
			ERR_FAVORITE_DELETE = (short) SupportClass.Identity(7706);
			ERR_FAVORITE_CREATE = (short) SupportClass.Identity(7707);
			ERR_FAVORITE_MOVE = (short) SupportClass.Identity(7708);
			ERR_INSTANCE_PLUGIN = (short) SupportClass.Identity(7709);
			// The last code, since 7710 - 7680 = 30 steps, gives 31 error codes counting
			// ERR_UNDEFINED.
			ERR_THREAD_TIMEOUT = (short) SupportClass.Identity(7710);
		}
	}
}
