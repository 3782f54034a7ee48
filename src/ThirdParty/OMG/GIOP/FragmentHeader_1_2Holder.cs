//
// GIOP.FragmentHeader_1_2Holder.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{

	/// <summary>
	/// Mutable box for one FragmentHeader_1_2, letting it pass through the Streamable read, write
	/// and type calls, which all delegate to FragmentHeader_1_2Helper.
	/// </summary>
	internal class FragmentHeader_1_2Holder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable{
		public FragmentHeader_1_2 value_Renamed;
		public FragmentHeader_1_2Holder()
		{
		}
		public FragmentHeader_1_2Holder(FragmentHeader_1_2 initial)
		{
		value_Renamed = initial;
		}
		public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
		// Overwrites value_Renamed with the newly read object rather than filling the existing
		// one.
		value_Renamed = FragmentHeader_1_2Helper.read(in_Renamed);
		}
		public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
		// Sends the current value_Renamed unchanged, which is null if only the parameterless
		// constructor has run.
		FragmentHeader_1_2Helper.write(out_Renamed,value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
		return FragmentHeader_1_2Helper.type();
		}
	}
}
