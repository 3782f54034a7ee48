/*
 * Stores interface number 52 as a short, and Identity passes the long through unchanged before the
 * cast.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	struct BlockingDocumentConnectionRepository_Fields
	{
		public static readonly short interface_num = (short) SupportClass.Identity(52L);
	}
}
