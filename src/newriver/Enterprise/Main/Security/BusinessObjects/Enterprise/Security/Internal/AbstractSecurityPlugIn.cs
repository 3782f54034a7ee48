/*
 * Gives security plug-ins default behaviour for everything except startLogin, which subclasses
 * must supply. Setters and lifecycle hooks do nothing, lookups return null or 0, and needParams
 * reports false. Only continueLogin signals misuse, by logging an assertion failure through the
 * class's tracing logger before returning 0.
 */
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

        /// <summary>
        /// A plug-in whose login needs further rounds after startLogin must override this, because
        /// the base version logs every call as an assertion failure.
        /// </summary>
        public virtual int continueLogin(System.Byte[] inBuffer, System.IO.Stream outBuffer)
        {
	        LOG.assertLog(false, "Assertion failed");
	        return 0;
        }

        public virtual void  freeImpersonationParameters()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers of the default must handle null.
        /// </summary>
        public virtual System.Collections.IList getDisplayNames(System.Collections.IList InPtr, CultureInfo lang)
        {
	        return null;
        }

        public virtual long getPackageVersion()
        {
	        return 0;
        }

        public virtual void  initPackage()
        {
        }

        public virtual int setImpersonationParasSeq(System.Collections.IList ptr)
        {
	        return 0;
        }

        public virtual void  termPackage()
        {
        }

        public virtual bool needParams()
        {
	        return false;
        }

        private static readonly ILogger LOG = TraceManager.getLogger(typeof(AbstractSecurityPlugIn).FullName);
    }
}
