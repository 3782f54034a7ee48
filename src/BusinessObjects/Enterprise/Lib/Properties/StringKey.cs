/*
 * Makes a case-insensitive key from a string. The constructor stores the string upper-cased, so
 * hash codes agree for keys that differ only in case. Equals matches another StringKey by that
 * stored form, and a plain string ignoring case.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	public class StringKey : ICloneable
	{

		private readonly string m_key;

		public StringKey(string key)
		{
			m_key = key.ToUpper();
		}

		public override int GetHashCode()
		{
			return m_key.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj is StringKey)
			{
				return string.Compare(m_key, ((StringKey) obj).m_key) == 0;
			}
			else if (obj is string)
			{
				return string.Compare(m_key, (string) obj, true) == 0;
			}
			else
			{
				return false;
			}
		}

		public static bool operator ==(StringKey l, StringKey r)
		{
			return l.Equals(r);
		}

		public static bool operator !=(StringKey l, StringKey r)
		{
			return !l.Equals(r);
		}
		#region ICloneable Members

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		#endregion
	}
}
