using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for TimeZoneConversionTest.
	/// </summary>
	[TestFixture]
	public class TimeZoneConversionTest
	{
		[Test] public void testToID()
		{
			Assert.IsTrue(false);
			Assert.IsTrue(false);
		}

		[Test] public void testToTimeZone()
		{
			Assert.IsTrue(false);
		}
	}
}
