/*
 * Wraps one InfoCollectionListener reference in a Streamable so it can be passed as an out or
 * inout value. _read replaces value_Renamed with the reference read by the helper, which may be
 * null or a new stub, and _write sends the current reference back through the helper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage;
	
	//
	// Generated from des InfoStore.idl
	//
	
	using System;
	
	internal class InfoCollectionListenerHolder:BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
	{
        public InfoCollectionListener value_Renamed;

        public InfoCollectionListenerHolder()
		{
		}
		public InfoCollectionListenerHolder(InfoCollectionListener initial)
		{
			value_Renamed = initial;
		}
		public void  _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			value_Renamed = InfoCollectionListenerHelper.read(in_Renamed);
		}
		public void  _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
		{
			InfoCollectionListenerHelper.write(out_Renamed, value_Renamed);
		}
		public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
		{
			return InfoCollectionListenerHelper.type();
		}
	}
}
