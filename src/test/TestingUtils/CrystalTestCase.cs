using System;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Xml;

using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary> This class define generic functions to retrieve system properties and
	/// generic test parameters. 
	/// </summary>
	public class CrystalTestCase
	{
		#region private members
		/// <summary>
		/// Environment variable that overrides the path of the XML configuration file.
		/// </summary>
		private const System.String ParamPathVarName = "PARAM_FILE_PATH";
		private System.String m_configDir;
		private System.Collections.IDictionary m_parameters;
		private System.Collections.Specialized.NameValueCollection m_properties = new System.Collections.Specialized.NameValueCollection();
		private System.Collections.IDictionary m_testparams;
		#endregion

		/// <summary> Name of Test. This name is used in the XML configuration
		/// file to retrieve test specific parameters.
		/// </summary>
		protected System.String m_testCaseName;

		#region getParameter
		/// <summary> Get the value of the specified global parameter.
		/// 
		/// </summary>
		/// <param name="">name name of the parameter
		/// </param>
		/// <returns> value of the parameter. <code>null</code> if value not found.
		/// </returns>
		public virtual System.String getParameter(System.String name)
		{
			// Resolves ${...} references on first read and writes the result back, so later reads
			// skip resolution. The lock covers that write-back.
			System.String value_Renamed = null;
			if (m_parameters != null)
			{
				lock (m_parameters.SyncRoot)
				{
					System.String rawValue = (System.String) m_parameters[name];
					if (rawValue != null && rawValue.IndexOf("${") != - 1)
					{
						value_Renamed = resolveVariable(rawValue);
						// An unchanged value, such as one whose variables are all unknown, is left
						// as stored.
						if (!value_Renamed.Equals(rawValue))
						{
							m_parameters[name] = value_Renamed;
						}
					}
					else
					{
						value_Renamed = rawValue;
					}
				}
			}
			return value_Renamed;
		}
		#endregion
		
		#region getDoubleParameter
		/// <summary> Get the specified global parameter as a double value.
		/// 
		/// </summary>
		/// <param name="">name name of the parameter
		/// </param>
		/// <returns> value of the parameter. <code> 0 </code> if value not found
		/// or if value is not of the expected type
		/// </returns>
		public virtual double getDoubleParameter(System.String name)
		{
			// A missing or unparsable value fails the test. 0 is returned only when no parameters
			// were loaded. The invariant culture makes "1.5" parse the same in every locale.
			Assert.IsTrue(name != null);
			double d = 0;
			if (m_parameters != null)
			{
				System.String value_Renamed = getParameter(name);
				if (value_Renamed != null)
				{
					try
					{
						d = System.Double.Parse(value_Renamed, System.Globalization.CultureInfo.InvariantCulture);
					}
					catch (System.FormatException e)
					{
						Assert.IsTrue(false, e.Message);
					}
				}
				else
				{
					Assert.IsTrue(false, "Parameter:" + name + " does not exist");
				}
			}
			return d;
		}
		#endregion
		
		#region getIntParameter
		/// <summary> Get the specified global parameter as an int value.
		/// 
		/// </summary>
		/// <param name="">name name of the parameter
		/// </param>
		/// <returns> value of the parameter. <code> 0 </code> if value not found
		/// or if value is not of the expected type
		/// </returns>
		public virtual int getIntParameter(System.String name)
		{
			Assert.IsTrue(name != null);
			int i = 0;
			if (m_parameters != null)
			{
				System.String value_Renamed = getParameter(name);
				if (value_Renamed != null)
				{
					try
					{
						// Unlike the double variant, this parses with the current culture.
						i = System.Int32.Parse(value_Renamed);
					}
					catch (System.FormatException e)
					{
						Assert.IsTrue(false, e.Message);
					}
				}
				else
				{
					Assert.IsTrue(false, "Parameter:" + name + " does not exist");
				}
			}
			return i;
		}
		#endregion
		
		#region getBooleanParameter
		/// <summary> Get the specified global parameter as an boolean value.
		/// 
		/// </summary>
		/// <param name="">name name of the parameter
		/// </param>
		/// <returns> value of the parameter. <code> false </code> if value not found
		/// or if value is "0" or "false"
		/// </returns>
		public virtual bool getBooleanParameter(System.String name)
		{
			Assert.IsTrue(name != null);
			bool b = false;
			if (m_parameters != null)
			{
				System.String value_Renamed = getParameter(name);
				if (value_Renamed != null && value_Renamed.Length != 0)
				{
					// Any non-empty value other than "0" or "false" (in any case) is true, so "no"
					// is true. A missing or empty value gives false without failing.
					b = !(value_Renamed.Equals("0") || value_Renamed.ToUpper().Equals("false".ToUpper()));
				}
			}
			return b;
		}
		#endregion
		
		#region fixtureSetUp
		/// <summary> Read all generic testcase parameters specified into the Global Configuration file.</summary>
		[SetUp]
		public virtual void fixtureSetUp()
		{ 
			// Runs before every test under [SetUp], so the configuration is reread each time. A
			// relative default path is resolved against the working directory.
			System.String configFile;
			if (!System.String.IsNullOrEmpty(System.Environment.GetEnvironmentVariable(ParamPathVarName)))
			{
				configFile = System.Environment.GetEnvironmentVariable(ParamPathVarName);
			}
			else
			{
				configFile = IConstants_Fields.DEFAULT_XML_FILE;
			}
			FileInfo cf = new FileInfo(configFile);
			// Kept as a second place to look for property files.
			m_configDir = cf.DirectoryName;
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched.
			doc.XmlResolver = null;
			doc.Load(configFile);
			
			// With no root element, m_parameters stays null and the typed getters return their
			// defaults.
			if (doc.DocumentElement != null)
			{
				buildMap(doc);
			}
		}
		#endregion

		/// <summary> Release any resources allocated for this test.</summary>
		public virtual void  fixtureTearDown()
		{
		}
		
		#region buildMap
		/// <summary> Build the Hash Map containing all parameters defined
		/// for the testcase.
		/// </summary>
		private void buildMap(XmlDocument doc)
		{
			// The lookup chain runs: the test case name, then each section's parent, in turn. When
			// a name is missing, it falls back to the simple class name, then to
			// "globalTestParams". A null m_testCaseName goes straight to the class name.
			prepare(doc);
			System.String name = m_testCaseName;
			System.String className = this.GetType().FullName;
			int pos = className.LastIndexOf('.');
			// Strips the namespace: "A.B.MyTest" becomes "MyTest".
			System.String typicalClassName = className.Substring(pos + 1);
			do 
			{
				XmlElement node = addParamsToMap(name);
				System.String currName = name;
				name = null;
				if (node != null)
				{
					XmlAttribute att = node.GetAttributeNode(IConstants_Fields.PARENT_ATTR);
					if (att != null)
					{
						name = att.Value;
					}
				}
				else if (!typicalClassName.Equals(currName))
				{
					Console.Out.WriteLine("Warning: test " + currName + " not found, trying class name " + typicalClassName);
					name = typicalClassName;
				}
				else if (!"globalTestParams".Equals(currName))
				{
					Console.Out.WriteLine("Warning: test " + currName + " not found, trying default name globalTestParams");
					name = "globalTestParams";
				}
				else
				{
					Console.Out.WriteLine("Warning: global default name globalTestParams not found");
				}
				
			}
			while (name != null);
		}
		#endregion
		
		#region addParamsToMap
		/// <summary> Adds all attributes defined into testparams to the map
		/// along with all its ancestors.
		/// 
		/// </summary>
		/// <param name="testParamsName">name of the testparams section to look for parameters in
		/// </param>
		/// <returns> Root node if found, else return null
		/// </returns>
		private XmlElement addParamsToMap(System.String testParamsName)
		{
			Assert.IsTrue(!(m_parameters == null));
			XmlElement xel = getTestParamsByName(testParamsName);
			if (xel != null)
			{
				XmlNodeList nl = xel.ChildNodes;
				for (int i = 0; i < nl.Count; i++)
				{
					XmlNode n = nl.Item(i);
					// Only element children are parameters; text and comment nodes are skipped.
					if (System.Convert.ToInt16(n.NodeType) == System.Convert.ToInt16(XmlNodeType.Element))
					{
						XmlElement el = (XmlElement) n;
						System.String name = el.GetAttribute(IConstants_Fields.PARAM_NAME);
						System.String value_Renamed;
						if (el.HasAttribute(IConstants_Fields.PARAM_VALUE))
						{
							value_Renamed = el.GetAttribute(IConstants_Fields.PARAM_VALUE);
						}
						else
						{
							XmlNodeList tnl = el.ChildNodes;
							// The value comes from the value attribute, else the first child's
							// text, else "".
							value_Renamed = tnl.Count > 0 && tnl.Item(0).Value != null ? tnl.Item(0).Value : "";
						}
						// The first definition wins. Sections are visited from the test outward,
						// so more specific sections override their parents and the global section.
						if (m_parameters[name] == null)
						{
							m_parameters[name] = resolveVariable(value_Renamed);
						}
					}
				}
			}
			return xel;
		}
		#endregion
		
		#region prepare
		/// <summary> prepare all what is needed to access to testparams.
		/// 1°) Build a table of <name, XmlElement> to access testparams by their name.
		/// 2°) Build a table of properties.
		/// 
		/// </summary>
		/// <param name="">doc XML document to look in to retrieve all parameters.
		/// </param>
		private void  prepare(XmlDocument doc)
		{
			// Rebuilt on every call. With duplicate testparams names, the later section replaces
			// the earlier one.
			m_parameters = new System.Collections.Hashtable(50);
			m_testparams = new System.Collections.Hashtable();
			XmlNodeList tplist = doc.DocumentElement.GetElementsByTagName(IConstants_Fields.TESTPARAMS);

			for (int i = 0; i < tplist.Count; i++)
			{
				XmlNode n = tplist.Item(i);
				m_testparams[((XmlElement) n).GetAttribute(IConstants_Fields.TESTPARAMS_NAME)] = n;
			}
			XmlNodeList pnl = doc.DocumentElement.GetElementsByTagName(IConstants_Fields.PROPERTY);
			// m_properties is replaced only when the document has property elements; otherwise the
			// earlier collection is kept.
			if (pnl.Count > 0)
			{
                System.Collections.Specialized.NameValueCollection defaultProps =
                                              new System.Collections.Specialized.NameValueCollection();
				m_properties = new System.Collections.Specialized.NameValueCollection();
				for (int i = 0; i < pnl.Count; i++)
				{
					XmlElement el = (XmlElement) pnl.Item(i);
					System.String propFile = el.GetAttribute(IConstants_Fields.PROPERTY_FILE);
					// A file attribute means "load a properties file". The path is tried as given
					// first, then relative to the config directory.
					if (propFile.Length != 0)
					{
						System.IO.FileStream fis = null;
						try
						{
							fis = new System.IO.FileStream(propFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
						}
						catch (System.IO.IOException ex)
						{
							Console.Out.WriteLine(ex.Message);
							if (m_configDir != null)
							{
								Console.Out.WriteLine("Trying in " + m_configDir);
								try
								{
									fis = new System.IO.FileStream(m_configDir + System.IO.Path.DirectorySeparatorChar + propFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
								}
								catch (System.IO.IOException)
								{
									Console.Out.WriteLine(ex.Message);
									// An unopenable file is skipped, and the remaining property
									// elements are still processed.
									continue;
								}
							}
							else
								continue;
						}
						try
						{
							try
							{
								LoadProperties(fis);
							}
							catch (System.IO.IOException e)
							{
								Console.Out.WriteLine("Warning: " + e.Message);
							}
						}
						finally
						{
							try
							{
								fis.Close();
							}
							catch (System.IO.IOException e)
							{
								Console.Out.WriteLine(e.Message);
							}
						}
						}
					else
					{
						System.String name = el.GetAttribute(IConstants_Fields.PROPERTY_NAME);
						System.String value_Renamed = el.GetAttribute(IConstants_Fields.PROPERTY_VALUE);
						if (name.Length != 0)
						{
							// Resolved when inserted, so a value can refer only to properties
							// loaded before it.
							m_properties[name] = resolveVariable(value_Renamed);
						}
					}
				}
			}
		}
		#endregion
		
		#region getTestParamsByName
		/// <summary> Return testparams node indentified by testParamsName</summary>
		/// <param name="">testParamsName name of the testparams section to retrieve
		/// </param>
		/// <returns> XmlElement for testparams of testParamsName if exists,
		/// else return null 
		/// </returns>
		private XmlElement getTestParamsByName(System.String testParamsName)
		{
			Assert.IsTrue(!(m_testparams == null));
			XmlElement testParams = null;
			System.Object temp = testParamsName == null ? null : m_testparams[testParamsName];
			if (temp != null && temp is XmlElement)
			{
				testParams = (XmlElement) temp;
			}
			return testParams;
		}
		#endregion
		#region resolveVariable
		/// <summary> Resolve all variables references declared in raw. All variable references
		/// will be replaced by the variable value.<p> Example of a reference: ${BASEDIR}</p>
		/// 
		/// </summary>
		/// <param name="rawValue">value containing string to resolve.
		/// </param>
		/// <returns> the resolved string with associated values
		/// </returns>
		private System.String resolveVariable(System.String rawValue)
		{
			// Replaces each ${name} with its property value, resolving recursively. Unknown names
			// stay as written, and an unterminated "${" is copied verbatim. With BASEDIR=C:\t,
			// "${BASEDIR}\x" gives "C:\t\x".
			if (m_properties != null)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(rawValue.Length);
				int beg = - 1, idx = rawValue.IndexOf("${");
                while (idx != - 1)
				{
					// Copies the literal text between the previous '}' and this "${".
					sb.Append(rawValue.Substring(beg + 1, (idx) - (beg + 1)));
					beg = rawValue.IndexOf('}', idx + 2);
					if (beg != - 1)
					{
						System.String propName = rawValue.Substring(idx + 2, (beg) - (idx + 2));
						System.String propValue = m_properties.Get(propName);
						if (propValue != null)
						{
							sb.Append(resolveVariable(propValue));
						}
						else
						{
							Console.Out.WriteLine("Warning: variable " + propName + " not found");
							sb.Append("${" + propName + "}");
						}
						idx = rawValue.IndexOf("${", beg + 1);
					}
					else
					{
						// With beg set just before "${", the final Substring copies the
						// unterminated reference and the rest unchanged.
						beg = idx - 1;
						idx = - 1;
					}
				}
				
				sb.Append(rawValue.Substring(beg + 1));
				return sb.ToString();
			}
			return rawValue;
		}
		#endregion
		
		#region LoadProperties
		private static System.String keyValueSeparators = "=: \t\r\n\x000C";
		private static System.String strictKeyValueSeparators = "=:";
		private static System.String whiteSpaceChars = " \t\r\n\x000C";
		
		/// <summary> Load properties from the specified InputStream
		/// into the NameValue Collection m_properties.
		/// The key/value pairs in the stream are separated by '=', ':',
		/// or white space.
		/// 
		/// </summary>
		/// <param name="">inStream InputStream from which to retrieve properties (key/value).
		/// </param>
		public void LoadProperties(System.IO.Stream inStream)
        {   
            // Reads properties-file syntax. Add keeps duplicate keys as multiple values, and
            // NameValueCollection.Get returns them comma-joined. A byte order mark selects the
            // encoding; otherwise UTF-8 is used.
            System.IO.StreamReader lr = new System.IO.StreamReader(inStream, true);
            System.String line;
            
            while (true)
            {
                line = lr.ReadLine();
                if (line == null)
                    break;
                if (line.Length > 0)
                {   
                    int len = line.Length;
                    int curPos = 0;
                    // Loop until we find a char that's not whitespace
                    while (curPos < len)
                    {
                        if (whiteSpaceChars.IndexOf(line[curPos]) == - 1)
                            break;
                        curPos++;
                    }
                    
                    // Continue to the next line if everychar of the current line scaned is a white-space.
                    if (curPos == len)
                        continue;

                    // If the current character is a comment mark, that it's a comment and continue to the next
                    // line. Else keep parsing
                    char c = line[curPos];
                    // '#' or '!' as the first non-blank character marks a comment line.
                    if ((c == '#') || (c == '!'))
                    {
                        continue;
                    }
                    else
                    {
                        // An odd trailing backslash joins the next line after dropping its leading
                        // blanks: "a=1,\" followed by "   2" gives "a=1,2". End of file joins an
                        // empty line.
                        while (ContinueLine(line))
                        {
                            System.String nextLine = lr.ReadLine();
                            if (nextLine == null)
                                nextLine = new System.String(new char[0]);
                            System.String loppedLine = line.Substring(0, len - 1);

                            // Advance beyond whitespace on new line
                            int startIndex = 0;
                            while (startIndex < nextLine.Length)
                            {
                                if (whiteSpaceChars.IndexOf(nextLine[startIndex]) == - 1)
                                    break;
                                startIndex++;
                            }
                            nextLine = nextLine.Substring(startIndex,
                                                          nextLine.Length - startIndex);

                            line = new System.String(new char[0]);
                            line = loppedLine + nextLine;
                            len = line.Length;
                        }

                        
                        // Find start of key
                        int curIndex = curPos;
                        // The while bypasses all the chars reads until we encounter characters
                        // like '=' or ':'.
                        while (curIndex < len)
                        {
                            c = line[curIndex];
                            // A backslash keeps the next character in the key, but the backslash
                            // itself is not removed: "a\=b=c" gives key "a\=b".
                            if (c == '\\')
                            {
                                curIndex++;
                            }
                            else if (keyValueSeparators.IndexOf(c) != - 1)
                            {
                                break;
                            }
                            curIndex++;
                        }
                        
                        // Find start of value
                        int valueStart = curIndex;
                        while (valueStart < len)
                        {
                            if (whiteSpaceChars.IndexOf(line[valueStart]) == - 1)
                                break;
                            valueStart++;
                        }
                        // At most one '=' or ':' is consumed, so "key = value" and "key value"
                        // both give key "key" and value "value".
                        if (valueStart < len)
                            if (strictKeyValueSeparators.IndexOf(line[valueStart]) != - 1)
                                valueStart++;
                        while (valueStart < len)
                        {
                            if (whiteSpaceChars.IndexOf(line[valueStart]) == - 1)
                                break;
                            valueStart++;
                        }
                        System.String key = line.Substring(curPos, curIndex - curPos);
                        // A line holding only a key gets the value "".
                        System.String value_Renamed = (curIndex < len)?line.Substring(valueStart, len - valueStart):"";
                        m_properties.Add(key, value_Renamed);
                    }
                }
            }
        }

        /// <summary> Returns true if the given line is a line that must
		/// be appended to the next line
		/// </summary>
		private bool ContinueLine(System.String line)
		{
			// Counts trailing backslashes. An odd count means the last one is unescaped: "x\"
			// continues, but "x\\" does not.
			int slashCount = 0;
			int index = line.Length - 1;
            while (index >= 0)
			{
				if(line[index--] != '\\')
					break;
				slashCount++;
			}
            
			return ((slashCount % 2) == 1);
		}
		#endregion
		
		#region Private struct
		private struct IConstants_Fields{
			public static readonly System.String DEFAULT_XML_FILE = "testparams-ce.xml";
			public static readonly System.String XML_FILE_PROPERTY = "unittest.config";
			public static readonly System.String PARENT_ATTR = "parent";
			public static readonly System.String PARAM_NAME = "name";
			public static readonly System.String PARAM_VALUE = "value";
			public static readonly System.String TESTPARAMS = "testparams";
			public static readonly System.String TESTPARAMS_NAME = "name";
			public static readonly System.String PROPERTY = "property";
			public static readonly System.String PROPERTY_FILE = "file";
			public static readonly System.String PROPERTY_NAME = "name";
			public static readonly System.String PROPERTY_VALUE = "value";
		}
		#endregion
	}
}
