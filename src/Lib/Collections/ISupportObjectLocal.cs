namespace BusinessObjects.Enterprise.Lib.Collections
{
	/// <summary>
	/// An object that holds the values of ObjectLocals.
	/// </summary>
	public interface ISupportObjectLocal
	{
		System.Collections.IDictionary ObjectLocals { get; set; }
	}

	/// <summary>
	/// A cache whose values are computed on a miss (SimpleCache).
	/// </summary>
	public interface ISimpleCache
	{
		System.Object get(System.Object key, System.Object[] args, IRefreshHelper helper);
	}

	/// <summary>
	/// Computes a cache's value for a key.
	/// </summary>
	public interface IRefreshHelper
	{
		System.Object refresh(System.Object key, System.Object[] args);
	}
}
