/*
 * Carries a PrincipalsOutStruct, whose Principals field is an array of nameValuePair, as a CORBA
 * Streamable. All encoding, decoding and type reporting go through PrincipalsOutStructHelper, and
 * _read replaces value_Renamed with a new object rather than filling the one already held.
 */
using _System = System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{
/// <summary>
/// CORBA Holder for the PrincipalsOutStruct type
/// </summary>

internal class PrincipalsOutStructHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
{
    public  PrincipalsOutStruct value_Renamed = null;

    public PrincipalsOutStructHolder()
    {
        }

    public PrincipalsOutStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStruct initial)
    {
        // The holder keeps the given reference itself, so later changes to that struct are what
        // _write sends.
        value_Renamed = initial;
        }

    public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in1)
    {
        value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStructHelper.read(in1);
        }

    public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out1)
    {
        BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStructHelper.write(out1, value_Renamed);
        }

    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
    {
        return BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.PrincipalsOutStructHelper.type();
        }

}
}
