/*
 * Unpacks a CORBA sequence of strings from an Any. Both methods read a long element count from the
 * Any's input stream, then that many wide or narrow strings in order.
 */
using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
using Any = BusinessObjects.ThirdParty.OMG.CORBA.Any;

namespace BusinessObjects.Enterprise.OcaFramework
{
	internal class CORBASeqHelper
	{
		public static string[] extractWString(Any values)
		{
			
			InputStream is_Renamed = values.create_input_stream();
			// A count of zero yields an empty array.
			int num = is_Renamed.read_long();
			string[] value_Renamed = new string[num];
			for (int i = 0; i < value_Renamed.Length; i++)
			{
				value_Renamed[i] = is_Renamed.read_wstring();
			}
			return value_Renamed;
		}
		
		public static string[] extractString(Any values)
		{
			
			InputStream is_Renamed = values.create_input_stream();
			int num = is_Renamed.read_long();
			string[] value_Renamed = new string[num];
			for (int i = 0; i < value_Renamed.Length; i++)
			{
				value_Renamed[i] = is_Renamed.read_string();
			}
			return value_Renamed;
		}
	}
}
