namespace BusinessObjects.Enterprise.Lib.Properties
{
    /// <summary>
    /// This class is used like a struct and represents a value (property) or nestedbag.
    /// </summary>
    public class Output
    {
        /// <summary>
        /// Marker for an unsupported type.
        /// </summary>
        public static readonly Output UNSUPPORTEDTYPE = new Output();

        /// <summary>
        /// Property id.
        /// </summary>
        public int m_id;

        /// <summary>
        /// Property value.
        /// </summary>
        public object m_value;

        /// <summary>
        /// Property flags.
        /// </summary>
        public int m_flags;

        /// <summary>
        /// Property type.
        /// </summary>
        public int m_type = -1;

        /// <summary>
        /// Standard ctor.
        /// </summary>
        private Output(){}
      
        /// <summary>
        /// Ctor. helper
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="flags"></param>
        public Output(int id, object value, int flags)
        {
            m_id = id;
            m_value = value;
            m_flags = flags;
        }

        /// <summary>
        /// Ctor. helper
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="flags"></param>
        /// <param name="type"></param>
        public Output(int id, object value, int flags, int type)
        {
            m_id = id;
            m_value = value;
            m_flags = flags;
            m_type = type;
        }
    }
}
