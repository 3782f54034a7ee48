namespace BusinessObjects.Enterprise.Holder.Internal {
	/// <summary>
	/// Empty subclass that exposes the Lib holder type under this namespace.
	/// </summary>
	public class BooleanHolder:BusinessObjects.Enterprise.Lib.Holder.BooleanHolder
	{
	}
	//end of class BooleanHolder
}
