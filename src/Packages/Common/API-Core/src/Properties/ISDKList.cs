// Lists, sets and their elements kept in a property bag (AbstractSDKList, AbstractSDKSet).
namespace BusinessObjects.Enterprise.Properties.Internal
{
	public interface ISDKList : System.Collections.IList
	{
	}

	public interface ISDKSet : System.Collections.IEnumerable
	{
	}

	public interface ISDKElement
	{
		void assumeProperties(IProperties bag);
		void copy(IProperties properties);
	}
}
