//
// GIOP.IORAddressingInfoHolder.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Mutable box for one IORAddressingInfo, so it can pass through the Streamable calls, which
	/// all forward to IORAddressingInfoHelper.
	/// </summary>
	internal class IORAddressingInfoHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable{
		public IORAddressingInfo value_Renamed;
		public IORAddressingInfoHolder()
		{
		}
		public IORAddressingInfoHolder(IORAddressingInfo initial)
		{
		value_Renamed = initial;
		}
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		// Replaces the held object with a freshly read one instead of updating it in place.
		value_Renamed = IORAddressingInfoHelper.read(in_Renamed);
		}
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
		// Writes value_Renamed as currently held, which stays null after the parameterless
		// constructor until something assigns it.
		IORAddressingInfoHelper.write(out_Renamed,value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		return IORAddressingInfoHelper.type();
		}
	}
}
