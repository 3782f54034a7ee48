/*
 * Carries one GrantRightBoolInStruct for stream transfer; GrantRightBoolInStructHelper does the
 * encoding in _write and the decoding in _read, and supplies the type code that _type returns.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightBoolInStruct"
    /// </summary>

    internal	class GrantRightBoolInStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStruct value_Renamed;

        /// <summary>
        /// value_Renamed stays null until it is assigned or read, and _write dereferences it
        /// through the helper.
        /// </summary>
        public GrantRightBoolInStructHolder ()
        {
        }

        public GrantRightBoolInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightBoolInStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Replaces the held reference instead of filling the old object.
            value_Renamed = BatchPackage.GrantRightBoolInStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.GrantRightBoolInStructHelper.write(out_Renamed, value_Renamed);
        }

        /// <summary>
        /// Returns the helper's cached type code, the same object every caller gets.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchPackage.GrantRightBoolInStructHelper.type();
        }
    }
}
