/*
 * Lets a NO_RESOURCES exception travel as a Streamable value, with NO_RESOURCESHelper doing the
 * marshalling as an id string, a minor code and a completion status.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA
{
	using System;
	/// <summary> Holder class for : NO_RESOURCES
	/// 
	/// </summary>
	/// <version>      1.0
	/// </version>
	/// <see>          BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	/// </see>
	internal class NO_RESOURCESHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
		public NO_RESOURCES value_Renamed;
		
		public NO_RESOURCESHolder()
		{
		}
		
		public NO_RESOURCESHolder(NO_RESOURCES initial)
		{
			value_Renamed = initial;
		}
		
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			// Throws MARSHAL when the stream's leading id does not match NO_RESOURCES.
			value_Renamed = NO_RESOURCESHelper.read(in_Renamed);
		}
		
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			NO_RESOURCESHelper.write(out_Renamed, value_Renamed);
		}
		public TypeCode _type()
		{
			// The helper builds this exception type code once, with members minor and completed,
			// and caches it for later calls.
			return NO_RESOURCESHelper.type();
		}
		}
}
