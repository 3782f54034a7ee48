/*
 * Turns a single char into a one-character string by wrapping it in a one-element array.
 */
using System;
namespace BusinessObjects.Enterprise.Lib.Misc
{
	public class CharacterHelper
	{
		public static System.String toString(char value_Renamed)
		{
			char[] temp_char_array = new char[1];
			temp_char_array[0] = value_Renamed;
			char[] array = temp_char_array;
			return new System.String(array);
		}
	}
}
