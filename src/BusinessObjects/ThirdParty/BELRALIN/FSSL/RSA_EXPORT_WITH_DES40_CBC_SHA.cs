/*
 * Holds the cipher identifier 8 in a static read-only field set by the static constructor.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	public struct RSA_EXPORT_WITH_DES40_CBC_SHA_Fields
	{
		public static readonly int value_Renamed;
		static RSA_EXPORT_WITH_DES40_CBC_SHA_Fields()
		{
			value_Renamed = 8;
		}
	}
}
