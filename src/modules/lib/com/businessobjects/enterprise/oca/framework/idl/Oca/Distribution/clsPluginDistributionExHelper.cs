/*
 * Converts PluginDistributionEx object references to and from CORBA streams and Any values, and
 * narrows generic references to that interface. insert and extract both go through write and read,
 * and they tag or check the Any against the TypeCode that type() builds from id() on first use and
 * then caches in a static field. read and narrow follow one rule: a reference that already
 * implements the interface is returned as it is. Otherwise its delegate is moved into a new
 * _PluginDistributionExStub, so calls made on it travel through the ORB. The struct holds the
 * interface number and error codes as shorts.
 */
using System;
using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable;
// stubs and skeletons for version __JAVA_TOOLS_VERSION__ of GXERIDLJ
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution
{
 internal struct PluginDistributionEx_Fields {
  /// <summary>
  /// Each value is masked to its low 16 bits and cast to short inside unchecked, so a result from
  /// 32768 to 65535 wraps to a negative number instead of raising an overflow (65535 becomes -1).
  /// </summary>
  public static readonly short interface_num = unchecked((short)((BusinessObjects.ThirdParty.SupportClassEBUS.Identity(86))&0xFFFF));
  public static readonly short ERR_Unknown_Platform = unchecked((short)((BusinessObjects.ThirdParty.SupportClassEBUS.Identity(22016))&0xFFFF));
  public static readonly short ERR_Unknown = unchecked((short)((BusinessObjects.ThirdParty.SupportClassEBUS.Identity(22017))&0xFFFF));
 }

 internal class PluginDistributionExHelper {

  private static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode typeCode_;

  public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any,BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx val)
    {
      BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob__output = any.create_output_stream();
      write(_ob__output,val);
      // Marshalling first and then reading the bytes back stores the reference in the Any together
      // with the interface TypeCode, which extract later compares.
      any.read_value(_ob__output.create_input_stream(),type());
    }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
      {
        BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx _ob__result;
        // An Any that holds a value of any other type raises BAD_OPERATION rather than returning a
        // reference of the wrong type.
        if(any.type().equivalent(type()))
          _ob__result = read(any.create_input_stream());
        else
          throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        return _ob__result;
      }

   public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type() {
    if (typeCode_ == null) {
      BusinessObjects.ThirdParty.OMG.CORBA.ORB _ob__orb = BusinessObjects.Enterprise.OcaFramework.Helper.ORBHelper.init();
      typeCode_ = _ob__orb.create_interface_tc(id(),"PluginDistributionEx");
    }
    return typeCode_;
  }

   public static string id () {
    return "IDL:OCA/OCAd/PluginDistributionEx:4.0";
  }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_) {
        BusinessObjects.ThirdParty.OMG.CORBA.Object _ob__obj = in_.read_Object();
        if (_ob__obj == null) {
            return null;
        }
        try {
            return (BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx) _ob__obj;
        }
        catch(System.InvalidCastException _ob__ex){}
        // The reference is not of the interface type, so its ORB delegate is reused by a new stub
        // and no new connection is made.
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl _ob_impl = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl) _ob__obj;
        _PluginDistributionExStub _ob_stub = new _PluginDistributionExStub();
        _ob_stub._set_delegate(_ob_impl._get_delegate());
        return _ob_stub;
    }

    public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx val) {
        out_.write_Object(val);
     }

    public static BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx narrow (BusinessObjects.ThirdParty.OMG.CORBA.Object val)
    {
     try {
       return (BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx)val;
     }
     catch (System.InvalidCastException e) {}
     if (val._is_a(id()))
     {
      _PluginDistributionExStub stub = new _PluginDistributionExStub();
      BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl obj = (BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl)val;
      stub._set_delegate(obj._get_delegate());
      return stub;
     }
     throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
  }

 }
}
