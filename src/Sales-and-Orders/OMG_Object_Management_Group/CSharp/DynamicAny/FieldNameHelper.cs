/*
 * Static helper for FieldName values, which are typed here as plain strings. Only id() yields a
 * result, the fixed repository id held in _id_Renamed. The Any insert/extract and stream
 * read/write members raise MARSHAL and type() raises BAD_OPERATION, without reading their
 * arguments.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{

    internal class FieldNameHelper
    {

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, string val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static string extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        public static string id()
        {
            return _id_Renamed;
        }


        /// <summary>
        /// Static and not readonly, so id() returns whatever value this field holds when it is
        /// called.
        /// </summary>
        private static string _id_Renamed = "IDL:omg.org/DynamicAny/FieldName:1.0";

        public static string read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, string val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }
    }
}
