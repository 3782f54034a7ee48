/*
 * Keeps one InfoStoreEx2 reference in value_Renamed as a Streamable, with _read, _write and _type
 * forwarded to InfoStoreEx2Helper.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	
	internal class InfoStoreEx2Holder:Streamable
	{
		
		public InfoStoreEx2 value_Renamed;
		
		public InfoStoreEx2Holder()
		{
		}
		
		public InfoStoreEx2Holder(InfoStoreEx2 initial)
		{
			value_Renamed = initial;
		}
		
		public virtual void  _read(InputStream in_Renamed)
		{
			// The held value is replaced by the read result, which can be null.
			value_Renamed = InfoStoreEx2Helper.read(in_Renamed);
		}
		
		public virtual void  _write(OutputStream out_Renamed)
		{
			InfoStoreEx2Helper.write(out_Renamed, value_Renamed);
		}
		
		public virtual TypeCode _type()
		{
			return InfoStoreEx2Helper.type();
		}
	}
}
