using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for DateConversionTest.
	/// </summary>
	[TestFixture]
	public class DateConversionTest
	{
		[Test] public void testDateConversion()
		{
			Assert.IsTrue(false);
		}

		[Test] public void testCRDateConversion()
		{
			Assert.IsTrue(false);
		}
	}
}
