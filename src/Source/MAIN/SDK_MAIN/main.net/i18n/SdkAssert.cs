using System;
namespace BusinessObjects.Enterprise.Internal
{
	/// <summary> Assert class used to make assertions about Crystal based Enterprise
	/// apps.
	/// </summary>
	public class SdkAssert
	{
		private const bool ASSERT_ENABLED = true;
		
		public static void  assertTrue(bool value_Renamed)
		{
			if (!value_Renamed)
			{
				throwAssertion();
			}
		}


		public static void  assertNotNull(System.Object value_Renamed)
		{
			if (value_Renamed == null)
			{
				throwAssertion();
			}
		}


		private static void  throwAssertion()
		{
			System.Console.Out.WriteLine("ASSERTION FAIL:");
			throw new System.ApplicationException();
		}
	}
}
