/*
 * Gives an AdmLoadCacheExplicitBoolSeqElem a settable Streamable wrapper, so a single element can
 * be read from or written to a CORBA stream through AdmLoadCacheExplicitBoolSeqElemHelper and
 * replaced in place.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitBoolSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheExplicitBoolSeqElem
	/// </summary>
	
	public sealed class AdmLoadCacheExplicitBoolSeqElemHolder:Streamable
	{
		public AdmLoadCacheExplicitBoolSeqElem value_Renamed;
		
		public AdmLoadCacheExplicitBoolSeqElemHolder()
		{
		}
		
		public AdmLoadCacheExplicitBoolSeqElemHolder(AdmLoadCacheExplicitBoolSeqElem initial)
		{
			value_Renamed = initial;
		}
		
		/// <summary>
		/// Overwrites any earlier value with the element decoded from the stream.
		/// </summary>
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheExplicitBoolSeqElemHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheExplicitBoolSeqElemHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return AdmLoadCacheExplicitBoolSeqElemHelper.type();
		}
	}
}
