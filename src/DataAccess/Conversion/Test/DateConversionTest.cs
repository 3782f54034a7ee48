/*
 * Holds two NUnit tests for date conversion. Both carry Ignore, so NUnit reports them as ignored
 * and their false assertion never runs.
 */
using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for DateConversionTest.
	/// </summary>
	[TestFixture]
	public class DateConversionTest
	{
		[Test][Ignore("A placeholder: it asserts false by design.")] public void testDateConversion()
		{
			Assert.IsTrue(false);
		}

		[Test][Ignore("A placeholder: it asserts false by design.")] public void testCRDateConversion()
		{
			Assert.IsTrue(false);
		}
	}
}
