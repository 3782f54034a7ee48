/*
 * Smoke test that writes one message at each of four levels through a TraceManager logger; it
 * passes as long as no call throws.
 */
using System;
using BusinessObjects.Enterprise.Lib.Tracing;
using NUnit.Framework;

using BusinessObjects.Enterprise.Test;

namespace BusinessObjects.Enterprise.Lib.Tracing.Test
{
	[TestFixture]
	public class SimpleLog
	{
		[Test]
		[Category("testing")]
		public void testLogger()
		{
			ILogger logger = TraceManager.getLogger(typeof(SimpleLog));
			logger.info("test");
			logger.warn("test");
			logger.error("test");
			logger.fatal("test", new System.Exception());
		}
	}
}
