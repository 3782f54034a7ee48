using System;
using System.Text;

namespace BusinessObjects.Enterprise.Lib.Digest
{
    /// <summary>
    /// A Digest is a message digest, i.e. an array of bytes providing the
    /// fingerprint of a cluster of information (typically a set of bytes).
    /// </summary>
    public class Digest
    {
        #region Constructors

        /// <summary>
        /// Create a new Digest
        /// </summary>
        public Digest()
        {
            // A new digest holds 16 zero bytes, so ToString on it gives 32 '0' characters and it
            // compares equal to any other unset digest.
            m_hash = new byte[m_length];
            for (int i = 0; i < m_length; i++)
            {
                m_hash[i] = 0;
            }
        }

        #endregion // Constructors

        #region Public Methods

        /// <summary>
        /// get the value of this digest at a given slot
        /// </summary>
        /// <param name="i">index into hash</param>
        /// <returns>value at index</returns>
        public virtual byte getAt(int i)
        {
            try
            {
                // Any index outside 0..15 surfaces as SILibException rather than as the runtime's
                // index exception.
                return m_hash[i];
            }
            catch (System.Exception e)
            {
                string[] astrErrorDetails =	// NO OPI string
                    {"Digest: out of range access."};
                throw new BusinessObjects.Enterprise.Lib.Exception.SILibException(astrErrorDetails, e);
            }
        }

        /// <summary>
        /// set the value at the current position
        /// </summary>
        /// <param name="inData">array to copy values from </param>
        /// <param name="pos">position to start from</param>
        /// <param name="len">number of values to copy</param>
        public virtual void setAt(byte[] inData, int pos, int len)
        {
            try
            {
                // pos + len must not exceed 16, and len must not exceed inData's length. Bytes
                // copied before a failing index stay written, so a failed call can leave the
                // digest partly overwritten.
                for (int i = 0; i < len; i++)
                {
                    m_hash[pos + i] = inData[i];
                }
            }
            catch (System.Exception e)
            {
                string[] astrErrorDetails =	// NO OPI string
                    {"Digest: out of range access."};
                throw new BusinessObjects.Enterprise.Lib.Exception.SILibException(astrErrorDetails, e);
            }
        }

        /// <summary>
        /// Convert byte to char
        /// </summary>
        private readonly static char[] m_B2C =
            {'0','1','2','3','4','5','6','7','8','9','a','b','c','d','e','f'};

        /// <summary>
        /// produce an ASCII string from the reduction
        /// </summary>
        /// <returns>string with ASCII text</returns>
        public override string ToString()
        {
            StringBuilder stdhash = new StringBuilder();
            char[] temp = new char[m_length * 2];
            int i, j;

            for (i = 0; i < m_length; i++)
            {
                // The divisor is m_length rather than a literal 16, so this yields two hex digits
                // per byte only while m_length stays 16. For example, byte 0xAB is 171: 171 / 16 =
                // 10 gives 'a' and 171 % 16 = 11 gives 'b'.
                j = m_hash[i] & 0xff;
                temp[2 * i] = m_B2C[j / m_length];
                temp[2 * i + 1] = m_B2C[j % m_length];
            }
            stdhash.Append(temp);
            return stdhash.ToString();
        }

        /// <summary>
        /// comparator on digests or on comparable objects
        /// </summary>
        /// <param name="o1">first object</param>
        /// <param name="o2">second object</param>
        /// <returns> 1 if o1 > o2, 0 if o1 == o2, -1 if o1 < o2</returns>
        public virtual int compare(object o1, object o2)
        {
            int i;

            if (o1 is Digest && o2 is Digest)
            {
                // Bytes compare unsigned, with slot 0 most significant. A first byte of 0x80
                // therefore orders after 0x7f, whatever follows.
                for (i = 0; i < m_length; i++)
                {
                    if (((Digest)o1).getAt(i) < ((Digest)o2).getAt(i))
                    {
                        return -1;
                    }
                    if (((Digest)o1).getAt(i) > ((Digest)o2).getAt(i))
                    {
                        return 1;
                    }
                }
                return 0;
            }
            // When either argument is not a Digest, o1 must implement IComparable, or the cast
            // throws.
            return ((IComparable)o1).CompareTo(o2);
        }
        #endregion Public Methods

        #region Public Overrides
        /// <summary>
        /// return a boolean stating whether two objects are equal
        /// </summary>
        /// <param name="obj">Object to evaluate</param>
        /// <returns>true if digests are equal</returns>
        public override bool Equals(object obj)
        {
            try
            {
                // A non-digest argument, or a comparison that throws, yields false instead of an
                // exception.
                return ((obj is Digest) && (0 == compare(this, obj))) ? true : false;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Hashing the hex text gives equal digests equal hash codes, which matches Equals
            // comparing all 16 bytes.
            return ToString().GetHashCode();
        }
        #endregion // Public Overrides

        private const int m_length = 16;
        private byte[] m_hash;

        /// <summary>
        /// get the length of the text encoded in this object
        /// </summary>
        /// <returns>length</returns>
        public virtual int Length
        {
            get
            {
                return m_length;
            }
        }
    }
}
