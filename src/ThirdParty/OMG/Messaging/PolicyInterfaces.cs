// The Messaging QoS policy interfaces, as their stubs, skeletons and helpers use them.
namespace BusinessObjects.ThirdParty.OMG.Messaging
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.TimeBase;

	/// <summary>
	/// Each policy comes as an Operations interface that carries its accessor, plus a type that
	/// adds Policy. The start and end time pairs return a TimeBase UtcT, and the priority pairs
	/// return a PriorityRange.
	/// </summary>
	public interface RequestStartTimePolicyOperations : PolicyOperations
	{
		UtcT start_time();
	}
	public interface RequestStartTimePolicy : RequestStartTimePolicyOperations, Policy
	{
	}
	public interface RequestEndTimePolicyOperations : PolicyOperations
	{
		UtcT end_time();
	}
	public interface RequestEndTimePolicy : RequestEndTimePolicyOperations, Policy
	{
	}
	public interface ReplyStartTimePolicyOperations : PolicyOperations
	{
		UtcT start_time();
	}
	public interface ReplyStartTimePolicy : ReplyStartTimePolicyOperations, Policy
	{
	}
	public interface ReplyEndTimePolicyOperations : PolicyOperations
	{
		UtcT end_time();
	}
	public interface ReplyEndTimePolicy : ReplyEndTimePolicyOperations, Policy
	{
	}
	public interface RequestPriorityPolicyOperations : PolicyOperations
	{
		PriorityRange priority_range();
	}
	public interface RequestPriorityPolicy : RequestPriorityPolicyOperations, Policy
	{
	}
	public interface ReplyPriorityPolicyOperations : PolicyOperations
	{
		PriorityRange priority_range();
	}
	public interface ReplyPriorityPolicy : ReplyPriorityPolicyOperations, Policy
	{
	}
	public interface RelativeRoundTripTimeoutPolicyOperations
	{
		long relative_expiry();
	}
	public interface RelativeRoundTripTimeoutPolicy : RelativeRoundTripTimeoutPolicyOperations, Policy
	{
	}

	internal class RelativeRoundTripTimeoutPolicyHelper
	{
		/// <summary>
		/// Narrows by a plain cast. A null argument comes back as null. An object that does not
		/// implement RelativeRoundTripTimeoutPolicy has its InvalidCastException swallowed and
		/// turned into BAD_PARAM.
		/// </summary>
		public static RelativeRoundTripTimeoutPolicy narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			if (val != null)
			{
				try
				{
					return (RelativeRoundTripTimeoutPolicy)val;
				}
				catch (System.InvalidCastException)
				{
				}
				throw new BAD_PARAM();
			}
			return null;
		}
	}

	/// <summary>Struct: IDL:omg.org/Messaging/PriorityRange:1.0</summary>
	public class PriorityRange : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		/// <summary>
		/// These are the bounds of the range, each a 16-bit short; nothing here checks that min
		/// &lt;= max.
		/// </summary>
		public short min;
		public short max;

		public PriorityRange()
		{
		}

		public PriorityRange(short min, short max)
		{
			this.min = min;
			this.max = max;
		}
	}

	internal class PriorityRangeHelper
	{
		/// <summary>
		/// Reads min and then max as two shorts. This order must match write below, or the two
		/// fields swap on the wire.
		/// </summary>
		public static PriorityRange read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
		{
			PriorityRange result = new PriorityRange();
			result.min = in_Renamed.read_short();
			result.max = in_Renamed.read_short();
			return result;
		}

		/// <summary>
		/// val must not be null, because its fields are read directly. Writes min before max.
		/// </summary>
		public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, PriorityRange val)
		{
			out_Renamed.write_short(val.min);
			out_Renamed.write_short(val.max);
		}
	}
}
