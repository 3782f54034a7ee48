/*
 * Holds a single AdmLoadCacheExplicitDWordSeqElem in a public field and moves it to and from CORBA
 * streams through AdmLoadCacheExplicitDWordSeqElemHelper, so a stream read can replace the element
 * in place.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitDWordSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitDWordSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheExplicitDWordSeqElem
	/// </summary>
	
	public sealed class AdmLoadCacheExplicitDWordSeqElemHolder:Streamable
	{
		public AdmLoadCacheExplicitDWordSeqElem value_Renamed;
		
		public AdmLoadCacheExplicitDWordSeqElemHolder()
		{
		}
		
		public AdmLoadCacheExplicitDWordSeqElemHolder(AdmLoadCacheExplicitDWordSeqElem initial)
		{
			value_Renamed = initial;
		}
		
		/// <summary>
		/// Replaces the field with the decoded element; the object held before is dropped here, not
		/// changed.
		/// </summary>
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheExplicitDWordSeqElemHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheExplicitDWordSeqElemHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return AdmLoadCacheExplicitDWordSeqElemHelper.type();
		}
	}
}
