/*
 * Wraps a LocateRequestHeader_1_2 in a Streamable so a stream can fill it or write it in place.
 * Each member delegates to LocateRequestHeader_1_2Helper.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class LocateRequestHeader_1_2Holder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public LocateRequestHeader_1_2 value_Renamed;
		
		public LocateRequestHeader_1_2Holder()
		{
		}

		public LocateRequestHeader_1_2Holder(LocateRequestHeader_1_2 initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Replaces value_Renamed with a newly read instance rather than updating the old one.
			value_Renamed = LocateRequestHeader_1_2Helper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			LocateRequestHeader_1_2Helper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return LocateRequestHeader_1_2Helper.type();
		}
	}
}
