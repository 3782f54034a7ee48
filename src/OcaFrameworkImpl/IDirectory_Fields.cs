/*
 * Defines two integer mode constants: zero for exact and one for pattern.
 */
namespace BusinessObjects.Enterprise.OcaFramework
{
	public struct IDirectory_Fields
	{
		public static readonly int EXACT_MODE = 0;
		public static readonly int PATTERN_MODE = 1;
	}
}
