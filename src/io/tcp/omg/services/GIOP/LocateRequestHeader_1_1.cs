/*
 * Marshals LocateRequestHeader_1_1, whose values here are LocateRequestHeader_1_0 objects. read
 * and write forward to LocateRequestHeader_1_0Helper, so only the TypeCode differs. type() builds
 * an alias over the 1_0 TypeCode under its own repository id, once, and caches it in typeCode_.
 * insert and extract move values in and out of a CORBA Any through a stream round trip.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	using System;
	
	internal class LocateRequestHeader_1_1Helper
	{
		private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;
		
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, LocateRequestHeader_1_0 val)
		{
			BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed = any.create_output_stream();
			write(out_Renamed, val);
			// The Any is loaded from the bytes just written and tagged with this alias TypeCode,
			// so extract on this helper accepts it.
			any.read_value(out_Renamed.create_input_stream(), type());
		}
		
		public static LocateRequestHeader_1_0 extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{
			// Any whose type is not equivalent to the alias is refused with BAD_OPERATION before
			// any bytes are read.
			if (any.type().equivalent(type()))
			{
				return read(any.create_input_stream());
			}
			else
			{
				throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
			}
		}
		
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{
			if (typeCode_ == null)
			{
				BusinessObjects.ThirdParty.OMG.CORBA.ORB orb = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init();
				typeCode_ = orb.create_alias_tc(id(), "LocateRequestHeader_1_1", LocateRequestHeader_1_0Helper.type());
			}
			return typeCode_;
		}
		
		public static System.String id()
		{
			return "IDL:omg.org/GIOP/LocateRequestHeader_1_1:1.0";
		}
		
		public static LocateRequestHeader_1_0 read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			return LocateRequestHeader_1_0Helper.read(in_Renamed);
		}
		
		public static void  write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, LocateRequestHeader_1_0 val)
		{
			LocateRequestHeader_1_0Helper.write(out_Renamed, val);
		}
	}
}
