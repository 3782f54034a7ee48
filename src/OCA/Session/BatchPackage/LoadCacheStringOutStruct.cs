using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct LoadCacheStringOutStruct
/// </summary>

internal class LoadCacheStringOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for Right
    /// </summary>
    public  string[] Right;
    /// <summary>
    /// Default Constructor
    /// </summary>
    public LoadCacheStringOutStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public LoadCacheStringOutStruct(string[] Right)
    {
        this.Right = Right;
    }

}

}
