/*
 * Plain data record of a right number, three identifier strings and an integer RightValue;
 * GrantRightDWordInStructHelper encodes the fields in declaration order.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightDWordInStruct"
    /// </summary>

    internal class GrantRightDWordInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        public int RightID;
        public string GroupID;
        public string ObjectID;
        public string ObjectType;
        /// <summary>
        /// Sent as an unsigned long, while RightID goes through RIGHTHelper.
        /// </summary>
        public int RightValue;

        /// <summary>
        /// The strings stay null until they are set or decoded.
        /// </summary>
        public GrantRightDWordInStruct()
        {
        }

        public GrantRightDWordInStruct (int RightID, string GroupID, string ObjectID, string ObjectType, int RightValue)
        {
            this.RightID = RightID;
            this.GroupID = GroupID;
            this.ObjectID = ObjectID;
            this.ObjectType = ObjectType;
            this.RightValue = RightValue;
        }
    }
}
