/*
 * A property bag for the framework that builds its items and nested bags through a shared factory.
 * It exposes them as the public IPropertyBag and IProperty types.
 */
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
namespace BusinessObjects.Enterprise.OcaFramework
{
	public class FrameworkPropertyBag : Lib.Properties.PropertyBag, IPropertyBag
	{
		/// <summary>
		/// Every FrameworkPropertyBag passes this one instance to its base constructor, so all bags
		/// share it.
		/// </summary>
		internal static IPropertyFactory s_frameworkFactory = new BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag.AnonymousClassIPropertyFactory();

		/// <summary>
		/// Makes FrameworkPropertyBag children and FrameworkProperty items, so both carry the
		/// framework interfaces.
		/// </summary>
		internal class AnonymousClassPropertyFactory : IPropertyFactory
		{
			public virtual PropertyBag makePropertyBag()
			{
				return new FrameworkPropertyBag();
			}
			
			public virtual BusinessObjects.Enterprise.Lib.Properties.Property makeProperty(int id, object value, int flags, PropertyBag container)
			{
				return (new FrameworkProperty(id, value, flags, container));
			}
			
			public virtual BusinessObjects.Enterprise.Lib.Properties.Property makeProperty(int id, object value_Renamed, int flags, int type, PropertyBag container)
			{
				return (new FrameworkProperty(id, value_Renamed, flags, type, container));
			}
		}
		
		internal class FrameworkProperty : BusinessObjects.Enterprise.Lib.Properties.Property, IOcaProperty
		{
			public FrameworkProperty(int id, object value, int flags, PropertyBag container) : base(id, value, flags, container)
			{
			}
			
			public FrameworkProperty(int id, object value, int flags, int type, PropertyBag container) : base(id, value, flags, type, container)
			{
			}
		}
		
		public FrameworkPropertyBag():base(s_frameworkFactory)
		{
		}
		
		/// <summary>
		/// The item is cast, so an item that is not an IProperty throws InvalidCastException.
		/// </summary>
		public virtual BusinessObjects.Enterprise.Properties.IProperty GetProperty(object id)
		{
			return (BusinessObjects.Enterprise.Properties.IProperty) getItem(id);
		}
		
		public virtual IPropertyBag GetBag(object id)
		{
			// The nested bag is cast the same way, so a bag that is not an IPropertyBag throws.
			return (IPropertyBag) GetPropertyBag(id);
		}
		
		public int size()
		{
			return this.Count;
		}
	}
}
