/*
 * Carries one CheckExplicitRightDenyInStruct value for stream transfer: _read decodes a fresh
 * instance through CheckExplicitRightDenyInStructHelper, _write encodes the held one through it,
 * and _type returns the helper's shared type code.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyInStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyInStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct value_Renamed;

        /// <summary>
        /// Leaves value_Renamed null; _write needs a value because the helper reads its RightID and
        /// ObjectID.
        /// </summary>
        public CheckExplicitRightDenyInStructHolder ()
        {
        }

        public CheckExplicitRightDenyInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyInStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Drops any value held before in favour of the decoded one.
            value_Renamed = BatchPackage.CheckExplicitRightDenyInStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.CheckExplicitRightDenyInStructHelper.write(out_Renamed, value_Renamed);
        }

        /// <summary>
        /// Every holder instance gets the same cached object here.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchPackage.CheckExplicitRightDenyInStructHelper.type();
        }
    }
}
