/*
 * Static helper for NameDynAnyPair in which id() returns the fixed repository id string. The
 * insert/extract members on an Any and the read/write members on portable streams raise MARSHAL,
 * and type() raises BAD_OPERATION, all ignoring their arguments.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{

    internal class NameDynAnyPairHelper
    {

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.DynamicAny.NameDynAnyPair val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.DynamicAny.NameDynAnyPair extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.CORBA.TypeCode type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }

        /// <summary>
        /// The only member here that returns normally; it needs no stream or Any, just the static
        /// field.
        /// </summary>
        public static string id()
        {
            return _id_Renamed;
        }

        private static string _id_Renamed = "IDL:omg.org/DynamicAny/NameDynAnyPair:1.0";

        /// <summary>
        /// Raises MARSHAL before reading anything, so nothing is consumed from the stream.
        /// </summary>
        public static BusinessObjects.ThirdParty.OMG.DynamicAny.NameDynAnyPair read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.DynamicAny.NameDynAnyPair val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }
    }
}
