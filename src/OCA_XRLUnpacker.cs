using System;
using System.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Summary description for XRLUnpacker.
	/// </summary>
    public class XRLUnpacker : IBagUnpacker, IEnumerator
    {
        public virtual IBagUnpackerFactory NestedUnpackerFactory
        {
            get
            {
                return s_bagUnpackerFactory;
            }
        }
        
        private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(XRLUnpacker).FullName);
        
        /// <summary>
        /// Nested bags, which the packer writes as an XRL string value, are read with another
        /// XRLUnpacker.
        /// </summary>
        private static readonly IBagUnpackerFactory s_bagUnpackerFactory = new XRLUnpackerFactory();
        
        protected internal const string XRL_PREFIX = "wireob01://";
        
        //a string that contains the XRL property list
        private string m_xrl = null;
        //the next position to read
        private int m_offset;
        
        private class XRLUnpackerFactory: IBagUnpackerFactory
        {
            
            public virtual IBagUnpacker makeUnpacker()
            {
                return new XRLUnpacker();
            }
        }

        public object Current
        {
            get
            {
                return next();
            }
        }

        public bool MoveNext()
        {
            return hasNext();
        }

        /// <summary>
        /// Does nothing, so the position cannot be rewound; initialize again to re-read.
        /// </summary>
        public void Reset()
        {
        }

        public XRLUnpacker()
        {
            m_xrl = null;
        }

        public virtual void initialize(object src)
        {
            LOG.assertLog(src is System.String, "initialize(): source must be string");
            System.String str = (System.String) src;
            LOG.assertLog(str.StartsWith(XRL_PREFIX), "initialize(): this should really an XRL");
            m_xrl = str;
            m_offset = XRL_PREFIX.Length;
        }

        public virtual bool hasNext()
        {
            LOG.assertNotNull(m_xrl, "m_xrl");
            return m_offset < m_xrl.Length;
        }

        public virtual object next()
        {
            if (hasNext())
            {
                // The name runs from m_offset to the first '='.
                int index = m_xrl.IndexOf('=', m_offset);
                LOG.assertLog(index != - 1, "next(): must have non-empty value");

                // The first comma after '=' ends the value, so the value text itself must hold no
                // raw comma.
                int end1 = m_xrl.IndexOf(',', index + 1);
                LOG.assertLog(end1 != - 1, "next(): there should always be 3 parts to the value");
                int end2 = m_xrl.IndexOf(',', end1 + 1);

                // Searches from the second comma for the '&' that ends the type field; the last
                // entry runs to the end of the string.
                int end = m_xrl.IndexOf('&', end2);
                
                if (end == - 1)
                {
                    end = m_xrl.Length;
                }
                
                System.String name = m_xrl.Substring(m_offset, index - m_offset);
                System.String value = URLDecoder.decode(m_xrl.Substring(index + 1, (end1) - (index + 1)));
                System.String flagsField = m_xrl.Substring(end1 + 1, (end2) - (end1 + 1));
                System.String typeField = m_xrl.Substring(end2 + 1, (end) - (end2 + 1));
                
                // Int32.Parse uses the current culture and throws FormatException on text that is
                // not a number.
                int flags = System.Int32.Parse(flagsField);
                int type = System.Int32.Parse(typeField);
                
                System.Object val = null;
                switch (type)
                {
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_INTEGER:
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_LEGACYINT:
                        // If the OCA-type is an Int16 or Int32... unpack / return an Int32
                        val = System.Int32.Parse(value);
                        break;
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_LONG:
                        val = System.Int64.Parse(value);
                        break;
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_BOOLEAN:
                        // Any nonzero value reads as true.
                        val = ((System.Int32.Parse(value) == 0) ? false:true);
                        break;
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_DOUBLE:
                        // The DATE_TIME flag marks a double written from DateTime.ToOADate, turned
                        // back into a DateTime here.
                        if ((flags & Property.DATE_TIME) != 0)
                        {
                            // double was stored as the result from DateTime.toOADate()
                            val = System.DateTime.FromOADate(Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            val = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        break;
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_STRING_LIST:
                    case (int) BusinessObjects.Enterprise.Lib.Properties.DataType.E_STRING:
                        val = value;
                        break;
                    // Other type codes give an Output whose value is null.
                    default:
                        break;
                }
                
                int id = IDHelper.nameToID(name);
                
                System.Object output;
                // Skips the '&' so the next call starts at the following name.
                m_offset = end + 1;
                output = new Output(id, val, flags);
                return output;
            }
            else
            {
                return null;
            }
        }

        public virtual void remove()
        {
        }
    } //end XRLUnpacker
}
