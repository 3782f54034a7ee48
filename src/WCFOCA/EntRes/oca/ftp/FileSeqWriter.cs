namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	internal struct FileSeqWriter_Fields
	{
		/// <summary>
		/// Interface number 27. The first nine codes run from 27 times 256, which is 6912, up to
		/// 6920.
		/// </summary>
		public readonly static short interface_num = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(27L);





		public readonly static short ERR_UNDEFINED = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6912L);








		public readonly static short ERR_ACCESS = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6913L);








		public readonly static short ERR_NOT_FOUND = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6914L);








		public readonly static short ERR_BAD_HANDLE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6915L);








		public readonly static short ERR_EXISTS = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6916L);








		public readonly static short ERR_NO_SPACE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6917L);








		public readonly static short ERR_NO_FREE_HANDLE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6918L);








		public readonly static short ERR_LOW_MEMORY = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6919L);








		public readonly static short ERR_LOCK = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6920L);








		/// <summary>
		/// From here on the values do not continue from 6920. They equal FileSeqReader_Fields' 6665
		/// to 6667, so these three compare equal to the reader's codes of the same names.
		/// </summary>
		public readonly static short ERR_FAILCOMMIT = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6665L);








		public readonly static short ERR_FAILREAD = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6666L);








		public readonly static short ERR_FAILWRITE = (short)BusinessObjects.ThirdParty.SupportClassEBUS.Identity(6667L);
	}
}
