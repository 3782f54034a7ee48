/*
 * Wraps one OCAListener reference as a Streamable, reading, writing and typing it through
 * OCAListenerHelper.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    class OCAListenerHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        /// <summary>
        /// Null unless set by the constructor or by _read; _write passes it to
        /// OCAListenerHelper.write as it stands, null included.
        /// </summary>
        public OCAListener value_Renamed;

        public OCAListenerHolder() 
        {
        }

        public OCAListenerHolder(OCAListener initial) 
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
            // Overwrites any earlier value with the reference read from the stream.
            value_Renamed = OCAListenerHelper.read(input);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output)
        {
            OCAListenerHelper.write(output, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return OCAListenerHelper.type();
        }

    }
}
