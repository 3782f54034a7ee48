using System;
using System.Collections;
using System.Globalization;
using System.IO;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Security.Internal
{
    /// <summary>Abstract implementation of ISecurityPlugIn. Plug-in developers are recommended but not required to extend this class.
    /// </summary>
    public abstract class AbstractSecurityPlugIn : ISecurityPlugIn, IPlugin
    {
        public virtual IProperties ClientParasSeq
        {
            set
            {
	        }
        }

        public abstract int startLogin(String userName, String password, String serverName, System.IO.Stream out_Renamed);

        public virtual int continueLogin(System.Byte[] inBuffer, System.IO.Stream outBuffer)
        {
	        LOG.assertLog(false, "Assertion failed");
	        int result = 0;
	        return result;
        }

        public virtual void  freeImpersonationParameters()
        {
        }

        public virtual System.Collections.IList getDisplayNames(System.Collections.IList InPtr, CultureInfo lang)
        {
	        IList result = null;
	        return result;
        }

        public virtual long getPackageVersion()
        {
	        long result = 0;
	        return result;
        }

        public virtual void  initPackage()
        {
        }

        public virtual int setImpersonationParasSeq(System.Collections.IList ptr)
        {
	        int result = 0;
	        return result;
        }

        public virtual void  termPackage()
        {
        }

        public virtual bool needParams()
        {
	        bool result = false;
	        return result;
        }

        private static readonly ILogger LOG = TraceManager.getLogger(typeof(AbstractSecurityPlugIn).FullName);
    }
}
