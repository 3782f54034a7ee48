using System;
using log4net.Appender;
using System.IO;
using Microsoft.Win32;

namespace BusinessObjects.Enterprise.Lib.Tracing
{
	/// <summary>
	/// CERollingFileAppender.
	/// 
	/// This class provides a specialization of the log4net RollingFileAppender that logs into the
	/// correct default WeltaRen logging directory based on the OS env.
	/// </summary>
	public class CERollingFileAppender : RollingFileAppender
	{
		/// <summary>
		/// Redirected only when APPDATA is unset or empty. Otherwise the configured value is passed
		/// through unchanged.
		/// </summary>
		public override string File
		{
			get
			{
				return base.File;
			}
			set
			{
				String passedFile = value;
				// When no APPDATA folder is available, place the file in the
				// logging directory configured in the registry.
				String appVarDir = Environment.GetEnvironmentVariable("APPDATA");
				if (appVarDir == null || appVarDir == String.Empty)
				{
					try 
					{
						RegistryKey rKey = Registry.LocalMachine;
						RegistryKey crKey = rKey.OpenSubKey("SOFTWARE\\Business Objects\\Suite 11.5\\Logging");

						// A missing registry key leaves crKey null. The following call then throws
						// and lands in the catch below.
						String logPath = (String)crKey.GetValue("loggingPath");

						// if we got to this point we need to do this to prevent
						// logging to a file in the default directory of the server:sever.exe
						// which is always in a Program file path.
						String filename = Path.GetFileName(passedFile);
						passedFile = Path.Combine(logPath, filename);
					}
					catch (System.Exception)
					{
						// If we get a registry exception, then do not change it, let log to the default location.
						// This is added to prevent crippling a user program when Log4Net errors.
						passedFile = Path.GetFileName(passedFile);
					}
				}
				
				base.File = passedFile;
			}
		}
	}
}
