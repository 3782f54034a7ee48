/*
 * Three shared integer constants: the largest int, the smallest int, and minus one.
 */
namespace BusinessObjects.Enterprise.OccaManager.Internal
{
	public struct IDisposableFields
	{
		public static readonly int LAST = int.MaxValue;
		public static readonly int FIRST = int.MinValue;
		public static readonly int NO_PREFERENCE = -1;
	}
}
