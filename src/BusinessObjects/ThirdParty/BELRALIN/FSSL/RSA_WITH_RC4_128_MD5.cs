/*
 * Holds the cipher identifier 4 in a static read-only field set statically.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	public struct RSA_WITH_RC4_128_MD5_Fields
	{
		public static readonly int value_Renamed;
		static RSA_WITH_RC4_128_MD5_Fields()
		{
			value_Renamed = 4;
		}
	}
}
