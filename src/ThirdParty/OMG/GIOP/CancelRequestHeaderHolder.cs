//
// GIOP.CancelRequestHeaderHolder.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Mutable box around one CancelRequestHeader, so the header can be filled or sent through the
	/// Streamable calls, each of which hands off to CancelRequestHeaderHelper.
	/// </summary>
	internal class CancelRequestHeaderHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable{
		public CancelRequestHeader value_Renamed;
		public CancelRequestHeaderHolder()
		{
		}
		public CancelRequestHeaderHolder(CancelRequestHeader initial)
		{
		value_Renamed = initial;
		}
		/// <summary>
		/// Replaces value_Renamed with the object the helper reads from the stream, dropping
		/// whatever it held before.
		/// </summary>
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		value_Renamed = CancelRequestHeaderHelper.read(in_Renamed);
		}
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
		// Writes whatever value_Renamed holds now; after the parameterless constructor that is
		// null until _read or an assignment sets it.
		CancelRequestHeaderHelper.write(out_Renamed,value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		return CancelRequestHeaderHelper.type();
		}
	}
}
