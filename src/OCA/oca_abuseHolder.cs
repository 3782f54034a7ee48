/*
 * Holder that carries an oca_abuse through a CORBA out or inout parameter; it hands reading,
 * writing and its TypeCode to oca_abuseHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  oca_abuseHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public oca_abuse value_Renamed;
		
		public oca_abuseHolder()
		{
		}
		
		public oca_abuseHolder(oca_abuse initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = oca_abuseHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			oca_abuseHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return oca_abuseHelper.type();
		}
	}
}
