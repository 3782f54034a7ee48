/*
 * Holds one InfoStoreEx reference in value_Renamed as a Streamable; _read, _write and _type
 * forward to InfoStoreExHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreExHolder:Streamable
	{
		
		public InfoStoreEx value_Renamed;
		
		public InfoStoreExHolder()
		{
		}
		
		public InfoStoreExHolder(InfoStoreEx initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// Replaces the held value with the read result, which is null for a null reference.
			value_Renamed = InfoStoreExHelper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoStoreExHelper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoStoreExHelper.type();
		}
	}
}
