/*
 * Wraps a mutable LoadCacheStringOutStruct reference as a CORBA Streamable. _read overwrites
 * value_Renamed with a struct decoded by LoadCacheStringOutStructHelper, _write encodes the
 * current value through the same helper, and _type reports that helper's TypeCode. All three stay
 * consistent only while that helper's read, write and type agree.
 */
using _System = System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{
/// <summary>
/// CORBA Holder for the LoadCacheStringOutStruct type
/// </summary>

internal class LoadCacheStringOutStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
{
    /// <summary>
    /// Starts as null unless the second constructor supplies an initial struct.
    /// </summary>
    public  LoadCacheStringOutStruct value_Renamed = null;

    public LoadCacheStringOutStructHolder()
    {
        }

    public LoadCacheStringOutStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStruct initial)
    {
        value_Renamed = initial;
        }

    public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.read(in1);
        }

    public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.write(out1, value_Renamed);
        }

    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
    {
        return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheStringOutStructHelper.type();
        }

}
}
