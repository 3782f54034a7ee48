using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct PrincipalsInStruct
/// </summary>

internal class PrincipalsInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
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
    public PrincipalsInStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public PrincipalsInStruct(string ObjectID, string ObjectType)
    {
        this.ObjectID = ObjectID;
        this.ObjectType = ObjectType;
        }

}

}
