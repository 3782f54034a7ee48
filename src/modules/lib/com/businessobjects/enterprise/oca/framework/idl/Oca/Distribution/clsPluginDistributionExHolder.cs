/*
 * Wraps one PluginDistributionEx value as a CORBA Streamable, handing reading, writing and type
 * lookup to PluginDistributionExHelper.
 */
using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable;
// stubs and skeletons for version __JAVA_TOOLS_VERSION__ of GXERIDLJ
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution
{
 internal class PluginDistributionExHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable {
    /// <summary>
    /// The held value, replaced by _read and sent by _write.
    /// </summary>
    public BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx value_Renamed;

    public PluginDistributionExHolder() {
    }

    public  PluginDistributionExHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionEx initial) {
     value_Renamed = initial;
    }

    public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_) {
     // Overwrites any held value with the one decoded from the stream.
     value_Renamed = PluginDistributionExHelper.read(in_);
    }

    public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_) {
     // The helper does all the encoding, so the holder adds no framing of its own.
     PluginDistributionExHelper.write(out_,value_Renamed);
    }

    /// <summary>
    /// The TypeCode comes from the helper, not from the held value.
    /// </summary>
    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
      return PluginDistributionExHelper.type();
    }

 }
}
