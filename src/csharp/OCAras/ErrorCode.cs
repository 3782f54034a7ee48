/*
 * Publishes one named short constant through a static read-only field.
 */
namespace BusinessObjects.Enterprise.OcaFramework.OCA.OCAs {
	// 16 bit error code
struct ERR_NOT_FOUND_Fields
{
	public static readonly short value_Renamed = 0x2903;
}
}
