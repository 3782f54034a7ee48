/*
 * Represents the eight GIOP 1.1 message types as singleton objects indexed by their integer code,
 * so a code read off the wire maps back to one shared instance.
 */
namespace BusinessObjects.ThirdParty.OMG.GIOP
{
	
	internal class MsgType_1_1 : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
		public const int _Request = 0;
		public const int _Reply = 1;
		public const int _CancelRequest = 2;
		public const int _LocateRequest = 3;
		public const int _LocateReply = 4;
		public const int _CloseConnection = 5;
		public const int _MessageError = 6;
		public const int _Fragment = 7;
		
		/// <summary>
		/// Sized for the eight codes 0 to 7 and declared before the instances, since each
		/// constructor writes itself into this array during static initialization.
		/// </summary>
		private static MsgType_1_1[] values_ = new MsgType_1_1[8];
		private int value_;
		
		public static readonly MsgType_1_1 Request = new MsgType_1_1(_Request);
		public static readonly MsgType_1_1 Reply = new MsgType_1_1(_Reply);
		public static readonly MsgType_1_1 CancelRequest = new MsgType_1_1(_CancelRequest);
		public static readonly MsgType_1_1 LocateRequest = new MsgType_1_1(_LocateRequest);
		public static readonly MsgType_1_1 LocateReply = new MsgType_1_1(_LocateReply);
		public static readonly MsgType_1_1 CloseConnection = new MsgType_1_1(_CloseConnection);
		public static readonly MsgType_1_1 MessageError = new MsgType_1_1(_MessageError);
		public static readonly MsgType_1_1 Fragment = new MsgType_1_1(_Fragment);
		
		internal MsgType_1_1(int value_Renamed)
		{
			values_[value_Renamed] = this;
			this.value_ = value_Renamed;
		}
		
		public int value_Renamed()
		{
			return value_;
		}
		
		public static MsgType_1_1 from_int(int value_Renamed)
		{
			// from_int(7) returns Fragment; codes outside 0 to 7 throw IndexOutOfRangeException.
			return values_[value_Renamed];
		}
	}
}
