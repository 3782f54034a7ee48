/*
 * Wraps a string as a case-insensitive key: the constructor upper-cases it once so keys differing
 * only in case hash alike, and Equals compares ignoring case against another key or a plain
 * string.
 */
using System;

namespace BusinessObjects.Enterprise.Lib.Properties
{
    /// <summary>
    /// Case insensitive string extension used as a hashset key
    /// </summary>
    public class CaseInsensStringKey : ICloneable
    {
        readonly string m_key;

        public CaseInsensStringKey(string key)
        {
            // A null key throws here, because ToUpper is called on it.
            m_key = key.ToUpper();
        }

        public override int GetHashCode()
        {
            return m_key.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj is string)
            {
                return (string.Compare(m_key, (string)obj, true) == 0);
            }
            if (obj is CaseInsensStringKey)
            {
                return (string.Compare(m_key, ((CaseInsensStringKey)obj).m_key, true) == 0);
            }
            return false;
        }

        public static bool operator ==(CaseInsensStringKey l, CaseInsensStringKey r)
        {
            // Checked first so Equals is never called on null; two nulls are equal.
            if (ReferenceEquals(l, null))
            {
                return ReferenceEquals(r, null);
            }
            return l.Equals(r);
        }

        public static bool operator !=(CaseInsensStringKey l, CaseInsensStringKey r)
        {
            return !(l == r);
        }

        public object Clone()
        {
            // The copy shares the same readonly upper-cased string.
            return MemberwiseClone();
        }
    }
}
