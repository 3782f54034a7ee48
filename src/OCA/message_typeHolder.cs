/*
 * Holder that carries a message_type through a CORBA out or inout parameter; it hands reading,
 * writing and its TypeCode to message_typeHelper.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca
{
	internal class  message_typeHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public message_type value_Renamed;
		
		public message_typeHolder()
		{
		}
		
		public message_typeHolder(message_type initial)
		{
			value_Renamed = initial;
		}

		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = message_typeHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			message_typeHelper.write(out_Renamed, value_Renamed);
		}
		
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return message_typeHelper.type();
		}
	}
}
