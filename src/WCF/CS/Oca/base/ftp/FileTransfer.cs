/*
 * Holds a float schema number, an interface number and three error codes for a file transfer
 * interface, each cast from SupportClassEBUS.Identity.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal struct FileTransfer_Fields
	{
		public readonly static float SCHEMA = (float)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(1.0);









		/// <summary>
		/// Interface number 28. The codes below start at 28 times 256, which is 7168, and step up
		/// by one.
		/// </summary>
		public readonly static short interface_num = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(28L);





		public readonly static short ERR_UNDEFINED = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(7168L);








		public readonly static short ERR_NO_ACCESS = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(7169L);








		public readonly static short ERR_NO_ENTITY = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(7170L);
	}
}
