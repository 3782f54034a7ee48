/*
 * Plain data record of a right number, three identifier strings and a boolean;
 * GrantRightBoolInStructHelper encodes the fields in this declared order.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightBoolInStruct"
    /// </summary>

    internal class GrantRightBoolInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        /// <summary>
        /// Written through RIGHTHelper; the three strings go as wide strings and Grant as a
        /// boolean.
        /// </summary>
        public int RightID;
        public string GroupID;
        public string ObjectID;
        public string ObjectType;
        public bool Grant;

        public GrantRightBoolInStruct()
        {
        }

        public GrantRightBoolInStruct (int RightID, string GroupID, string ObjectID, string ObjectType, bool Grant)
        {
            this.RightID = RightID;
            this.GroupID = GroupID;
            this.ObjectID = ObjectID;
            this.ObjectType = ObjectType;
            this.Grant = Grant;
        }
    }
}
