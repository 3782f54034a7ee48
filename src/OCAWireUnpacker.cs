/*
 * Unpacks a property bag received as an array of CORBA Oca.property entries, turning each entry's
 * Any into a .NET value and returning it as an Output. After initialize stores the array, MoveNext
 * only tests whether entries remain, and each read of Current converts the entry at m_index and
 * then advances the index. An entry whose Any holds a type the switch does not handle comes back
 * as Output.UNSUPPORTEDTYPE. Nested bags are read by the string-format version-3 unpacker that the
 * factory returns.
 */
using System;
using System.Collections;
using BusinessObjects.CELIB.Conversion;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using Oca = BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary>
	/// Summary description for WireUnpacker.
	/// </summary>
    public class WireUnpacker : IBagUnpacker, IEnumerator
	{
		public virtual IBagUnpackerFactory NestedUnpackerFactory
		{
			get
			{
				return s_unpackerFactory;
			}
		}
		
		private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(WireUnpacker).FullName);
		
		/// <summary>
		/// One factory instance is shared by every WireUnpacker.
		/// </summary>
		private static readonly IBagUnpackerFactory s_unpackerFactory = new WireUnpackerFactory();
		
        private Oca.property[] m_properties = null;
		private int m_index;
		
		private class WireUnpackerFactory: IBagUnpackerFactory
		{
			
			public virtual IBagUnpacker makeUnpacker()
			{
				// Nested bags inside the CORBA array are read with the string-format unpacker, not
				// with another WireUnpacker.
				return new WireOb3Unpacker();
			}
		}
		
		public WireUnpacker()
		{
            m_properties = null;
		}
		
        public virtual void initialize(object src)
		{
			LOG.assertLog(src is Oca.property[], "initialize(): source must be CORBA property array");
			
            m_properties = (Oca.property[]) src;
			// Starts at the first entry; initialize must run before MoveNext or Current, both of
			// which read m_properties.
			m_index = 0;
		}

		/// <summary>
		/// Determines whether there is a next item or not.
		/// </summary>
		/// <returns>bool</returns>
		public bool MoveNext()
		{
			return m_index < m_properties.Length;
		}

        public void Reset()
        {
            m_index = 0;
        }

        public object Current
        {
            get
            {
                Output output;

                // Past the last entry, Current returns null.
                if (MoveNext())
                {
                    Oca.property next = m_properties[m_index];
                    Object value_Renamed = null;
                    
                    // The Any's type-code kind number is compared directly with DataType values.
                    switch (next.value_Renamed.type().kind().value_Renamed())
                    {
                        case (int) DataType.E_INTEGER:
                            // CORBA long is 32 bits and longlong 64 bits; short values in the
                            // legacy-int case also become 32-bit integers.
                            value_Renamed = IntegerConversion.getDefaultInteger(next.value_Renamed.extract_long());
                            break;
                        case (int) DataType.E_LONG:
                            value_Renamed = LongConversion.getDefaultLong(next.value_Renamed.extract_longlong());
                            break;
                        case (int) DataType.E_STRING:
                            value_Renamed = next.value_Renamed.extract_wstring();
                            break;
                        case (int) DataType.E_LEGACYINT:
                            value_Renamed = IntegerConversion.getDefaultInteger(next.value_Renamed.extract_short());
                            break;
                        case (int) DataType.E_BOOLEAN:
                            value_Renamed = (next.value_Renamed.extract_boolean() == true)?true:false;
                            break;
                        case (int) DataType.E_DOUBLE:
                            // The DATE_TIME flag on the property turns the double back into a
                            // DateTime, reversing the ToOADate done when packing.
                            if ((next.flag & Property.DATE_TIME) != 0)
                            {
                                // double was stored as the result from DateTime.toOADate()
                                double db = next.value_Renamed.extract_double();
                                value_Renamed = System.DateTime.FromOADate(db);
                            }
                            else
                            {
                                value_Renamed = next.value_Renamed.extract_double();
                            }
                            break;
                        // This kind carries a narrow CORBA string, read with extract_string rather
                        // than extract_wstring.
                        case (int) DataType.E_EXTERNALREFTYPECODE:
                            value_Renamed = next.value_Renamed.extract_string();
                            break;
                        // Only sequences of narrow or wide strings are extracted; any other
                        // element kind, or a BadKind from the type code, leaves the value null.
                        case (int) DataType.E_SEQUENCE:
                            try
                            {
                                switch (next.value_Renamed.type().content_type().kind().value_Renamed())
                                {
                                    case (int) DataType.E_EXTERNALREFTYPECODE:
                                        value_Renamed = CORBASeqHelper.extractString(next.value_Renamed);
                                        break;
                                    case (int) DataType.E_STRING:
                                        value_Renamed = CORBASeqHelper.extractWString(next.value_Renamed);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (BusinessObjects.ThirdParty.OMG.CORBA.TypeCodePackage.BadKind)
                            {
                                // this shouldn't happen.
                            }
                            break;
                        default:
                            break;
                    }
                    

                    // The index moves on even for unsupported entries, so one such entry does not
                    // stall the iteration.
                    m_index++;
                    // A null value, from any unhandled kind, is reported as UNSUPPORTEDTYPE
                    // instead of an Output carrying null.
                    if (value_Renamed != null)
                        output = new Output(IDHelper.nameToID(next.name), value_Renamed, next.flag);
                    else
                        output = Output.UNSUPPORTEDTYPE;
                }
                else
                {
                    output = null;
                }

                return output; // IEnumeration.Current
            }
        }

        public virtual void remove()
		{
		}
	} //end WireUnpacker
}
