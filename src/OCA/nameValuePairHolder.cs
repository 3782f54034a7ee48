/*
 * Holder that carries a nameValuePair through a CORBA out or inout parameter; it hands reading,
 * writing and its TypeCode to nameValuePairHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  nameValuePairHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public nameValuePair value_Renamed;
		
		public nameValuePairHolder()
		{
		}
		
		public nameValuePairHolder(nameValuePair initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = nameValuePairHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			nameValuePairHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return nameValuePairHelper.type();
		}
	}
}
