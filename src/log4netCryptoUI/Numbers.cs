/*
 * Accepts a string when every character is a digit, symbol or punctuation mark, so "-3" and "1.5"
 * pass, and an empty string returns true.
 */
using System;
namespace BusinessObjects.Enterprise.Lib.Misc
{
	public class Numbers
	{
		public static bool LooksLikeAnInt(System.String str)
		{
			for (int i = 0; i < str.Length; i++)
			{
				char ch = str[i];
				if (!System.Char.IsNumber(ch) && !System.Char.IsSymbol(ch) && !System.Char.IsPunctuation(ch))
				{
					return false;
				}
			}
			return true;
		}
	}
}
