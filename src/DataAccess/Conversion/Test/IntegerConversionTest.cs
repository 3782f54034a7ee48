/*
 * Checks that IntegerConversion.parseInteger turns the text "1000" into a non-null value equal to
 * the integer 1000.
 */
using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for IntegerConversionTest.
	/// </summary>
	[TestFixture]
	public class IntegerConversionTest
	{
		[Test] public void testIntegerConversion()
		{
			string input = "1000";
			object val = IntegerConversion.parseInteger(input);
			Assert.IsNotNull(val);
			Assert.AreEqual(val, 1000);
		}
	}
}
