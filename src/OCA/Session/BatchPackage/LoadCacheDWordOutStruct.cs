using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage{

/// <summary>
/// CORBA struct LoadCacheDWordOutStruct
/// </summary>

internal class LoadCacheDWordOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
    /// <summary>
    /// field for MinRight
    /// </summary>
    public  int MinRight;
    /// <summary>
    /// field for MaxRight
    /// </summary>
    public  int MaxRight;
    /// <summary>
    /// Default Constructor
    /// </summary>
    public LoadCacheDWordOutStruct()
    {
    }

    /// <summary>
    /// constructor with all attributes of the CORBA type
    /// </summary>
    public LoadCacheDWordOutStruct(int MinRight, int MaxRight)
    {
        this.MinRight = MinRight;
        this.MaxRight = MaxRight;
        }

}

}
