/*
 * Carries one OCAServiceAdmin reference as a Streamable, relying on OCAServiceAdminHelper for
 * reading, writing and the TypeCode.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    class OCAServiceAdminHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        /// <summary>
        /// Starts null with the parameterless constructor; _read replaces it, and _write sends
        /// whatever it holds.
        /// </summary>
        public OCAServiceAdmin value_Renamed;

        public OCAServiceAdminHolder() 
        {
        }

        public OCAServiceAdminHolder(OCAServiceAdmin initial) 
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
            value_Renamed = OCAServiceAdminHelper.read(input);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output)
        {
            OCAServiceAdminHelper.write(output, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            // Reports the element TypeCode built by OCAServiceAdminHelper, not a sequence
            // TypeCode.
            return OCAServiceAdminHelper.type();
        }

    }
}
