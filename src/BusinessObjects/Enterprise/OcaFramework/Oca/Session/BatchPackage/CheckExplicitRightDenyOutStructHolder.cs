/*
 * Carries one CheckExplicitRightDenyOutStruct for stream transfer and passes reads, writes and
 * type lookups straight to CheckExplicitRightDenyOutStructHelper; the holder keeps no other state.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CheckExplicitRightDenyOutStruct"
    /// </summary>

    public sealed class CheckExplicitRightDenyOutStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct value_Renamed;

        /// <summary>
        /// value_Renamed starts null, and _write reads Denied from it, so assign a value or call
        /// _read first.
        /// </summary>
        public CheckExplicitRightDenyOutStructHolder ()
        {
        }

        public CheckExplicitRightDenyOutStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CheckExplicitRightDenyOutStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Swaps in a newly decoded instance rather than updating the old one.
            value_Renamed = BatchPackage.CheckExplicitRightDenyOutStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.CheckExplicitRightDenyOutStructHelper.write(out_Renamed, value_Renamed);
        }

        /// <summary>
        /// Returns the helper's type code, the one object that every holder and helper call shares.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchPackage.CheckExplicitRightDenyOutStructHelper.type();
        }
    }
}
