/*
 * Holder that carries a message_union through a CORBA out or inout parameter; it hands reading,
 * writing and its TypeCode to message_unionHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  message_unionHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public message_union value_Renamed;
		
		public message_unionHolder()
		{
		}
		
		public message_unionHolder(message_union initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = message_unionHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			message_unionHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return message_unionHelper.type();
		}
	}
}
