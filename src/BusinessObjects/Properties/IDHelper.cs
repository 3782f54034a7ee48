using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Reflection;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Misc;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.CELIB.Conversion;

namespace BusinessObjects.Enterprise.Lib.Properties 
{
	/// <summary> 
	/// Helper class for translating between name and IDs, and vice versa.  Also
	/// used for creating new named IDs.
	/// </summary>
	public class IDHelper 
	{
		/// <summary>
		/// IDs are split into ranges: below 0x1000000 they are plain indexes, [0x1000000,
		/// 0x2000000) are predefined regular IDs, [0x2000000, 0x10000000) are array IDs, and
		/// run-time names get IDs above 0x10000000.
		/// </summary>
		const int REGULAR_ID_BASE = 0x1000000;
		const int UNFIXED_ID_BASE = 0x10000000;
		const int ARRAY_ID_BASE = 0x2000000;
		/// <summary>
		/// Each array base owns a block of 0x1000000 IDs, one per index.
		/// </summary>
		const int ARRAY_ID_INTERVAL = REGULAR_ID_BASE;
		const string UNKNOWN_ID_MARKER = "#";   // pound sign, meaning marker for unknown (i.e., undefined) prop id.

		private static readonly ILogger LOG = 
			TraceManager.getLogger("BusinessObjects.Enterprise.Lib.Properties.IDHelper");

		/// <summary>
		/// The low 24 bits of an array ID hold the index and the high bits hold the base, e.g.
		/// 0x2000003 has base 0x2000000 and index 3.
		/// </summary>
		private static readonly int ARRAY_ID_INDEXMASK = 0x0000FFFFFF;
		private static readonly int ARRAY_ID_BASEMASK = ~ARRAY_ID_INDEXMASK;

		private static FastSimpleTable s_mapIDByName =
			new FastSimpleTable(
				new CaseInsensHashMap(800));

		private static FastSimpleTable s_mapNameByID = 
			new FastSimpleTable(new Hashtable(800));

		private static int s_lastID;
		private static int s_lastIndexedID;

		private static readonly object s_lock = new object();

		static IDHelper() 
		{
			initialize();
		}

		/// <summary>
		/// Map a prop ID into a prop name.
		/// </summary>
		/// <param name="id"> a prop ID </param>
		/// <returns> null, if id does not correspond to a known prop ID </returns>
		public static string idToName(int id) 
		{
			// An index's name is just its decimal digits, e.g. 5 gives "5".
			if (0 <= id && id < REGULAR_ID_BASE) 
			{
				return id.ToString();
			}

			// Is this an indexed ID?
			if (isArray(id)) 
			{
				// The base is registered under a name ending in "0". That last char is replaced by
				// the index, e.g. "SI_FILE0" at 0x2000000 makes 0x2000003 into "SI_FILE3".
				int aBaseId = (id & ARRAY_ID_BASEMASK);
				string aBaseName = (string) s_mapNameByID.get(aBaseId);

				// we assume base name|ID pair have been defined by using defineIndexedBase()
				return aBaseName.Substring((0) , (aBaseName.Length - 1)) + (id & ARRAY_ID_INDEXMASK);
			}

			string s = (string) s_mapNameByID.get(id);
			if (s != null) 
				return s;
			
			// An unregistered ID becomes "#N#" with N = id - 0x1000000, e.g. 0x1000005 gives
			// "#5#". nameToID turns it back into the same ID without registering it.
			return UNKNOWN_ID_MARKER + toWiredRegular(id) + UNKNOWN_ID_MARKER;
		}

		/// <summary>
		/// Map a prop name into a prop, which is defined if not yet defined.
		/// </summary> 
		/// <param name="name"> a prop name
		/// </param>
		/// <returns> integer prop ID corresponding to a prop name </returns>
		public static int nameToID(string name) 
		{
			object id = null;

			// name must be non-empty, since name[0] throws otherwise. If it starts with a digit it
			// is read as a number, and a null result falls through to the lookups below.
			if (isEnterpriseDigit(name[0])) 
			{
				id = IntegerConversion.parseInteger(name);
			}

			if (id == null) 
			{
				// is this an indexed prop?
				if (isEnterpriseDigit(name[name.Length - 1])) 
					id = indexedNameToID(name);

				if (id == null) 
				{
					id = s_mapIDByName.get(name);

					if (id == null) 
					{
						// This is the "#N#" form produced by idToName, so the round trip keeps the
						// ID.
						if (isUnknown(name)) 
						{
							string wiredNum = name.Substring(UNKNOWN_ID_MARKER.Length, name.Length - UNKNOWN_ID_MARKER.Length - UNKNOWN_ID_MARKER.Length);

							int wired = IntegerConversion.parseInt(wiredNum);

							id = IDHelper.toRegular(wired);
						}
						else 
						{
							// The counter is bumped under the lock so that concurrent callers
							// never reserve the same number.
							lock (s_lock) 
							{
								s_lastID = s_lastID + 1;

								id = s_lastID;
							}

							// Need a clone of the name so that the client doesn't modify the
							// key values
							string cloneName = new StringBuilder(name).ToString();

							// id takes whatever putUnlessExists gives back, and the reverse map is
							// keyed with that value. A reserved counter value can therefore go
							// unused.
							id = s_mapIDByName.putUnlessExists(cloneName, id);
							s_mapNameByID.putUnlessExists(id, cloneName);
						}
					}
				}
			}

			return (int) id;
		}

		/// <summary>
		/// Parses trailing digits as the index and looks up "&lt;base&gt;0". For example,
		/// "SI_FILE12" gives v = 12 and base "SI_FILE". It returns the base ID + 12, or null when
		/// "SI_FILE0" is not an array ID.
		/// </summary>
		private static object indexedNameToID(string name) 
		{
			if (isEnterpriseDigit(name[name.Length - 1])) 
			{
				int v = name[name.Length - 1] - '0';
				int d = 10;
				int i = name.Length - 2;

				char digit;
				while (isEnterpriseDigit(digit = name[i--]) && i > 0) 
				{
					v += d * (digit - '0');
					// d*8 + d*2, i.e. d *= 10, so each further digit to the left adds one decimal
					// place.
					d = (d << 3) + (d << 1);		// d *= 10;
				}

				// the string should be the base char string.
				name = name.Substring(0, i + 2);

				object ret = s_mapIDByName.get(name + '0');
				if (ret != null && isArray((int) ret))
				{
					int rv;
					if (v == 0) 
					{
						rv = (int)ret;
					}
					else 
					{
						rv = (int)ret + v;
					}
										
					return rv;
				} 

				return null;
			}

			throw new ArgumentException("This is not an indexed property name.  Call nameToID instead");
		}

		/// <summary>
		/// Hands out the next 0x1000000-wide block from ARRAY_ID_BASE. A name that is already
		/// registered keeps its existing ID, even if that ID is a regular one.
		/// </summary>
		private static object defineIndexedBase(string base_Renamed) 
		{
			object regularID = s_mapIDByName.get(base_Renamed);

			if (regularID == null) 
			{
				lock (s_lock) 
				{
					// Only 14 blocks fit between 0x2000000 and 0x10000000, after which defining
					// new bases throws.
					if (s_lastIndexedID >= UNFIXED_ID_BASE) 
					{
						throw new System.ArgumentException("No new indexed properties should be defined.  " + "Use the default indexed properties 1, 2, 3, ...");
					}
					regularID = s_lastIndexedID;
					s_lastIndexedID += ARRAY_ID_INTERVAL;
				}

				regularID = s_mapIDByName.putUnlessExists(base_Renamed, regularID);
				s_mapNameByID.putUnlessExists(regularID, base_Renamed);
			}

			return regularID;
		}

		/// <summary> Define a predefined prop ID.  In order to prevent conflicts of prop IDs, this method
		/// should be called within the SDK only.
		/// </summary>
		public static int define(string name, int value) 
		{
			// Valid values are 0..0xF000000, stored offset by REGULAR_ID_BASE; e.g. define("X", 1)
			// gives 0x1000001.
			if (value < 0 || value > (UNFIXED_ID_BASE - REGULAR_ID_BASE)) 
			{
				throw new System.ArgumentException();
			}

			value = ((int) s_mapIDByName.putUnlessExists(name, value + REGULAR_ID_BASE));
			s_mapNameByID.putUnlessExists(value, name);

			return value;
		}


		/// <summary> Named IDs can be defined at run-time.
		/// 
		/// </summary>
		/// <param name="name">       prop name to be defined
		/// </param>
		/// <returns> prop ID corresponding to a name given
		/// 
		/// </returns>
		public static int define(string name) 
		{
			return nameToID(name);
		}

		/// <summary>
		/// upper limit that may be used as an array prop.
		/// </summary>
		/// <param name="id"> base prop ID </param>
		public static int upperLimit(int id) 
		{
			// For example, base 0x2000000 gives 0x2FFFFFF, the last index in that block.
			return id + ARRAY_ID_INTERVAL - 1;
		}

		/// <summary> Map the prop ID into an Integer.
		/// 
		/// </summary>
		/// <param name="id">         String | Integer | #NNNN
		/// </param>
		/// <returns> prop ID given
		/// </returns>
		public static int object2Integer(object id) 
		{
			if (id is int) 
			{
				return (int) id;
			}
			if (id is string) 
			{
				return nameToID((string) id);
			}
			throw new System.ArgumentException("property id must be either Integer or String");
		}


		/// <summary> Creates the ObQuery string representation of the specified
		/// propIDs int array.  For example, { 0, 1 } would be converted into
		/// the string "SI_SID,SI_NAME".
		/// 
		/// </summary>
		/// <param name="propIDs">     the array of prop IDs
		/// 
		/// </param>
		/// <returns> the "ObQuery notation" string of the propIDs int array
		/// </returns>
		public static string toQueryString(int[] propIDs) 
		{
			StringBuilder buf = new StringBuilder();

			// A null or empty array is written as "*".
			if (propIDs != null && propIDs.Length > 0) 
			{
				for (int i = 0; i < propIDs.Length; i++) 
				{
					int propID = propIDs[i];
					if (i == 0) 
					{
						buf.Append(idToName(propID));
					}
					else 
					{
						buf.Append(',' + idToName(propID));
					}
				}
			}
			else 
			{
				// bug 8653: Empty collection of columns was used to express
				// "fetch all columns" semantic, pack it to String.
				buf.Append('*');
			}

			return buf.ToString();
		}


		/// <summary> Utility method to check if a char is defined as an Enterprise Digit.
		/// Properties names for indexed props must end with an enterprise digit as
		/// the index of said prop.
		/// 
		/// </summary>
		/// <param name="ch">            char to test
		/// 
		/// </param>
		/// <returns> true if this character is an enterprise digit
		/// </returns>
		public static bool isEnterpriseDigit(char ch) 
		{
			return (ch >= '0' && ch <= '9');
		}

		/// <summary> Tests whether an ID is a regular ID.
		/// 
		/// </summary>
		/// <param name="id">  IDHelper ID to test
		/// </param>
		/// <returns> boolean indicating whether or not the ID passed is a regular ID
		/// </returns>
		public static bool isRegular(int id) 
		{
			// IDs issued at run time (above UNFIXED_ID_BASE) and array IDs are not regular by this
			// test.
			return (id >= REGULAR_ID_BASE && id < ARRAY_ID_BASE);
		}


		/// <summary> Tests whether an ID is an array (i.e., is indexed).
		/// 
		/// </summary>
		/// <param name="id">  IDHelper ID to test
		/// </param>
		/// <returns> boolean indicating whether or not the ID passed is an indexed ID
		/// </returns>
		public static bool isArray(int id) 
		{
			return id >= ARRAY_ID_BASE && id < UNFIXED_ID_BASE;
		}

		/// <summary> Tests whether an ID is an index.
		/// 
		/// </summary>
		/// <param name="id">  IDHelper ID to test
		/// </param>
		/// <returns> boolean indicating whether or not the ID passed is an index
		/// </returns>
		public static bool isIndex(int id) 
		{
			// Negative IDs also count as indexes here.
			return id < REGULAR_ID_BASE;
		}

		/// <summary>
		/// Test if the name given represents an <see cref="UNKNOWN_ID_MARKER"/>.
		/// </summary>
		/// <param name="name"> a prop name to test
		/// </param>
		/// <returns> true, if the name is a <see cref="UNKNOWN_ID_MARKER"/> </returns>
		public static bool isUnknown(string name) 
		{
			return (name.StartsWith(UNKNOWN_ID_MARKER) && name.EndsWith(UNKNOWN_ID_MARKER));
		}


		/// <summary> Convert a numeric value into a regular ID</summary>
		/// <param name="wired">   value to convert
		/// </param>
		/// <returns> regular ID corresponding to the value
		/// </returns>
		public static int toRegular(int wired) 
		{
			return wired + REGULAR_ID_BASE;
		}

		/// <summary> Convert a numeric value into an index.</summary>
		/// <param name="wired">   value to convert
		/// </param>
		/// <returns> index corresponding to the value
		/// </returns>
		public static int toIndex(int wired) 
		{
			return wired;
		}

		/// <summary> Create an array ID given the base ID and index.
		/// 
		/// </summary>
		/// <param name="base_Renamed">    base to use in the array
		/// </param>
		/// <param name="index">      index of the value to use in the array
		/// </param>
		/// <returns> array ID constructed based on the base and index
		/// </returns>
		public static int toArray(int base_Renamed, int index) 
		{
			// The base goes into the top byte, e.g. toArray(2, 5) = 0x2000005. toWiredArray
			// reverses it into { 2, 5 }.
			return (base_Renamed << 24) | index;
		}


		/// <summary> Convert a regular ID into an numeric value.</summary>
		/// <param name="id">    ID to convert
		/// </param>
		/// <returns> converted value
		/// </returns>
		public static int toWiredRegular(int id) 
		{
			return id - REGULAR_ID_BASE;
		}

		/// <summary> Convert an index into a number.
		/// 
		/// </summary>
		/// <param name="id">    regular ID to convert
		/// </param>
		/// <returns> converted numeric value
		/// </returns>
		public static int toWiredIndex(int id) 
		{
			return id;
		}

		/// <summary> Get the base ID and the index for an array ID.  The result will always
		/// be returned as an integer array of size two.  Index 0 will store the
		/// base ID and index 1 will store the wired index.
		/// 
		/// </summary>
		/// <param name="id">    array-form ID to convert
		/// </param>
		/// <returns> wired values of the base ID and index
		/// </returns>
		public static int[] toWiredArray(int id) 
		{
			return new int[] { id >> 24, id & ARRAY_ID_INDEXMASK};
		}


		/// <summary>
		/// Clear the ID collections, then reinitialize the IDHelper class
		/// </summary>
		public static void Clear() 
		{
			// After Clear the counters restart, so names defined later can receive IDs that were
			// handed out to other names before.
			s_mapIDByName.Clear();
			s_mapNameByID.Clear();
			initialize();
		}


		/// <summary> Initialize IDHelper.</summary>
		private static void initialize() 
		{
			// The counters must be reset before loading, so that the indexed bases below start at
			// ARRAY_ID_BASE.
			s_lastID = UNFIXED_ID_BASE;
			s_lastIndexedID = ARRAY_ID_BASE;

			loadPredefinedProperties("WirePropIDs.properties");

			preload();
		}


		/// <summary>
		/// Helper method to preload certain functionality in the collection.
		/// This does nothing at all to functionality.
		/// </summary>
		protected internal static void preload() 
		{
			s_mapIDByName.preload();
			s_mapNameByID.preload();
		}

		/// <summary>
		/// Loads the predefined properties.
		/// 
		/// </summary>
		/// <param name="resourceName">       the name of the file to load from
		/// </param>
		/// <since> BOE100
		/// </since>
		private static void  loadPredefinedProperties(string resourceName) 
		{
			try 
			{
				StreamReader resourceStream = null;

				try 
				{
					resourceStream = Resource.getResource(Assembly.GetExecutingAssembly(), resourceName);

					LOG.assertNotNull(resourceStream, "can't find resource - check [" + resourceName + "]");

					for (string input = resourceStream.ReadLine(); input != null; input = resourceStream.ReadLine()) 
					{
						// Each line in the file has the form NAME=number. Lines starting with '#'
						// are skipped, as are lines without '='.
						if (input.StartsWith("#"))	// skip comments
						{
							continue;
						}

						string[] keyAndValue = input.Split(new char[] {'='});

						if (keyAndValue.Length > 1) 
						{
							define(keyAndValue[0].Trim(), System.Int32.Parse(keyAndValue[1]));
						}
					}
				}
				catch (System.IO.IOException) 
				{
				}
				finally 
				{
					if (resourceStream != null) 
					{
						resourceStream.Close();
					}
				}
			}
			catch (System.IO.IOException ex) 
			{
				LOG.error("(loadPredefinedProperties:353): can't load property file:" + resourceName, ex);
			}

			// These run after the file is loaded. A base the file already defined keeps its
			// regular ID and is then not treated as indexed.
			defineIndexedBase("SI_FILE0");
			defineIndexedBase("SI_TEMPLATE_DATE0");
			defineIndexedBase("SI_TEMPLATE_DAY0");
			defineIndexedBase("SI_FOLDER_NAME0");
			defineIndexedBase("SI_FOLDER_ID0");
			defineIndexedBase("SI_FOLDER_OBTYPE0");
			defineIndexedBase("SI_LOGON0");
			defineIndexedBase("SI_PROMPT0");
			defineIndexedBase("SI_VALUE0");
			defineIndexedBase("SI_ALERT0");
			defineIndexedBase("SI_GROUP_MEMBER0");
			defineIndexedBase("SI_SUBGROUP0");
			defineIndexedBase("SI_SUBST_STRING0");
		}
	}
}
