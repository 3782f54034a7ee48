/*
 * Plain data pair binding a string id to a DynAny value; both fields are public and mutable, and
 * the parameterless constructor leaves both null.
 */
namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{
    internal class NameDynAnyPair : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {

        public string id;
        public BusinessObjects.ThirdParty.OMG.DynamicAny.DynAny value_Renamed;

        public NameDynAnyPair()
        {
        }

        public NameDynAnyPair(string id, BusinessObjects.ThirdParty.OMG.DynamicAny.DynAny value_Renamed)
        {
            this.id = id;
            this.value_Renamed = value_Renamed;
        }
    }
}
