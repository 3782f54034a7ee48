/*
 * Static helper for the DynArray type in which only id() and narrow() return values: id() gives a
 * fixed repository id string and narrow() casts a general CORBA Object to DynArray. The Any
 * insert/extract, stream read/write and type() members raise MARSHAL or BAD_OPERATION on every
 * call without using their arguments.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{

    internal class DynArrayHelper
    {

        public static void insert(BusinessObjects.ThirdParty.OMG.CORBA.Any any, BusinessObjects.ThirdParty.OMG.DynamicAny.DynArray val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static BusinessObjects.ThirdParty.OMG.DynamicAny.DynArray extract(BusinessObjects.ThirdParty.OMG.CORBA.Any any)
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

        private static string _id_Renamed = "IDL:omg.org/DynamicAny/DynArray:1.0";

        public static BusinessObjects.ThirdParty.OMG.DynamicAny.DynArray read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public static void write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed, BusinessObjects.ThirdParty.OMG.DynamicAny.DynArray val)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        /// <summary>
        /// A null argument comes back as null, while a non-null object that is not a DynArray
        /// raises BAD_PARAM rather than letting InvalidCastException escape to the caller.
        /// </summary>
        public static DynArray narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
        {
            if (val != null)
            {
                try
                {
                    return (DynArray)val;
                }
                catch (System.InvalidCastException)
                {
                }
                // Reached only when the cast failed, because a successful cast has already
                // returned.
                throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_PARAM();
            }
            return null;
        }
    }
}
