/*
 * Wraps another logger and forwards info, error, warning and trace messages to it unchanged. At
 * construction it scans the properties for keys with the FSSL prefix and parses only the trace key
 * as an integer level, which trace() returns; a non-numeric value logs a warning and leaves the
 * level at 0.
 */
namespace BusinessObjects.ThirdParty.BELRALIN.FSSL
{
	using BusinessObjects.ThirdParty.BELRALIN.OB;

	using System;

    public sealed class Logger
	{
		private BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger_;
		private int trace_ = 0;
		public Logger(BusinessObjects.ThirdParty.BELRALIN.OB.Logger logger, System.Collections.Specialized.NameValueCollection properties)
		{
			logger_ = logger;

			String prefix = "belralin.fssl.";

			foreach (String key in properties.Keys)
			{
				// Keys outside the prefix are skipped; other prefixed keys pass the null assertion
				// but change nothing.
				if (!key.StartsWith(prefix)) continue;

				String value = properties.Get(key);
				BusinessObjects.ThirdParty.BELRALIN.OB.Assert.assert(value != null);

				if (key.Equals("belralin.fssl.trace"))
				{
					try
					{
						trace_ = Int32.Parse(value);
					}
					catch (FormatException)
					{
						logger_.warning("Invalid value for belralin.fssl.trace");
					}
				}
			}
		}
		public int trace()
		{
			return trace_;
		}
		
		public void info(String msg)
		{
			logger_.info(msg);
		}
		
		public void error(String msg)
		{
			logger_.error(msg);
		}

		public void warning(String msg)
		{
			logger_.warning(msg);
		}

		public void trace(String category, String msg)
		{
			logger_.trace(category, msg);
		}
	}
}
