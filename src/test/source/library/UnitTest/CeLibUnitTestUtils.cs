/*
 * Shared assertions for library unit tests. CheckPropertyBagWithHiddenProperty checks that a
 * PropertyBag's count, key lookup and enumerated values leave out a hidden property, while
 * hiddenValues and GetString by ID still expose it.
 */
using System;

using BusinessObjects.Enterprise.Lib.Properties;

using NUnit.Framework;


namespace BusinessObjects.Enterprise.Lib.UnitTest
{	
	public class CeLibUnitTestUtils
	{
		public const int ZERO_INT = 0;
		public const long ZERO_LONG = 0;
		public const float ZERO_FLOAT = (float) 0.0;
		public const double ZERO_DOUBLE = 0.0;
		public const double DOUBLE_ERROR = 1e-140;
	
		/// <summary> Verifies that a propertybag has a specific behavior when it contains
		/// an hidden property.
		/// 
		/// </summary>
		public static void CheckPropertyBagWithHiddenProperty(PropertyBag properties, int notHidden, System.Object notHiddenValue, int hiddenID, System.Object hiddenValue, int notHiddenSize, int hiddenSize)
		{
			Assert.AreEqual(notHiddenSize, properties.Count);
			Assert.IsTrue(properties.containsKey(notHidden));
			Assert.IsFalse(properties.containsKey(hiddenID));
		
			bool hasNotHiddenSetting = false;
			foreach(Property p in properties.Values)
			{
				if (p.Value.Equals(notHiddenValue))
					hasNotHiddenSetting = true;
				// Every visible value must differ from hiddenValue, so a test must choose a hidden
				// value that no visible property shares.
				Assert.IsFalse(p.Value.Equals(hiddenValue));
			}
			
			Assert.IsTrue(hasNotHiddenSetting);
			
			//
			// verify hidden behavior
			//
			{
				System.Collections.ICollection hidden = properties.hiddenValues();
				Assert.AreEqual(hiddenSize, hidden.Count);
				
				System.String hiddenString = properties.GetString(hiddenID);
				Assert.IsNotNull(hiddenString);
				Assert.AreEqual(hiddenValue, hiddenString);
			}
		}
		
		public CeLibUnitTestUtils()
		{
		}
	}
}
