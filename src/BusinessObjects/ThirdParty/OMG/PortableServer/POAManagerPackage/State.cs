/*
 * Typed enumeration of four states, each a shared singleton. Each constructor registers its
 * instance in values_ under its integer code, so from_int maps a code back to that same instance.
 */
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.ThirdParty.OMG.PortableServer.POAManagerPackage
{
	public class State : IDLEntity
	{
		public const int _HOLDING = 0;
		public const int _ACTIVE = 1;
		public const int _DISCARDING = 2;
		public const int _INACTIVE = 3;
		private int value_;
		/// <summary>
		/// Must stay above the four static fields: static initializers run in text order, and the
		/// constructors write into this array.
		/// </summary>
		private static State[] values_ = new State[4];
		
		public static readonly State HOLDING = new State(_HOLDING);
		
		public static readonly State ACTIVE = new State(_ACTIVE);
		
		public static readonly State DISCARDING = new State(_DISCARDING);
		
		public static readonly State INACTIVE = new State(_INACTIVE);
		
		
		internal State(int value_Renamed)
		{
			values_[value_Renamed] = this;
			this.value_ = value_Renamed;
		}
		
		public int value_Renamed()
		{
			return value_;
		}
		
		/// <summary>
		/// from_int(2) returns DISCARDING. Codes outside 0 to 3 throw IndexOutOfRangeException.
		/// </summary>
		public static State from_int(int value_Renamed)
		{
			return values_[value_Renamed];
		}
	}
}
