// The pack flags WirePackerTest adds its properties with.
namespace BusinessObjects.Enterprise.DataAccess.CrystalReports
{
	public enum EA_PACK_FLAGS
	{
		/// <summary>
		/// The only member is zero, meaning no pack flag is set.
		/// </summary>
		PF_NONE = 0
	}
}
