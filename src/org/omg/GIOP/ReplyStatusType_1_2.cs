/*
 * Models the GIOP 1.2 reply status as a fixed set of six shared instances, one per integer code 0
 * to 5. Each instance registers itself in values_ at its own code, so from_int maps a code back to
 * the very same object and reference comparison works.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.GIOP;

namespace BusinessObjects.ThirdParty.OMG.GIOP
{
  internal class ReplyStatusType_1_2:IDLEntity
  {
    private int value_ = 0;
    /// <summary>
    /// Must stay declared above the instances below: static initializers run in textual order, so
    /// moving it lower would leave it null when the constructor stores into it. Its length must
    /// cover every code.
    /// </summary>
    private static ReplyStatusType_1_2[] values_ = new ReplyStatusType_1_2[6];

    public static readonly ReplyStatusType_1_2 NO_EXCEPTION = new ReplyStatusType_1_2(_NO_EXCEPTION);
    public static readonly ReplyStatusType_1_2 USER_EXCEPTION = new ReplyStatusType_1_2(_USER_EXCEPTION);
    public static readonly ReplyStatusType_1_2 SYSTEM_EXCEPTION = new ReplyStatusType_1_2(_SYSTEM_EXCEPTION);
    public static readonly ReplyStatusType_1_2 LOCATION_FORWARD = new ReplyStatusType_1_2(_LOCATION_FORWARD);
    public static readonly ReplyStatusType_1_2 LOCATION_FORWARD_PERM = new ReplyStatusType_1_2(_LOCATION_FORWARD_PERM);
    public static readonly ReplyStatusType_1_2 NEEDS_ADDRESSING_MODE = new ReplyStatusType_1_2(_NEEDS_ADDRESSING_MODE);
    public const int _NO_EXCEPTION = 0;
    public const int _USER_EXCEPTION = 1;
    public const int _SYSTEM_EXCEPTION = 2;
    public const int _LOCATION_FORWARD = 3;
    public const int _LOCATION_FORWARD_PERM = 4;
    public const int _NEEDS_ADDRESSING_MODE = 5;
    
    public int value_Renamed()
    {
      return value_;
    }
    
    public static ReplyStatusType_1_2 from_int(int value_Renamed)
    {
      // A code outside 0 to 5 throws IndexOutOfRangeException rather than returning null.
      return values_[value_Renamed];
    }
    
    internal ReplyStatusType_1_2(int value_Renamed)
    {
      values_[value_Renamed] = this;
      this.value_ = value_Renamed;
    }
  }
}
