/*
 * Plain data record with a right number and an object identifier string, encoded and decoded by
 * CheckExplicitRightDenyInStructHelper with RightID first.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyInStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyInStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        /// <summary>
        /// Encoded through RIGHTHelper rather than as a bare integer.
        /// </summary>
        public int RightID;
        public string ObjectID;

        public CheckExplicitRightDenyInStruct()
        {
        }

        public CheckExplicitRightDenyInStruct (int RightID, string ObjectID)
        {
            this.RightID = RightID;
            this.ObjectID = ObjectID;
        }
    }
}
