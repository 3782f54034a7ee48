/*
 * Provides two static helpers for System.Collections.BitArray. One sets a bit and first lengthens
 * the array until the index fits; the other lists the positions of the set bits as text.
 */
using System.Collections;
using System.Text;

/// <summary>
/// Support class with helper methods for System.Collections.BitArray
/// </summary>

public class SupportClass
{
	public SupportClass()
	{
	}

	public class BitArraySupport
	{
		public static void Set(System.Collections.BitArray bits, int index)
		{
			// The first pass adds 0 and leaves Length unchanged, and each later pass adds 64. For
			// example, Length 10 and index 100 give lengths 10, 74 and then 138, which stops the
			// loop.
			int increment = 0;
			while (index >= bits.Length)
			{
				bits.Length = bits.Length + increment;
				increment = 64;
			}
			bits.Set(index, true);
		}

		public static string ToString(System.Collections.BitArray bits)
		{
			StringBuilder sb = new StringBuilder();
			if (bits != null)
			{
				for (int i = 0; i < bits.Length; i++)
				{
					if (bits[i])
					{
						// The braces are added only after the loop, so an empty builder means no
						// index has been written and no separator is needed. Set bits 1 and 3 give
						// "{1, 3}", and no set bits give "{}".
						if (sb.Length > 0)
						{
							sb.Append(", ");
						}
						sb.Append(i);
					}
				}
				sb.Insert(0, "{");
				sb.Append("}");
			}
			else
			{
				sb.Insert(0, "null");
			}
			return sb.ToString();
		}
	}
}
