/*
 * Short constants for the OcaEvent interface, each passed through SupportClassEBUS.Identity before
 * being cast to short.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca {
    internal struct OcaEvent_Fields {
	
		public static readonly short interface_num = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(3));
		
		public static readonly short ERR_UNDEFINED = (short) (BusinessObjects.ThirdParty.SupportClassEBUS.Identity(768));
	}
}
