using System;
using System.Text;
using static BusinessObjects.Enterprise.Lib.SupportClassCELIB;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.CommandLine
{
    /// <summary>
    /// Builds a command line from ordered name/value pairs; the same name may be set several times.
    /// </summary>
    public class ArgsWriter
    {
        // our logger
        private static readonly ILogger LOG = TraceManager.getLogger(typeof(ArgsWriter).FullName);

        /// <summary>
        /// The names of all the parameters that have been set
        /// We need this so that different instances of the same
        /// name can be set (such as multiple references to xir files)
        /// </summary>
        private ListCollectionSupport m_names;


        /// <summary>
        /// The values of all the parameters that have been set
        /// corresponding to the parameter names in m_names.
        /// </summary>
        private ListCollectionSupport m_values;

        /// <summary>
        /// The name of the (EXE)
        /// main(String) in java
        /// </summary>
        private string m_progName;


        /// <summary>
        /// Write-only; the value is read back through ProgamName.
        /// </summary>
        public virtual string ProgramName
        {
            set { m_progName = value; }
        }

        public virtual string ProgamName
        {
            get { return m_progName; }
        }

        /// <summary>
        /// Return the entire command line as a string
        /// </summary>
        /// <returns>the entire command line as a string</returns>
        public virtual string CommandLine
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (m_progName != null)
                {
                    sb.Append(quote(m_progName));
                    sb.Append(" ");
                }

                if (m_names != null)
                {
                    for (int i = 0; i < m_names.Count; i++)
                    {
                        // m_names and m_values are parallel lists, added to in setArg and cleared
                        // together.
                        string name = (String)m_names[i];
                        sb.Append('-');
                        sb.Append(name);
                        sb.Append(' ');
                        String value = (String)m_values[i];
                        // A null value emits only the flag: ("v", null) then ("o", "a b") gives -v
                        // -o "a b" with a trailing space.
                        if (value != null)
                        {
                            sb.Append(quote(value));
                            sb.Append(' ');
                        }
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Output the command line as an array of strings. Path name in C#
        /// </summary>
        public virtual string[] MainArgs
        {
            get
            {
                ListCollectionSupport resultList = new ListCollectionSupport();
                if (m_progName != null)
                {
                    resultList.Add(m_progName);
                }

                if (m_names != null)
                {
                    for (int i = 0; i < m_names.Count; i++)
                    {
                        // Unlike CommandLine, values are not quoted here because each one is its
                        // own array element.
                        resultList.Add("-" + m_names[i]);
                        string value_Renamed = (string)m_values[i];
                        if (value_Renamed != null)
                        {
                            resultList.Add(value_Renamed);
                        }
                    }
                }
                return (string[])resultList.ToArray(new string[resultList.Count]);
            }
        }

        /// <summary>
        /// Basic class constructor
        /// </summary>
        public ArgsWriter()
        {
            m_names = new ListCollectionSupport();
            m_values = new ListCollectionSupport();
        }

        /// <summary>
        /// Extended class Constructor
        /// </summary>
        /// <param name="progName"></param>
        public ArgsWriter(string progName)
            : this()
        {
            m_progName = progName;
        }

        /// <summary>
        /// Set the named argument to have the value passed
        /// </summary>
        /// <param name="name">the name of the argument</param>
        /// <param name="value">the argument</param>
        public virtual void setArg(string name, string value_Renamed)
        {
            LOG.assertNotNull(name, "name");
 
            m_names.Add(name);
            m_values.Add(value_Renamed);
        }

        /// <summary>
        /// Get the named argument
        /// </summary>
        /// <param name="name"></param>
        public virtual string getValue(string name)
        {
            LOG.assertNotNull(name, "name");

            // Returns the value of the first matching name only; null means the name is absent or
            // was set with a null value.
            int idx = m_names.IndexOf(name);
            return idx >= 0 ? (String)m_values[idx] : null;
        }

        /// <summary>
        /// Quote a string if the string contains spaces
        /// Actually, the string should be quoted if it matches the
        /// java regular expression "[ \\x09\\x0A\\x0D]".
        /// </summary>
        /// <param name="seed"></param>
        /// <returns></returns>
        private string quote(string seed)
        {
            // Only a space triggers quoting: a b becomes "a b". A value that already starts with a
            // quote is left unchanged, and seed must not be null.
            StringBuilder newString = new StringBuilder(seed);

            if (seed.IndexOf(' ') >= 0 && !seed.StartsWith("\""))
            {
                newString.Insert(0, '\"');
                newString.Append('\"');
            }
            return newString.ToString();
        }


        /// <summary>
        /// Return the full command line
        /// </summary>
        public override string ToString()
        {
            return this.CommandLine;
        }

        /// <summary>
        /// clear this object
        /// </summary>
        public virtual void clear()
        {
            m_names.Clear();
            m_values.Clear();
            // Also forgets the program name, unlike a fresh ArgsWriter(progName).
            m_progName = null;
        }
    }
}
