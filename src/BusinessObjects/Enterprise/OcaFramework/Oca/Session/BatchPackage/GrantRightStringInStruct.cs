/*
 * Plain data record of a right number and four strings; GrantRightStringInStructHelper encodes the
 * fields in declaration order.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightStringInStruct"
    /// </summary>

    internal class GrantRightStringInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        public int RightID;
        public string GroupID;
        public string ObjectID;
        public string ObjectType;
        /// <summary>
        /// Unlike the other grant records, the value is a string, sent as a wide string like the
        /// three identifiers.
        /// </summary>
        public string RightString;

        public GrantRightStringInStruct()
        {
        }

        public GrantRightStringInStruct (int RightID, string GroupID, string ObjectID, string ObjectType, string RightString)
        {
            this.RightID = RightID;
            this.GroupID = GroupID;
            this.ObjectID = ObjectID;
            this.ObjectType = ObjectType;
            this.RightString = RightString;
        }
    }
}
