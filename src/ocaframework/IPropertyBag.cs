namespace BusinessObjects.Enterprise.OcaFramework
{
	/* The property bag of a server entry, as directories return it. */
	public interface IPropertyBag
	{
		void SetProperty(object id, object value);
		string GetString(object id);
		int GetInt(object id);
		long GetLong(object id);
		bool GetBoolean(object id);
		BusinessObjects.Enterprise.Properties.IProperty GetProperty(object id);
		IPropertyBag GetBag(object id);
		int size();
	}
}
