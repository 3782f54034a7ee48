/*
 * Holds one AdmLoadCacheExplicitBoolOutStruct in a public field so it can be set in place through
 * the Streamable interface. _read replaces the field with the struct decoded from the stream,
 * _write encodes the current struct, and _type reports the type code, each by forwarding to
 * AdmLoadCacheExplicitBoolOutStructHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using AdmLoadCacheExplicitBoolOutStructHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolOutStructHelper;
using AdmLoadCacheExplicitBoolSeqElemHelper = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.AdmLoadCacheExplicitBoolSeqElemHelper;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
	/// <summary> Holder class for : AdmLoadCacheExplicitBoolOutStruct
	/// </summary>
	
	public sealed class AdmLoadCacheExplicitBoolOutStructHolder:Streamable
	{
		/// <summary>
		/// The field is shared between the caller and the stream calls, so whatever _read stores
		/// here is what the caller sees afterward.
		/// </summary>
		public AdmLoadCacheExplicitBoolOutStruct value_Renamed;
		
		public AdmLoadCacheExplicitBoolOutStructHolder()
		{
		}
		
		public AdmLoadCacheExplicitBoolOutStructHolder(AdmLoadCacheExplicitBoolOutStruct initial)
		{
			value_Renamed = initial;
		}
		
		public  void  _read(InputStream in_Renamed)
		{
			value_Renamed = AdmLoadCacheExplicitBoolOutStructHelper.read(in_Renamed);
		}
		
		public  void  _write(OutputStream out_Renamed)
		{
			AdmLoadCacheExplicitBoolOutStructHelper.write(out_Renamed, value_Renamed);
		}
		
		public  TypeCode _type()
		{
			return AdmLoadCacheExplicitBoolOutStructHelper.type();
		}
	}
}
