/*
 * Client stub for versionInfo, built like getVersion but invoking the operation named versionInfo.
 * A remote call sends an empty request and reads one wide string from the reply. A local call
 * delegates to the servant's versionInfo with a postinvoke that always follows. The surrounding
 * loop retries after a RemarshalException or when _servant_preinvoke yields no servant object.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    partial class _OCAAdministratorStub
    {
        public virtual string versionInfo()
        {
	    for (;;)
	    {
		if (!_is_local ()) // remote stub
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
		    try
		    {
			_ob_os = _request("versionInfo", true);
			_ob_is = _invoke(_ob_os);
			// The wide string in the reply is returned directly as the result.
			return _ob_is.read_wstring();
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx) 
		    {
		    }
		    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax) 
		    {
			string _ob_id = _ob_ax.Id;
			//Abuse Exceptions
			_ob_is = _ob_ax.InputStream;
			// Reads and throws the abuse exception when its id matches; all other user exceptions
			// surface as CORBA UNKNOWN.
			if (_ob_id.Equals(oca_abuseHelper.id()))
			    throw oca_abuseHelper.read(_ob_is);

			throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
		    }
		    finally
		    {
			_releaseReply(_ob_is);
		    }
		}
		else // optimized stub
		{
		    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("versionInfo", _ob_opsClass);

		    // With no servant object, control returns to the top of the loop to pick the remote or
		    // local path again.
		    if (_ob_so == null) continue;
                    OCAAdministratorOperations _ob_self = (OCAAdministratorOperations) _ob_so.servant;
		    try
		    {
			return _ob_self.versionInfo();
		    }
		    finally
		    {
			// Always paired with the _servant_preinvoke above, even when versionInfo throws.
			_servant_postinvoke(_ob_so);
		    }
		}
	    }
	}
    }
}
