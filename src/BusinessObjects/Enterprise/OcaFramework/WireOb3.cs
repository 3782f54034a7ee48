/*
 * Unpacks a property bag from its compact "3&" string form into a sequence of Output entries, one
 * per property. A "2:" string is handed to a WireOb2Unpacker, and every later call is delegated to
 * it. After initialize sets the text and start offset, callers test MoveNext and read Current.
 * Each read of Current parses one "name=value,flags" entry and moves m_offset past its '&', while
 * MoveNext only checks whether text remains. Names and flags use a 64-character digit alphabet
 * decoded by unpackBits, decode64 and unpackFlags, and unpackID turns a name's leading marker into
 * a property ID through IDHelper.
 */
using System;
using System.Collections;
using System.Globalization;
using BusinessObjects.CELIB.Conversion;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary> The intent of this class is to unpack objects which were packed using 
	/// the 3rd version of the OCA; that is, a reducitbale string representation of 
	/// an object. If it discovers it is actually the previous version then it 
	/// encapsulates a WireOb2Unpacker
	/// </summary>
	public class WireOb3Unpacker : IBagUnpacker, IEnumerator
	{
		/// <summary>
		/// Nested bags are read with the same kind of factory as their parent: the version-2
		/// unpacker's factory when delegating, otherwise the shared factory that makes version-3
		/// unpackers.
		/// </summary>
		public  IBagUnpackerFactory NestedUnpackerFactory
		{
			get
			{
				return m_v2Unpacker != null ? m_v2Unpacker.NestedUnpackerFactory : s_unpackerFactory;
			}			
			
		}
		
		private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(WireOb3Unpacker).FullName);
		
        /// <summary>
        /// Set only for "2:" input; once set, MoveNext, Current and NestedUnpackerFactory read from
        /// it and m_wireob stays null.
        /// </summary>
        private IBagUnpacker m_v2Unpacker = null;
		
		private static readonly IBagUnpackerFactory s_unpackerFactory = new WireOb3UnpackerFactory();
		
		//a string that contains the WireOb property list
        private String m_wireob = null;
		//the next position to read
		private int m_offset;
		//the position Reset() returns to
		private int _offsetOrig = -1;
		
		private class WireOb3UnpackerFactory: IBagUnpackerFactory
		{
			
			public virtual IBagUnpacker makeUnpacker()
			{
				return new WireOb3Unpacker();
			}
		}
		
		public WireOb3Unpacker()
		{
			m_wireob = null;
		}
		
        public virtual void initialize(object src)
		{
			LOG.assertLog(src is String, "initialize(): src should be string");
			String str = (String) src;
			if (str.Length > 0)
			{
				if (str.StartsWith("3&"))
				{
					//drop the version (1 character ID and 1 character &) from the string
					this.m_wireob = str;
					// Reading starts right after the two-character "3&" header; for "3&ab=1,5" the
					// offset is 2, pointing at 'a'.
					this.m_offset = 3 - 1;
					// Remembered so Reset can rewind to the first entry.
					this._offsetOrig = this.m_offset;
				}
				else if (str.StartsWith("2:"))
				{
					//this is of fmt version 2. Initialize the v2 unpacker
					//then trampoline into its methods.
					m_v2Unpacker = new WireOb2Unpacker();
					m_v2Unpacker.initialize(src);
				}
				else
				{
					// Neither header matched; only the assertion is logged and no field is
					// changed.
					LOG.assertLog(false, "initialize(): invalid xrl," + str);
				}
			}
			else
			{
				// An empty string yields no entries, since MoveNext compares offset 0 with length
				// 0.
				m_wireob = "";
				this.m_offset = 0;
			}
		}

		/// <summary>
		/// Determines whether there is a next item or not.
		/// </summary>
		/// <returns>bool</returns>
		public virtual bool MoveNext()
		{
			bool result;
		    // MoveNext never advances; only reading Current moves m_offset forward, so a loop must
		    // read Current exactly once per MoveNext.
		    if (m_v2Unpacker != null)
		    {
		        result = m_v2Unpacker.MoveNext();
		    }
		    else
		    {
		        result = m_offset < m_wireob.Length;
		    }
		    return result;
		}

        /// <summary>
        /// Used when called through IBagUnpacker. A "2:" string goes to the public initialize; any
        /// other non-empty string is treated as version 3 with its header skipped, even when the
        /// assertion on its "3&amp;" prefix fails. Unlike the public method, it records the rewind
        /// offset for the empty case too.
        /// </summary>
        void IBagUnpacker.initialize(object src)
        {
            LOG.assertLog(src is String, "initialize(): src should be string");
            String str = (String) src;
            if (str.StartsWith("2:"))
            {
                initialize(src);
                return;
            }
            if (str.Length > 0)
            {
                bool test = str.StartsWith("3&");
                LOG.assertLog(test, "initialize(): invalid xrl," + str);
                //drop the version (1 character ID and 1 character &) from the string
                this.m_wireob = str;
                this.m_offset = 3 - 1;
            }
            else
            {
                m_wireob = "";
                this.m_offset = 0;
            }
            
            // Keep track of the m_offset
            this._offsetOrig = this.m_offset;
        }

        /// <summary>
        /// Rewinds only the version-3 position; a delegated version-2 unpacker is not reset here.
        /// </summary>
        public void Reset()
        {
            this.m_offset = this._offsetOrig;
        }

        public object Current
        {
            get
            {
                object result;
                if (m_v2Unpacker != null)
                {
                    result = m_v2Unpacker.Current;
                }
                else
                {
                    String wireob = m_wireob;
                    
                    // Once no data is left, reading Current returns null rather than throwing.
                    if (MoveNext())
                    {
                        // The name ends at '=' when a value follows, or at ',' when the value is
                        // empty, as in "ab,5".
                        int offset = findEndOfName(m_offset);
                        LOG.assertLog(offset != - 1, "next(): must have non-empty id");
                        
                        int end;
                        // With no '=', the value is empty and the comma before the flags sits
                        // right at the name's end.
                        if (wireob[offset] == ',')
                        {
                            end = offset;
                        }
                        else
                        {
                            // Starts after the '=' and finds the comma ending the value, skipping
                            // commas inside braces.
                            end = findEndOfValue(offset + 1);
                        }
                        LOG.assertLog(end != - 1, "next(): there should always be 3 parts to the value");
                        // The flags run from after that comma to the next '&', or to the end of
                        // the string for the final entry.
                        int next = wireob.IndexOf('&', end + 1);
                        LOG.assertLog(end != next, "next(): must have \"&\"");
                        if (next == - 1)
                        {
                            next = wireob.Length;
                        }
                        
                        String name = wireob.Substring(m_offset, offset - m_offset);
                        // Example: flags text "A5" decodes to 0x30000005, giving oldType 5 and
                        // newType 0x30000000.
                        int flags = unpackFlags(end + 1, next);
                        // oldType keeps the low six bits (the data type); newType keeps every bit
                        // above the low eight.
                        int oldType = flags &(0x3F);
                        int newType = flags & ~ (0xFF);
                        
                        String value;
                        if (offset != end)
                        {
                            value = wireob.Substring(offset + 1, end - (offset + 1));
                        }
                        else
                        {
                            value = "";
                        }
                        
                        Object val = null;
                        // When the DELETE bit is set the value text is not parsed and the Output
                        // carries null.
                        if ((newType & Property.DELETE) != Property.DELETE)
                        {
                            // Case based on type
                            switch (oldType)
                            {
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_INTEGER:
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_LEGACYINT:
                                    // A null result from the parser is reported as a
                                    // FormatException holding the raw text.
                                    val = value.Length == 0 ? 0 : IntegerConversion.parseInteger(value); // a zero int travels as an empty value
                                    if (val == null)
                                    {
                                        throw new System.FormatException(value);
                                    }
                                    break;
                                
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_LONG:
                                    val = LongConversion.parseLong(value);
                                    if (val == null)
                                    {
                                        throw new System.FormatException(value);
                                    }
                                    break;
                                
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_BOOLEAN:
                                    // Any nonzero integer text reads as true.
                                    val = (IntegerConversion.parseInt(value) == 0) ? false:true;
                                    break;
                                
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_DOUBLE:
                                    // The DATE_TIME bit marks a double that is an OLE Automation
                                    // date; the invariant culture keeps the decimal separator
                                    // independent of the machine's locale.
                                    if ((newType & Property.DATE_TIME) != 0)
                                    {
                                        // double was stored as the result from DateTime.toOADate()
                                        val = System.DateTime.FromOADate(Double.Parse(value, CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        val = Double.Parse(value, CultureInfo.InvariantCulture);
                                    }
                                    break;
                                
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_STRING_LIST:
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_STRING:
                                    // String and string-list values travel URL-encoded and are
                                    // decoded here.
                                    val = URLDecoder.decode(value);
                                    break;
                                
                                case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_NULL:
                                    // remove the curly braces from the begining and end of the string
                                    val = value.Substring(1, (value.Length - 1) - 1);
                                    // For example "{abc}" becomes "abc".
                                    break;
                            }
                        }
                        
                        int id = unpackID(name);
                        // Skips the '&' so the next read starts at the following name; after the
                        // last entry this is length + 1, which still makes MoveNext false.
                        m_offset = next + 1;

                        // A data type not matched by the switch leaves val null, and the Output
                        // still carries both type values.
                        result = new Output(id, val, newType, oldType);
                    }
                    else
                    {
                        result = null;
                    }
                }
                return result;
            }
        }

        public virtual void remove()
		{
		}
		
		/// <summary>
		/// Returns the index of the first '=' or ',' at or after offset, or -1 when neither occurs.
		/// </summary>
		private int findEndOfName(int offset)
		{
			String value = m_wireob;
			for (int len = value.Length; offset < len; offset++)
			{
				char ch = value[offset];
				if (ch == '=' || ch == ',')
				{
					return offset;
				}
			}
			return - 1;
		}
		
		/// <summary>
		/// Brace depth lets a nested value such as "{a,b}" keep its commas, so only a comma at
		/// depth zero ends the value; returns -1 if there is none.
		/// </summary>
		private int findEndOfValue(int offset)
		{
			// Count how many of the Curley Braces in the string.
			int braceCount = 0;
			
			String value = m_wireob;
			for (int len = value.Length; offset < len; offset++)
			{
				switch (value[offset])
				{
					
					case '{': 
						braceCount++;
						break;
					
					case '}': 
						braceCount--;
						break;
					
					case ',': 
						if (braceCount == 0)
						{
							return offset;
						}
						break;
					
					case '|': 
						break;
					}
			}
			LOG.assertLog(false, "findEndOfValue(): should never reach here");
			return - 1;
		}
		
		/// <summary>
		/// The field's last character holds the lowest bits. Each earlier character is a six-bit
		/// digit placed from bit 26 downward, as if four were always present: "A5" puts 12 at bits
		/// 26–31 and 5 at bits 0–5, giving 0x30000005.
		/// </summary>
		private int unpackFlags(int offset, int end)
		{
			String value = m_wireob;
			
			// The last character contains only three bits
			int flags = unpackBits(value[end - 1]);
			
			int tmp = 0;
			
			int i;
			for (i = 0; i < end - 1 - offset; i++)
			{
				int j = offset + i;
				tmp |= unpackBits(value[j]);
				tmp <<= 6;
			}
			
			flags |= tmp << (2 + 6 * (4 - i));
			return flags;
		}
		
		/// <summary>
		/// Maps the alphabet '0'–'9', '?', '@', 'A'–'Z', 'a'–'z' onto 0–63 in that order; any other
		/// character logs an assertion and counts as 0.
		/// </summary>
		private int unpackBits(char ch)
		{
			if (ch >= '0' && ch <= '9')
				return ch - '0';
			else if (ch == '?')
				return 10;
			else if (ch == '@')
				return 11;
			else if (ch >= 'A' && ch <= 'Z')
				return (ch - 'A') + 12;
			else if (ch >= 'a' && ch <= 'z')
				return (ch - 'a') + 38;
			LOG.assertLog(false, "unpackBits(): should never reach here:" + Convert.ToString(ch));
			return 0;
		}
		
		/// <summary>
		/// Reads chs[offset..end) as base-64 digits, most significant first: "1A" gives 1*64 + 12 =
		/// 76, and an empty range gives 0.
		/// </summary>
		private int decode64(char[] chs, int offset, int end)
		{
			int tmp = 0;
			for (int i = offset; i < end; i++)
			{
				char ch = chs[i];
				tmp <<= 6;
				tmp += unpackBits(ch);
			}
			return tmp;
		}
		
		/// <summary>
		/// The first character picks the ID kind. '0' takes one digit as major and the rest as
		/// minor for an array ID; '.' decodes the rest as an index; '_' passes the rest on as a
		/// plain name; anything else decodes the whole name, first character included, as a regular
		/// ID.
		/// </summary>
		protected internal virtual int unpackID(String name)
		{
			char[] ids = name.ToCharArray();
			char id = ids[0];
			int index;
			switch (id)
			{
				
				case '0': 
					int major = decode64(ids, 1, 2);
					int minor = decode64(ids, 2, ids.Length);
					return IDHelper.toArray(major, minor);
				
				case '.': 
					index = decode64(ids, 1, ids.Length);
					return IDHelper.toIndex(index);
				
				case '_': 
					name = name.Substring(1);
					return IDHelper.nameToID(name);
				
				case '/': 
				default: 
					index = decode64(ids, 0, ids.Length);
					return IDHelper.toRegular(index);
				}
		}
	}
}
