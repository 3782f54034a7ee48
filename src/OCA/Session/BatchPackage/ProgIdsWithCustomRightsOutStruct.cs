using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct ProgIdsWithCustomRightsOutStruct
/// </summary>

internal class ProgIdsWithCustomRightsOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for Progids
    /// </summary>
    public  string[] Progids;
    /// <summary>
    /// Default Constructor
    /// </summary>
    public ProgIdsWithCustomRightsOutStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public ProgIdsWithCustomRightsOutStruct(string[] Progids)
    {
        this.Progids = Progids;
    }

}

}
