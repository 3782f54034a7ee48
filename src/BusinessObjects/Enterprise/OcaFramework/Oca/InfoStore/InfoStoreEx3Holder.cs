/*
 * Stores one InfoStoreEx3 reference in value_Renamed as a Streamable. _read, _write and _type all
 * defer to InfoStoreEx3Helper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreEx3Holder:Streamable
	{
		
		public InfoStoreEx3 value_Renamed;
		
		public InfoStoreEx3Holder()
		{
		}
		
		public InfoStoreEx3Holder(InfoStoreEx3 initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// value_Renamed takes the read result, and may become null.
			value_Renamed = InfoStoreEx3Helper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoStoreEx3Helper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoStoreEx3Helper.type();
		}
	}
}
