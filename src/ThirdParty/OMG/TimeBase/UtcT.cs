// IDL module TimeBase: the UtcT struct and the helpers the Messaging policies use.
namespace BusinessObjects.ThirdParty.OMG.TimeBase
{
	/// <summary>Struct: IDL:omg.org/TimeBase/UtcT:1.0</summary>
	public class UtcT : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// time goes on the wire as an IDL unsigned long long through TimeTHelper. inacclo, inacchi
		/// and tdf travel as unsigned long, unsigned short and short, held in signed C# fields of
		/// the same width.
		/// </summary>
		public long time;
		public int inacclo;
		public short inacchi;
		public short tdf;

		public UtcT()
		{
		}

		public UtcT(long time, int inacclo, short inacchi, short tdf)
		{
			this.time = time;
			this.inacclo = inacclo;
			this.inacchi = inacchi;
			this.tdf = tdf;
		}
	}

	internal class UtcTHelper
	{
		/// <summary>
		/// The field order time, inacclo, inacchi, tdf must stay in step with write, which uses the
		/// same order and widths.
		/// </summary>
		public static UtcT read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			UtcT result = new UtcT();
			result.time = in_Renamed.read_ulonglong();
			result.inacclo = in_Renamed.read_ulong();
			result.inacchi = in_Renamed.read_ushort();
			result.tdf = in_Renamed.read_short();
			return result;
		}

		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, UtcT val)
		{
			TimeTHelper.write(out_Renamed, val.time);
			out_Renamed.write_ulong(val.inacclo);
			out_Renamed.write_ushort(val.inacchi);
			out_Renamed.write_short(val.tdf);
		}
	}

	internal class TimeTHelper
	{
		/// <summary>
		/// Writes a TimeBase time value as an unsigned 64-bit integer.
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, long val)
		{
			out_Renamed.write_ulonglong(val);
		}
	}
}
