/*
 * A Hashtable subclass whose Add and indexer overrides only forward to the base Hashtable.
 */
namespace BusinessObjects.Enterprise.TestingUtils
{
	internal class HashTableWrapper : System.Collections.Hashtable
	{
		public HashTableWrapper() : base()
		{
		}
		
		public override void Add(object key, object value)
		{
			base.Add(key, value);
		}
		
		public override object this[object key]
		{
			get
			{
				return base[key];
			}
			set
			{
				base[key] = value;
			}
		}
	}
}
