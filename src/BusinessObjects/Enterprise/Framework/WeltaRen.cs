/*
 * Adds nothing to Factory; GetSessionMgr can also be called through this name.
 */
namespace BusinessObjects.Enterprise.Framework {
	public class WeltaRen:Factory
	{
		public WeltaRen()
		{
		}
	}
}
