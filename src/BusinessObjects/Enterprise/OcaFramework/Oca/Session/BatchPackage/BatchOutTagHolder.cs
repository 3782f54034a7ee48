/*
 * Holds a single BatchOutTag value that can be filled from or written to a CORBA stream; _read and
 * _write hand all encoding to BatchOutTagHelper, and _type reports that helper's type code.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage
{
    /// <summary>
    ///	Generated from IDL definition of "BatchOutTag"
    /// </summary>

    internal	class BatchOutTagHolder
    :	BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        //	instance variable
        public BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutTag value_Renamed;

        /// <summary>
        /// Leaves value_Renamed null, so set it or call _read before _write.
        /// </summary>
        public BatchOutTagHolder ()
        {
        }

        public BatchOutTagHolder(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutTag initial)
        {
            value_Renamed = initial;
        }

        public void _read ( BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed )
        {
            // Replaces any earlier value with the one decoded from the stream.
            value_Renamed = BatchOutTagHelper.read(in_Renamed);
        }

        public void _write ( BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            BatchOutTagHelper.write(out_Renamed, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return BatchOutTagHelper.type();
        }
    }
}
