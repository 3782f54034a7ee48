/*
 * Defines the interface number and the error codes for OCAServiceAdmin as static short constants,
 * each passed through SupportClassEBUS.Identity before the cast.
 */
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    struct OCAServiceAdmin_Fields
    {
	public static readonly short interface_num = (short) SupportClassEBUS.Identity( 16 );

	/// <summary>
	/// The error codes run consecutively from 4096 through 4105; compare against these fields
	/// rather than the raw numbers.
	/// </summary>
	public static readonly short ERR_UNDEFINED = (short) SupportClassEBUS.Identity( 4096 );

	public static readonly short ERR_FUNC_NOT_SUPPORTED = (short) SupportClassEBUS.Identity( 4097 );

	public static readonly short ERR_NO_SUCH_PARAM = (short) SupportClassEBUS.Identity( 4098 );

	public static readonly short ERR_NO_SUCH_METRIC = (short) SupportClassEBUS.Identity( 4099 );

	public static readonly short ERR_INDEX_RANGE = (short) SupportClassEBUS.Identity( 4100 );

	public static readonly short ERR_PARAM_RANGE = (short) SupportClassEBUS.Identity( 4101 );

	public static readonly short ERR_PARAM_TYPE = (short) SupportClassEBUS.Identity( 4102 );

	public static readonly short ERR_PARAM_MUSTBESET = (short) SupportClassEBUS.Identity( 4103 );

	public static readonly short ERR_LISTENER_REGISTERED = (short) SupportClassEBUS.Identity( 4104 );

	public static readonly short ERR_LISTENER_NOT_FOUND = (short) SupportClassEBUS.Identity( 4105 );

	/// <summary>
	/// This code is 4112 rather than the next value, 4106, so it breaks the consecutive run.
	/// </summary>
	public static readonly short ERR_RIGHT_DENIED = (short) SupportClassEBUS.Identity( 4112 );
    }
}
