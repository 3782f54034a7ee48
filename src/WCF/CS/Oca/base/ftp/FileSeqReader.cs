/*
 * Collects the constants for a sequential file reader interface as read-only statics on a struct:
 * one interface number and twelve error codes. Each value is passed through
 * SupportClassEBUS.Identity and then cast to short.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal struct FileSeqReader_Fields
	{
		/// <summary>
		/// Interface number 26. The error codes below start at 26 times 256, which is 6656.
		/// </summary>
		public readonly static short interface_num = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(26L);





		/// <summary>
		/// First code of the block. The others count up by one from here and end at 6667 with
		/// ERR_FAILWRITE.
		/// </summary>
		public readonly static short ERR_UNDEFINED = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6656L);








		public readonly static short ERR_AT_EOF = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6657L);








		public readonly static short ERR_BAD_SEEK = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6658L);








		public readonly static short ERR_BAD_HANDLE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6659L);








		public readonly static short ERR_ACCESS = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6660L);








		public readonly static short ERR_NOT_FOUND = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6661L);








		public readonly static short ERR_NO_FREE_HANDLE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6662L);








		public readonly static short ERR_LOW_MEMORY = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6663L);








		public readonly static short ERR_LOCK = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6664L);








		public readonly static short ERR_FAILCOMMIT = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6665L);








		public readonly static short ERR_FAILREAD = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6666L);








		/// <summary>
		/// Last code of the block. FileSeqWriter_Fields uses the same values, 6665 to 6667, for its
		/// FAILCOMMIT, FAILREAD and FAILWRITE codes.
		/// </summary>
		public readonly static short ERR_FAILWRITE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6667L);
	}
}
