using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Collections;
namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Simple service for relogging-on with a failover token.
	/// </summary>
	internal class FailoverLogonService
	{
		
		/// <summary>
		/// Holds no state; all work happens in logonWithToken.
		/// </summary>
		internal FailoverLogonService()
		{
		}
		
		private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = TraceManager.getLogger(typeof(FailoverLogonService).FullName);
		
		/// <summary> 
		/// Re-logons into the CMS with a failover token and gets a new URI and new
		/// failover token.
		/// </summary>
		/// <param name="cms">
		///        CMS name
		/// </param>
		/// <param name="token">
		///        failover token
		/// </param>
		/// <param name="uriHolder">
		///        holds the newly logon'ed URI
		/// </param>
		/// <param name="tokenHolder">
		///        holds the newly logon'ed failover token
		/// </param>
		internal virtual void  logonWithToken(string cms, string token, BusinessObjects.Enterprise.Lib.Holder.StringHolder uriHolder, BusinessObjects.Enterprise.Lib.Holder.StringHolder tokenHolder)
		{
			LOG.debug("enter: logonWithToken()");
			if (LOG.isDebugEnabled())
			{
				LOG.debug("logonWithToken(): cms=" + cms);
			}
			
			// The token is expected as "cms@token". Only the part after the first '@' is sent.
			// With no '@', IndexOf returns -1 and the whole token is used; a null token throws
			// here, before any logon attempt.
			int start = token.IndexOf('@');
			string actualToken = token.Substring(start + 1);
			
			try
			{
				// logon with token
				LOG.debug("logonWithToken(): Getting unmanaged logon service");

				// Get the service.
				Oca.Session.LogonEx3 unmanagedLogon = Oca.Session.LogonEx3Helper.narrow(ServiceMgrFactory.ServiceMgr.getUnmanagedService("Logon", new ServerSpec(cms, "aps", cms), ""));
				BusinessObjects.ThirdParty.OMG.CORBA.StringHolder logonInfoHolder = new BusinessObjects.ThirdParty.OMG.CORBA.StringHolder();
				if (LOG.isDebugEnabled())
				{
					LOG.debug("logonWithToken(): logoning with token");
				}

				// The stripped token goes out with "FAILVR" appended, so "cmsA@xyz" is sent as
				// "xyzFAILVR".
				int result = unmanagedLogon.LogonWithTokenEx3(IServiceMgr_Fields.CURRENT_VERSION, actualToken + "FAILVR", logonInfoHolder);
				// The logon reply comes back as a packed string in the holder and is unpacked into
				// a property bag before any value is read from it.
				BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker unpacker = new WireOb3Unpacker();
				unpacker.initialize(logonInfoHolder.value_Renamed);
				
				BusinessObjects.Enterprise.Lib.Properties.PropertyBag rootBag = new BusinessObjects.Enterprise.Lib.Properties.PropertyBag();
				rootBag.unpack(unpacker);
				
				string newSid = rootBag.GetString(OcaPropertyIDs.SESSIONID);
				// The new token is rebuilt in the same "cms@token" form this method parses, so it
				// can be passed straight back in on the next failover.
				tokenHolder.@set(cms + '@' + rootBag.GetString(OcaPropertyIDs.SI_FAILOVER_TOKEN));
				OcaURI uri = new OcaURI(cms, OcaPropertyIDs.SESSIONID, newSid);
				uriHolder.@set(uri.ToString());
				if (LOG.isDebugEnabled())
				{
					LOG.debug("logonWithToken(): relogged on, cms=" + cms);
				}
			}
			catch (BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuse oa)
			{
				LOG.error("logonWithToken(): Failed to relogon, cms=" + cms, oa);
				throw new OCAFrameworkException.LogonFailoverException(cms, oa);
			}
			catch (BusinessObjects.ThirdParty.OMG.CORBA.SystemException se)
			{
				LOG.error("logonWithToken(): Failed to relogon, cms=" + cms, se);
				throw new OCAFrameworkException.CommunicationErrorException(cms, se);
			}
			LOG.debug("exit: logonWithToken()");
		}
	}
}
