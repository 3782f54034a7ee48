/*
 * Mutable holder carrying one DynValue reference in value_Renamed, which is null unless the second
 * constructor sets it. Its Streamable members _read and _write raise MARSHAL and _type raises
 * BAD_OPERATION, so the holder can carry a value but not serialize it.
 */
using System;

namespace BusinessObjects.ThirdParty.OMG.DynamicAny
{

    internal class DynValueHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        /// <summary>
        /// Public and unguarded; callers read and replace it directly, and it may stay null.
        /// </summary>
        public BusinessObjects.ThirdParty.OMG.DynamicAny.DynValue value_Renamed = null;

        public DynValueHolder()
        {
        }
        public DynValueHolder(BusinessObjects.ThirdParty.OMG.DynamicAny.DynValue initial)
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream in_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream out_Renamed)
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.MARSHAL();
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            throw new BusinessObjects.ThirdParty.OMG.CORBA.BAD_OPERATION();
        }
    }
}
