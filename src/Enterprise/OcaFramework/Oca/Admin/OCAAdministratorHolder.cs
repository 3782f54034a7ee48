/*
 * Holds one OCAAdministrator reference so it can be streamed as a Streamable, and hands reading,
 * writing and the TypeCode to OCAAdministratorHelper.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    class OCAAdministratorHolder : BusinessObjects.ThirdParty.OMG.CORBA.portable.Streamable
    {
        /// <summary>
        /// Null after the parameterless constructor; _read replaces it with the reference read from
        /// the stream, which may itself be null.
        /// </summary>
        public OCAAdministrator value_Renamed;

        public OCAAdministratorHolder() 
        {
        }

        public OCAAdministratorHolder(OCAAdministrator initial) 
        {
            value_Renamed = initial;
        }

        public void _read(BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream input)
        {
            value_Renamed = OCAAdministratorHelper.read(input);
        }

        public void _write(BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream output)
        {
            OCAAdministratorHelper.write(output, value_Renamed);
        }

        public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type()
        {
            return OCAAdministratorHelper.type();
        }

    }
}
