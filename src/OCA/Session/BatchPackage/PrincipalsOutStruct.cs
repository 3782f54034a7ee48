using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct PrincipalsOutStruct
/// </summary>

internal class PrincipalsOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for Principals
    /// </summary>
    public  nameValuePair[] Principals;
    /// <summary>
    /// Default Constructor
    /// </summary>
    public PrincipalsOutStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public PrincipalsOutStruct(nameValuePair[] Principals)
    {
        this.Principals = Principals;
    }

}

}
