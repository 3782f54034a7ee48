using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
namespace BusinessObjects.Enterprise.OcaFramework
{
	public class FrameworkPropertyBag : Lib.Properties.PropertyBag, IPropertyBag
	{
		internal static IPropertyFactory s_frameworkFactory = new BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag.AnonymousClassIPropertyFactory();

		internal class AnonymousClassPropertyFactory : IPropertyFactory
		{
			public virtual PropertyBag makePropertyBag()
			{
				PropertyBag value_Renamed = new FrameworkPropertyBag();
				return value_Renamed;
			}
			
			public virtual BusinessObjects.Enterprise.Lib.Properties.Property makeProperty(int id, object value, int flags, PropertyBag container)
			{
				BusinessObjects.Enterprise.Lib.Properties.Property value_Renamed_1 = (new FrameworkProperty(id, value, flags, container));
				return value_Renamed_1;
			}
			
			public virtual BusinessObjects.Enterprise.Lib.Properties.Property makeProperty(int id, object value_Renamed, int flags, int type, PropertyBag container)
			{
				BusinessObjects.Enterprise.Lib.Properties.Property value_Renamed_1 = (new FrameworkProperty(id, value_Renamed, flags, type, container));
				return value_Renamed_1;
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
		
		public virtual BusinessObjects.Enterprise.Properties.IProperty GetProperty(object id)
		{
			BusinessObjects.Enterprise.Properties.IProperty value_Renamed = (BusinessObjects.Enterprise.Properties.IProperty) getItem(id);
			return value_Renamed;
		}
		
		public virtual IPropertyBag GetBag(object id)
		{
			IPropertyBag value_Renamed = (IPropertyBag) GetPropertyBag(id);
			return value_Renamed;
		}
		
		public int size()
		{
			int value_Renamed = this.Count;
			return value_Renamed;
		}
	}
}
