//
// DynamicAny.NameValuePairSeqHelper.cs
//

using System;

namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{

	/// <summary>
	/// Static helper for NameValuePair arrays whose only member that returns normally is id, which
	/// gives the repository ID string. insert, extract, read and write each throw MARSHAL, and type
	/// throws BAD_OPERATION. Callers can therefore name the sequence type, but this class cannot
	/// encode it, decode it or describe it with a TypeCode.
	/// </summary>
	internal class NameValuePairSeqHelper
	{
		public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, NameValuePair[] val)
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		public static NameValuePair[] extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
		}
		public static string id()
		{return "IDL:omg.org/DynamicAny/NameValuePairSeq:1.0";
		}
		public static NameValuePair[] read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, NameValuePair[] val)
		{throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
		}
	}
}
