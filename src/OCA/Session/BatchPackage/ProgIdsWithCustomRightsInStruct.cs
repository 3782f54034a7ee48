using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct ProgIdsWithCustomRightsInStruct
/// </summary>

internal class ProgIdsWithCustomRightsInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for ObjectID
    /// </summary>
    public  string ObjectID;
    /// <summary>
    /// field for ObjectType
    /// </summary>
    public  string ObjectType;
    /// <summary>
    /// Default Constructor
    /// </summary>
    public ProgIdsWithCustomRightsInStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public ProgIdsWithCustomRightsInStruct(string ObjectID, string ObjectType)
    {
        this.ObjectID = ObjectID;
        this.ObjectType = ObjectType;
        }

}

}
