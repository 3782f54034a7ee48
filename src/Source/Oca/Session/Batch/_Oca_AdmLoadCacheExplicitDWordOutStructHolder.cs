/*
 * Wraps one AdmLoadCacheExplicitDWordOutStruct so it can be exchanged through the Streamable
 * interface and replaced in place. The three Streamable methods each forward to
 * AdmLoadCacheExplicitDWordOutStructHelper: _read decodes into the field, _write encodes the
 * field, and _type returns the type code without touching the field.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitDWordOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordOutStructHelper;
using AdmLoadCacheExplicitDWordSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheExplicitDWordOutStruct
	/// </summary>
	
	public sealed class AdmLoadCacheExplicitDWordOutStructHolder:Streamable
	{
		public AdmLoadCacheExplicitDWordOutStruct value_Renamed;
		
		public AdmLoadCacheExplicitDWordOutStructHolder()
		{
		}
		
		public AdmLoadCacheExplicitDWordOutStructHolder(AdmLoadCacheExplicitDWordOutStruct initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheExplicitDWordOutStructHelper.read(in_Renamed);
		}
		
		/// <summary>
		/// Writes whatever the field holds at the moment of the call, so the value must be set
		/// before writing.
		/// </summary>
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheExplicitDWordOutStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return AdmLoadCacheExplicitDWordOutStructHelper.type();
		}
	}
}
