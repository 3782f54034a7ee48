using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct LoadCacheInStruct
/// </summary>

internal class LoadCacheInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for RightID
    /// </summary>
    public  int RightID;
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
    public LoadCacheInStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public LoadCacheInStruct(int RightID, string ObjectID, string ObjectType)
    {
        this.RightID = RightID;
        this.ObjectID = ObjectID;
        this.ObjectType = ObjectType;
        }

}

}
