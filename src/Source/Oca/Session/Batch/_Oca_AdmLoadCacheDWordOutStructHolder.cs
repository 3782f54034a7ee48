/*
 * Wraps an AdmLoadCacheDWordOutStruct in a settable Streamable holder so it can be filled in
 * place, with reading, writing and the type code all delegated to
 * AdmLoadCacheDWordOutStructHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheDWordOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheDWordOutStructHelper;
namespace  BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheDWordOutStruct
	/// </summary>
	internal class AdmLoadCacheDWordOutStructHolder:Streamable
	{
		/// <summary>
		/// Null until set by the constructor or by _read; _write passes it to the helper as it is.
		/// </summary>
		public AdmLoadCacheDWordOutStruct value_Renamed;
		
		public AdmLoadCacheDWordOutStructHolder()
		{
		}
		
		public AdmLoadCacheDWordOutStructHolder(AdmLoadCacheDWordOutStruct initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheDWordOutStructHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheDWordOutStructHelper.write(out_Renamed, value_Renamed);
		}
		
		/// <summary>
		/// Does not use the field, so it returns the helper's type code even while no value is
		/// held.
		/// </summary>
		public  TypeCode _type()
		{
			return AdmLoadCacheDWordOutStructHelper.type();
		}
	}
}
