/*
 * Client-side stub for OCAAdministrator built on ObjectImpl; it reports one repository id and
 * names the operations type that free uses for local dispatch.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    partial class _OCAAdministratorStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, OCAAdministrator
    {
	/// <summary>
	/// Must equal OCAAdministratorHelper.id so the stub and the helper agree on the interface.
	/// </summary>
	private static readonly string[] _ob_ids_ = new string[] {"IDL:img.galteto.com/OCA/OCAa/OCAAdministrator:3.0"};

        public override string[] _ids()
        {
      	    return _ob_ids_;
        }

        public static readonly System.Type _ob_opsClass = typeof(OCAAdministratorOperations);

    }
}
