/*
 * Carries one CallFailureOutStruct that _read fills from a CORBA stream and _write serializes;
 * CallFailureOutStructHelper does all the encoding, and _type returns that helper's cached type
 * code.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of struct "CallFailureOutStruct"
    /// </summary>

    internal	class CallFailureOutStructHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct value_Renamed;

        /// <summary>
        /// value_Renamed stays null here, and _write would then fail when the helper reads CallType
        /// from it, so assign a value or call _read first.
        /// </summary>
        public CallFailureOutStructHolder ()
        {
        }

        public CallFailureOutStructHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.CallFailureOutStruct initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Replaces the held reference with a new instance decoded from the stream.
            value_Renamed = BatchPackage.CallFailureOutStructHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchPackage.CallFailureOutStructHelper.write(out_Renamed, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchPackage.CallFailureOutStructHelper.type();
        }
    }
}
