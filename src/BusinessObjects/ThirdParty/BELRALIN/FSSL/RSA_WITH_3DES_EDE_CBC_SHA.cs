/*
 * Holds the cipher identifier 10 in a static read-only field set statically.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	public struct RSA_WITH_3DES_EDE_CBC_SHA_Fields
	{
		public static readonly int value_Renamed;
		static RSA_WITH_3DES_EDE_CBC_SHA_Fields()
		{
			value_Renamed = 10;
		}
	}
}
