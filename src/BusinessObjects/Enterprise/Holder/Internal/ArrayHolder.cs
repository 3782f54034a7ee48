namespace BusinessObjects.Enterprise.Holder.Internal {
	using BusinessObjects.Enterprise.Framework;

	/// <summary>
	/// Empty subclass that exposes the Lib holder type under this namespace.
	/// </summary>
	public class ArrayHolder:BusinessObjects.Enterprise.Lib.Holder.ArrayHolder
	{
	}
	//end of class ArrayHolder
}
