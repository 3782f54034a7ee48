/*
 * Carries one GrantRightStringInStruct for stream transfer and hands decoding, encoding and type
 * lookup to GrantRightStringInStructHelper.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "GrantRightStringInStruct"
    /// </summary>

    internal	class GrantRightStringInStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStruct value_Renamed;

        /// <summary>
        /// value_Renamed starts null, and _write needs a value because the helper reads each of its
        /// fields.
        /// </summary>
        public GrantRightStringInStructHolder ()
        {
        }

        /// <summary>
        /// Keeps the given reference itself, so later changes to that object show up in what _write
        /// sends.
        /// </summary>
        public GrantRightStringInStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.GrantRightStringInStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Replaces the held reference with a newly decoded instance.
            value_Renamed = BatchPackage.GrantRightStringInStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.GrantRightStringInStructHelper.write(out_Renamed, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Returns the same static type code that the helper gives every caller.
            return BatchPackage.GrantRightStringInStructHelper.type();
        }
    }
}
