using System;
using System.Runtime.InteropServices;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.Admin;
using BusinessObjects.Enterprise.Admin;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OcaFramework;


namespace BusinessObjects.Enterprise.Admin.Internal 
{
    /// <summary>
    /// <c>ServerGeneralMetrics</c> is a static cache of metrics which server reports as
    /// ISPROP_GEN_*.
    /// </summary>
    [ComVisible(false)]
    internal class ServerGeneralMetrics:ServiceAdmin,IServerGeneralMetrics 
    {
        /// <summary>
        /// These strings are passed to the server unchanged as metric names, so each value must
        /// stay exactly as the server names the metric.
        /// </summary>
        private const string ISPROP_GEN_MACHINENAME	 = "ISPROP_GEN_MACHINENAME";	
        private const string ISPROP_GEN_APSNAME	 = "ISPROP_GEN_APSNAME";
        private const string ISPROP_GEN_INFOSERVERNAME	 = "ISPROP_GEN_INFOSERVERNAME";
        private const string ISPROP_GEN_FRIENDLYNAME	 = "ISPROP_GEN_FRIENDLYNAME";
        private const string ISPROP_GEN_CURTIME	 = "ISPROP_GEN_CURTIME";
        private const string ISPROP_GEN_LOCALSERVERNAME	 = "ISPROP_GEN_LOCALSERVERNAME";
        private const string ISPROP_GEN_LOCALSERVERDESCRIPTION	 = "ISPROP_GEN_LOCALSERVERDESCRIPTION";
        private const string ISPROP_GEN_STARTTIME	 = "ISPROP_GEN_STARTTIME";
        private const string ISPROP_GEN_MACH_OSNAME	 = "ISPROP_GEN_MACH_OSNAME";
        private const string ISPROP_GEN_MACH_OSTYPE	 = "ISPROP_GEN_MACH_OSTYPE";
        private const string ISPROP_GEN_MACH_PROCESSERNAME	 = "ISPROP_GEN_MACH_PROCESSERNAME";
        private const string ISPROP_GEN_MACH_CUPQUANTITY	 = "ISPROP_GEN_MACH_CUPQUANTITY";
        private const string ISPROP_GEN_MACH_MEMORYSIZE	 = "ISPROP_GEN_MACH_MEMORYSIZE";
        private const string ISPROP_GEN_DETAILMACHINEINFO	 = "ISPROP_GEN_DETAILMACHINEINFO";
        private const string ISPROP_GEN_DISKSPACE_TOTAL	 = "ISPROP_GEN_DISKSPACE_TOTAL";
        private const string ISPROP_GEN_DISKSPACE_USED	 = "ISPROP_GEN_DISKSPACE_USED";
        private const string ISPROP_GEN_DISABLED	 = "ISPROP_GEN_DISABLED";
        private const string ISPROP_GEN_VERSION	 = "ISPROP_GEN_VERSION";

        /// <summary>
        /// Constructor. 
        /// </summary>
        public ServerGeneralMetrics(OCAServiceAdmin admin):base(admin) 
        {
        }

        //////////////////////////////////////////////////////////////////////
        // Access APIs
        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Gets the Server version. 
        /// </summary>
        public string Version 
        {
            get 
            {
                // A null metric yields null. A metric of any non-string type throws
                // InvalidCastException.
                return (string)getMetric(ISPROP_GEN_VERSION);
            }
        }

        #region IServerGeneralMetrics Members

        /// <summary>
        /// Gets the operating system of the Server machine. 
        /// </summary>
        public virtual System.String OperatingSystem 
        {
            get 
            {
                return (string)getMetric(ISPROP_GEN_MACH_OSNAME);
            }

        }

        /// <summary>
        /// Gets the CPU type of the Server machine.
        /// </summary>
        public virtual System.String CPU 
        {
            get 
            {
                return (string)getMetric(ISPROP_GEN_MACH_PROCESSERNAME);
            }
        }

        /// <summary>
        /// Gets the number of processors for the current Server machine. 
        /// </summary>
        public virtual int CPUCount 
        {
            get 
            {
                // Unboxing needs a boxed int exactly. A null metric throws NullReferenceException,
                // and a boxed long or double throws InvalidCastException.
                return (int)getMetric(ISPROP_GEN_MACH_CUPQUANTITY);
            }
        }

        /// <summary>
        /// Gets the amount of memory in bytes available to the Server machine. 
        /// </summary>
        public virtual long Memory 
        {
            get 
            {
                // The server reports memory as a double. The cast to long drops any fraction, so
                // 8589934592.0 becomes 8589934592.
                double value = (double)getMetric(ISPROP_GEN_MACH_MEMORYSIZE);
                return (long)value;
            }
        }

        /// <summary>
        /// Gets the total amount of available disk space in bytes for a given disk. 
        /// </summary>
        public virtual double DiskSpaceTotal 
        {
            get 
            {
                return (double)getMetric(ISPROP_GEN_DISKSPACE_TOTAL);
            }
        }

        /// <summary>
        /// Gets the amount of available disk space <E>(in bytes)</E> on the Server machine. 
        /// </summary>
        public virtual double DiskSpaceAvailable 
        {
            get 
            {
                // Total and used come from two separate server calls, so they may be sampled at
                // different moments. For example, total 500e9 and used 120e9 give 380e9.
                double used = (double)getMetric(ISPROP_GEN_DISKSPACE_USED);
                return DiskSpaceTotal - used;
            }
        }

        /// <summary>
        /// Gets the server start time. Returns the time as a .NET DateTime object. 
        /// </summary>
        public virtual System.DateTime StartTime 
        {
            get 
            {
                double val = (double)getMetric(ISPROP_GEN_STARTTIME);
                // The metric is an OLE Automation date in days, where the fraction is the time of
                // day, so a fraction of .5 is noon. FromOADate throws ArgumentException outside
                // its range, and the result has DateTimeKind.Unspecified.
                return System.DateTime.FromOADate(val);
            }
        }

        /// <summary>
        /// Gets the current server time. Returns the time as a .NET DateTime object. 
        /// </summary>
        public System.DateTime CurrentTime 
        {
            get 
            {
                double val = (double)getMetric(ISPROP_GEN_CURTIME);
                // Uses the same OLE Automation date format and range rules as StartTime.
                return System.DateTime.FromOADate(val);
            }
        }
        #endregion
    }
}
