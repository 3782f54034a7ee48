/*
 * Plain data pair binding a string id to a CORBA Any value, unlike NameDynAnyPair, which holds a
 * DynAny; the parameterless constructor leaves both fields null.
 */
namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{
    internal class NameValuePair : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {

        public string id;
        public BusinessObjects.ThirdParty.OMG.CORBA.Any value_Renamed;

        public NameValuePair()
        {
        }

        public NameValuePair(string id, BusinessObjects.ThirdParty.OMG.CORBA.Any value_Renamed)
        {
            this.id = id;
            this.value_Renamed = value_Renamed;
        }
    }
}
