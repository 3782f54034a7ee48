/*
 * Holds four static read-only constants, one float and three shorts. Each is made by passing a
 * numeric literal through SupportClassEBUS.Identity and casting the result to the field's type.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
	internal struct OCAAdministrator_Fields
	{
		public static readonly float SCHEMA = (float)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(3.0);
		public static readonly short interface_num = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(17);
		public static readonly short ERR_UNDEFINED = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4352);
		public static readonly short ERR_SERVICE_NOT_IMPL = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(4353);
	}
}
