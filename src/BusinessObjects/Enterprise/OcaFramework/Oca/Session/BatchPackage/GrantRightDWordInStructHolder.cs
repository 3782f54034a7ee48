/*
 * Carries one GrantRightDWordInStruct for stream transfer and leaves all encoding and type lookup
 * to GrantRightDWordInStructHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightDWordInStruct"
    /// </summary>

    internal	class GrantRightDWordInStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct value_Renamed;

        /// <summary>
        /// value_Renamed starts null, and _write then fails when the helper dereferences it, so set
        /// a value or call _read first.
        /// </summary>
        public GrantRightDWordInStructHolder ()
        {
        }

        public GrantRightDWordInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightDWordInStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Stores the freshly decoded instance and drops whatever was held.
            value_Renamed = BatchPackage.GrantRightDWordInStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.GrantRightDWordInStructHelper.write(out_Renamed, value_Renamed);
        }

        /// <summary>
        /// Returns the helper's lazily built type code, shared with every other caller.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchPackage.GrantRightDWordInStructHelper.type();
        }
    }
}
