/*
 * Single-flag result record; CheckExplicitRightDenyOutStructHelper sends Denied as a CORBA
 * boolean.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyOutStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyOutStruct : BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        public bool Denied;

        /// <summary>
        /// Denied defaults to false until it is set or read from a stream.
        /// </summary>
        public CheckExplicitRightDenyOutStruct()
        {
        }

        public CheckExplicitRightDenyOutStruct (bool Denied)
        {
            this.Denied = Denied;
        }
    }
}
