/*
 * Keeps one InfoStore reference in value_Renamed as a Streamable, with _read, _write and _type
 * passed on to InfoStoreHelper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreHolder:Streamable
	{
		
		public InfoStore value_Renamed;
		
		public InfoStoreHolder()
		{
		}
		
		public InfoStoreHolder(InfoStore initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// Overwrites value_Renamed with the read result, null included.
			value_Renamed = InfoStoreHelper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoStoreHelper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoStoreHelper.type();
		}
	}
}
