/*
 * Lets an AdmLoadCacheExplicitInStruct pass through the Streamable interface and be replaced in
 * place, with each stream operation and the type code delegated to
 * AdmLoadCacheExplicitInStructHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitInStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitInStructHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheExplicitInStruct
	/// </summary>
	
	public sealed class AdmLoadCacheExplicitInStructHolder:Streamable
	{
		public AdmLoadCacheExplicitInStruct value_Renamed;
		
		public AdmLoadCacheExplicitInStructHolder()
		{
		}
		
		public AdmLoadCacheExplicitInStructHolder(AdmLoadCacheExplicitInStruct initial)
		{
			value_Renamed = initial;
		}
		
		/// <summary>
		/// Assigns the decoded struct to the field, so anyone holding this holder sees the new
		/// value after the read.
		/// </summary>
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheExplicitInStructHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheExplicitInStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return AdmLoadCacheExplicitInStructHelper.type();
		}
	}
}
