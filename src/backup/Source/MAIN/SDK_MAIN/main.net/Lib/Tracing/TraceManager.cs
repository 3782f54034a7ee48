using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Resources;
using System.Configuration;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Misc;
using System.Reflection;
using System.IO;
using log4net.Config;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// <p>
	/// This object is the central point for creating loggers in the Crystal
	/// Enterprise SDK.  It has static methods to retrieve a logger for a particular
	/// string name.  This is the only interface to retrieve a logger.
	/// </p>
	/// <p>
	/// <b>Note:</b>: It was noticed that the use of 
	/// ConfigurationSettings.AppSettings during application shutdown
	/// cause an exception of type NullReferenceException.  As a result, use of
	/// many of the methods in this class will also throw this exception, if this
	/// class is used during share-down.
	/// </p>
	/// 
	/// <p>
	/// While the spec does not require a certain method of the ordering of the
	/// keys, it is a good idea to use a reverse domain name style naming for the
	/// string keys.  For example, such as this:
	/// <code>
	/// string logKey = "com.company.team.module.audit.billing";
	/// log = TraceManager.getLogger(logKey);
	/// </code>
	/// </p>
	/// 
	/// This would be part of the key ordering that would be used in a log config file.  Note
	/// that this is very quick, but within a given class it should be possible to cache
	/// the return value of this call if the string key is a constant.
	/// 
	/// <p>
	/// It is recommended that static (class) specific loggers are used for low level
	/// classes, rather than instance specific loggers.  This would ensure that the
	/// instances within a class would be using the same logger, which is generally
	/// recommended. 
	/// </p>
	/// 
	/// </summary>
	/// <seealso cref="ILogger"></seealso>
	public class TraceManager
	{
		public static INDC NDC
		{
			get
			{
				return s_ndc;
			}
		}

		/// <summary>
		/// Tracing stays on when the key is absent. Any value other than TRUE, ON or YES
		/// (case-insensitive) turns it off, so "1" disables tracing.
		/// </summary>
		private static bool checkTraceFlag(IDictionary props)
		{
			bool tracingOnOff = true;
			String sTracingOnOff = (String)props["crystal.enterprise.trace"];
			if (sTracingOnOff != null)
			{
				sTracingOnOff = sTracingOnOff.ToUpper();
				if (sTracingOnOff != "TRUE" && sTracingOnOff != "ON" && sTracingOnOff != "YES")
				{
					tracingOnOff = false;
				}
			}
			return tracingOnOff;
		}
		
		/// <summary>
		/// A file is watched for later changes; an embedded resource is read once.
		/// </summary>
		public static void resetAndConfigure(String resourceName)
		{
			// first try the resource as a file name
			if (File.Exists(resourceName))
			{
				FileInfo configFile = new FileInfo(resourceName);
				XmlConfigurator.ConfigureAndWatch(configFile);
			}
			else
			{
				// next try as a resource
				try
				{
					StreamReader streamReader = Resource.getResource(Assembly.GetExecutingAssembly(), resourceName);
					XmlConfigurator.Configure(streamReader.BaseStream);
				}
				catch (System.Exception)
				{
					// Reported through Trace.Assert and swallowed, so a bad configuration does not
					// reach the static constructor's catch, and real loggers stay in use.
					Trace.Assert(false, "Unable to find/load '" + resourceName + "' as a log4net config file");
				}
			}
		}

		/// <summary>
		/// Recomputes the flag and reconfigures log4net, but the logger factory and NDC chosen at
		/// static initialisation are kept. Every exception is swallowed.
		/// </summary>
		public static void reInitialize()
		{
			NameValueCollection settings = SystemHelper.getProperties();
			IDictionary props = new CaseInsensHashMap(settings);
			sTracingOnOff = checkTraceFlag(props);
			if (sTracingOnOff)
			{
				try
				{
					String sOverrideConfig = (String)props["crystal.enterprise.trace.override"];
					String logFormat = DEFAULT_CONFIGURATION;
					// The override applies only when the flag is exactly "TRUE"
					// (case-insensitive). A missing configuration name falls back to "basic.xml".
					if (sOverrideConfig != null && sOverrideConfig.ToUpper() == "TRUE")
					{
						logFormat = (String)props["crystal.enterprise.trace.configuration"];
						if (logFormat == null)
						{
							logFormat = DEFAULT_CONFIGURATION;
						}
					}
					resetAndConfigure(logFormat);
				}
				catch (System.Exception)
				{
				}
			}
		}

		/// <summary> 
		/// Returns the logger for the given key.  This will create a new log
		/// if one does not previously exist.
		/// </summary>
		/// <param name="name">- A key name for which to get the logger.
		/// </param>
		/// <returns> The logger for the key.  Will return a logger that discards
		/// all output if tracing is disabled or could not be configured.
		///  
		/// </returns>
		public static ILogger getLogger(System.String name)
		{
			// The static constructor assigns the factory on every path, so this returns null only
			// if initialisation did not complete.
			return (s_loggerFactory != null) ? s_loggerFactory.makeLogger(name) : null;
		}

		public static ILogger getLogger(System.Type clazz)
		{
			// A null type throws NullReferenceException when FullName is read.
			return (s_loggerFactory != null) ? s_loggerFactory.makeLogger(clazz.FullName) : null;
		}

		private static bool sTracingOnOff;
		private const String DEFAULT_CONFIGURATION = "basic.xml";
		private static LoggerFactory s_loggerFactory;
		private static INDC s_ndc;

		/// <summary>
		/// The order matters: log4net is configured before the factory and NDC are assigned. The
		/// catch below falls back to discarding loggers only when configuring or construction
		/// throws.
		/// </summary>
		static TraceManager()
		{
			NameValueCollection settings = SystemHelper.getProperties();
			IDictionary props = new CaseInsensHashMap(settings);
			sTracingOnOff = checkTraceFlag(props);
			if (sTracingOnOff)
			{
				try
				{
					String logFormat = DEFAULT_CONFIGURATION;
					String sOverrideConfig = (String)props["crystal.enterprise.trace.override"];
					if (sOverrideConfig != null && sOverrideConfig.ToUpper() == "TRUE")
					{
						logFormat = (String)props["crystal.enterprise.trace.configuration"];
						if (logFormat == null)
							logFormat = DEFAULT_CONFIGURATION;
					}
					resetAndConfigure(logFormat);

					s_loggerFactory = new LoggerFactoryHelper();
					s_ndc = new CENDC();
				}
				catch (System.Exception)
				{
					sTracingOnOff = false;
					s_loggerFactory = new LoggerFactoryHelper(new DumbLogger());
					s_ndc = new DumbNDC();
				}
			}
			else
			{
				s_loggerFactory = new LoggerFactoryHelper(new DumbLogger());
				s_ndc = new DumbNDC();
			}
		}

		/// <summary>
		/// This private schmelper class is neccesary to allow inheritance and override of the factory.
		/// </summary>
		private class LoggerFactoryHelper : LoggerFactory
		{
			public LoggerFactoryHelper()
			{
			}

			public LoggerFactoryHelper(ILogger logger)
			{
				m_logger = logger;
			}

			/// <summary>
			/// With a shared logger, every name gets the same instance. Otherwise a new CELogger is
			/// created per call, with no caching.
			/// </summary>
			public virtual ILogger makeLogger(String name)
			{
				ILogger value;

				if (m_logger != null)
				{
					value = m_logger;
				}
				else
				{
					value = new CELogger(name);
				}
				
				return value;
			}

			private ILogger m_logger = null;
		}

		/// <summary>
		/// This private interface was a javaism that was naturally included in a C# port.  It is still used here.
		/// </summary>
		private interface LoggerFactory
		{
			ILogger makeLogger(String name);
		}
	} // class TraceManager
}
