/*
 * Re-exposes the library IntHolder in this namespace without adding members.
 */
namespace BusinessObjects.Enterprise.Holder.Internal {
	using BusinessObjects.Enterprise.Lib.Holder;
	using BusinessObjects.Enterprise.Framework;

	public class IntHolder:BusinessObjects.Enterprise.Lib.Holder.IntHolder
	{
	}
	//end of class IntHolder
}
