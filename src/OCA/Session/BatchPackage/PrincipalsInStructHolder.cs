/*
 * Lets a PrincipalsInStruct travel as a CORBA Streamable by holding it in value_Renamed. _read
 * replaces the reference with what PrincipalsInStructHelper decodes and does not update the old
 * object. _write hands the current reference to that helper, and _type returns the helper's
 * TypeCode.
 */
using _System = System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{
/// <summary>
/// CORBA Holder for the PrincipalsInStruct type
/// </summary>

internal class PrincipalsInStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
{
    /// <summary>
    /// Stays null until the initial-value constructor, _read or a direct assignment sets it.
    /// </summary>
    public  PrincipalsInStruct value_Renamed = null;

    public PrincipalsInStructHolder()
    {
        }

    public PrincipalsInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStruct initial)
    {
        value_Renamed = initial;
        }

    public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.read(in1);
        }

    public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.write(out1, value_Renamed);
        }

    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
    {
        return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsInStructHelper.type();
        }

}
}
