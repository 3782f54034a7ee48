/*
 * Checks that EncodeUtils.base64Encode and base64Decode match System.Convert for the UTF-16 bytes
 * of sample strings. The samples include '=', spaces and punctuation.
 */
using System;
using System.Data;
using NUnit.Framework;

namespace BusinessObjects.CELIB.Conversion.Test
{
	/// <summary>
	/// Summary description for EncodeUtilsTest.
	/// </summary>
	[TestFixture]
	public class EncodeUtilsTest
	{
		[Test] public void Base64Test()
		{
			string[] array = {"abcABC123", "a=b", "1 = 2", "a,b;c;[!@#$%^&*()_+]"};
			foreach (string element in array)
			{
				string newResult = EncodeUtils.base64Encode( System.Text.Encoding.Unicode.GetBytes(element) );
				string result = System.Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(element));
				Assert.AreEqual(newResult, result);

				byte[] newBytes = EncodeUtils.base64Decode(newResult);
				byte[] bytes = System.Convert.FromBase64String(result);

				// NUnit compares the two byte arrays element by element.
				Assert.AreEqual(newBytes, bytes);

				string content = System.Convert.ToString(newBytes);
				string content2 = System.Text.Encoding.Unicode.GetString(bytes);
			}
			Console.WriteLine("a");
		}
	}
}
