/*
 * Holds the constant returned by id() of the FSSLIOP connector and info classes.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.OCI.FSSLIOP
{
	internal struct TAG_FSSLIOP_Fields
	{
		public static readonly int value_Renamed = 1330577411;
	}
}
