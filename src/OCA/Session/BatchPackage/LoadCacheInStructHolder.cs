/*
 * Holds a mutable LoadCacheInStruct reference so the struct can be passed where CORBA expects a
 * Streamable, such as an out or inout argument. _read replaces the held value with one decoded by
 * LoadCacheInStructHelper, _write encodes it with the same helper, and _type returns that helper's
 * TypeCode.
 */
using _System = System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{
/// <summary>
/// CORBA Holder for the LoadCacheInStruct type
/// </summary>

internal class LoadCacheInStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
{
    /// <summary>
    /// This is null after the default constructor, and _write on a null value throws, because the
    /// helper reads its fields directly.
    /// </summary>
    public  LoadCacheInStruct value_Renamed = null;

    public LoadCacheInStructHolder()
    {
        }

    public LoadCacheInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStruct initial)
    {
        value_Renamed = initial;
        }

    public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.read(in1);
        }

    public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.write(out1, value_Renamed);
        }

    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
    {
        return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.LoadCacheInStructHelper.type();
        }

}
}
