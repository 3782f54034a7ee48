/*
 * Holds two NUnit tests for time zone conversion. Both are marked Ignore, so NUnit skips them and
 * none of their false assertions runs.
 */
using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for TimeZoneConversionTest.
	/// </summary>
	[TestFixture]
	public class TimeZoneConversionTest
	{
		[Test][Ignore("A placeholder: it asserts false by design.")] public void testToID()
		{
			Assert.IsTrue(false);
			Assert.IsTrue(false);
		}

		[Test][Ignore("A placeholder: it asserts false by design.")] public void testToTimeZone()
		{
			Assert.IsTrue(false);
		}
	}
}
