using System;
using System.Collections;
using System.Globalization;

using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Ras21.Serialization.Oburl 
{
	/// <summary>
	/// A Deserializer that creates the bag and fills it in given a
	/// URL serialized string.
	/// 
	/// This is one of many potential implementations 
	/// of the object deserialization
	/// library used in the RAS communication process.  
	/// </summary>
	public class URLServerDeserializer : ObjectDeserializer 
	{
		/// <summary>
		/// The property bag that we will loop thru 
		/// </summary>
		private IDictionary m_propMap;

		/// <summary>
		/// the name of the class we're deserializing
		/// </summary>
		private String m_className;

		/// <summary>
		/// The class name is the text before the last '?', or the whole input when there is no '?'
		/// after position 0.
		/// </summary>
		public override String ObjectName
		{
			get
			{
				return m_className;
			}
		}

		public override System.Collections.ICollection getNames()
		{
			return m_propMap.Keys;
		}

		public URLServerDeserializer(IServerDeserializerFactory i_factory) 
			: base(i_factory)
		{
			// Hashtable keys are case-sensitive, so names must match exactly.
			m_propMap = new Hashtable(); 
		}


		/// <summary>
		/// </summary>
		/// <returns> the String form of the input value with
		/// the specified name.
		/// </returns>
		public override String getString(String sName, CultureInfo locale)
		{
			// A missing name gives null rather than an exception.
			Object oValue = m_propMap[sName];
			
			return (String)oValue;
		}

		/// <summary>
		/// </summary>
		/// <returns> the int form of the input value with
		///  the specified name.
		/// </returns>
		public override int getInteger(String sName, CultureInfo locale)
		{
			Object theValue = m_propMap[sName];
			// Int32.Parse uses the current culture and ignores locale. A missing name throws
			// ArgumentNullException, and non-numeric text throws FormatException.
			return System.Int32.Parse((String)theValue);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> the bool form of thie input value with
		/// the specified name.
		/// </returns>
		public override bool getBoolean(String sName, CultureInfo locale)
		{
			Object oValue = m_propMap[sName];
			
			//zero is false, any other number is true
			bool bReturned;
			// Only numeric text is accepted: "0" is false and "5" is true, but "true" throws
			// FormatException.
			if (Int32.Parse((String)oValue) == 0) 
			{
				bReturned = false;
			}
			else
			{
				bReturned = true;
			}

			return bReturned;
		}


		/// <summary>
		/// </summary>
		/// <returns> the array form of the input value with the
		/// specified name
		/// </returns>
		public override String[] getStringArray(String sName, CultureInfo locale)
		{
			String s = (String)m_propMap[sName];
			if (s == null)
				return null;
			else if (s.Length == 0)
				return new String[0];

			
			// There is one element per '&' plus one, so "a=x&b=y&c=z" gives 3.
			int num = 1; //cardinality array is cardinality of substrings, at least 1
			int i = 0;

			//handle first substring
			int index = 0, loc = 0;
			
			//loop thru the string and count 
			while (( loc = s.IndexOf('&', index) ) >= 0)
			{
				index = loc + 1;
				num++;
			}

			String[] returned = new String[num];
				
			// parse the array string and create it
			index = 0;
			
			String intermediateStr = null;

			while ((( loc = s.IndexOf('&', index) ) >= 0) 
				&& i < num )
			{
				intermediateStr = s.Substring(index, ((loc - index) < 0 ? 0 : (loc - index)));
				index = loc + 1;
				
				// The value is the text after the first '='. A segment with no '=' is kept whole,
				// because IndexOf returns -1 and adding 1 gives 0.
				String encodedValue = intermediateStr.Substring(intermediateStr.IndexOf('=') + 1);
				returned[i] = URLDecoder.decode(encodedValue);
				++i;
				
			}

			// Handle the last substring because we
			// don't find it by '&'.  Handle it specially
			// below
			intermediateStr = s.Substring(index);
			// The segment after the final '&' is not matched by the loop above and is handled
			// here.
			String lastEncodedValue = intermediateStr.Substring(intermediateStr.IndexOf('=') + 1);
			returned[i] = URLDecoder.decode(lastEncodedValue);

			return returned;
		}


		/// <summary>
		/// Fill in the internal bag containing all the name/values
		/// pairs of a serialized string.
		/// </summary>
		/// <param name="sSerialized"> serialized string
		/// </param>
		
		public override void initFromSerializedString(String sSerialized, CultureInfo locale)
		{
			URLUnpacker unpacker = new URLUnpacker();
			
			String s = sSerialized;
			//does it contain a '?'?
			int quesPos = s.LastIndexOf('?');

			//we get everything after the '?' in s, and are left with the classname
			String pairs = quesPos > 0 ? s.Substring(s.LastIndexOf('?') + 1) : "";
			//getting all our values from our class name
			m_className = quesPos > 0 ? s.Substring(0, (quesPos - 0)) : s;

			//the beef...invariant: s equals [<class name>?]<name=value>[&name=value]
			unpacker.initialize(pairs);

			URLUnpacker.Output op;
			while (unpacker.hasNext()) 
			{
				op = unpacker.next();
				// When a name appears more than once, the later pair overwrites the earlier one.
				m_propMap[op.m_id] = op.m_value;
			}
			
		}
	}

}
