/*
 * Serializes a PropertyBag as name=value pairs joined by a delimiter, skipping any property that
 * the include and exclude masks exclude. pack builds a string from packToStream's output.
 * NestedPacker packs container properties into the same stream. The overloads that take clearMask
 * and setMask ignore those masks.
 */
using System;
using System.IO;
using System.Globalization;
using BusinessObjects.Enterprise.Lib.IO;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.Properties
{
	/// <summary>
	/// A class that packs a PropertyBag to an URL
	/// </summary>
	public class URLPacker : IStreamBagPacker, IBagPacker
	{
		private readonly char m_delimiter = '&';

		private static readonly ILogger LOG = TraceManager.getLogger(typeof(URLPacker).FullName);

		private static char TRUE_CHAR = '1';

		private static char FALSE_CHAR = '0';

		/// <summary>
		/// Returns this packer, so nested bags use the same format and delimiter. A subclass can
		/// override it to pack nested bags differently.
		/// </summary>
		public virtual IBagPacker NestedPacker
		{
			get
			{
				return this;
			}
		}

		public URLPacker()
		{
		}

		public URLPacker(char delimiter)
		{
			m_delimiter = delimiter;
		}

		#region IBagPacker Members

		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive)
		{
			StringWriter st = new StringWriter();			
			packToStream( properties, includeMask, excludeMask, recursive, st );
			
			return st.ToString();
		}
		#endregion

		#region IStreamBagPacker Members

		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w)
		{
			try 
			{
				// Nested bag output and string values go through this wrapper around w. Names,
				// delimiters, '=' and numeric values are written to w directly.
				URLEncodingWriter uEncWriter = new URLEncodingWriter(w);
				bool first = true;
				foreach (Property property in properties)
				{
					if (FlagHelper.isPropertyExcluded(includeMask, excludeMask, property.Flags))
					{
						continue;
					}

					if (!first)
					{
						w.Write(m_delimiter);
					}
					else
					{
						first = false;
					}

					// The name and '=' are written before the value is examined, so a null value
					// or an unhandled type leaves 'name=' with nothing after it.
					w.Write(IDHelper.idToName(property.ID));
					w.Write('=');

					if (property.IsContainer)
					{
						PropertyBag bag = property.PropertyBag;
						IBagPacker pack = NestedPacker;

						// Without recursion, the nested bag is packed with DEFAULT_MASK instead of
						// the caller's masks.
						int im = recursive ? includeMask : IBagPacker_Fields.DEFAULT_MASK;
						int em = recursive ? excludeMask : IBagPacker_Fields.DEFAULT_MASK;

						// A streaming packer writes straight into the wrapper. Otherwise, its
						// packed result is converted to a string and written through the wrapper.
						if (pack is IStreamBagPacker)
						{
							((IStreamBagPacker) pack).packToStream(bag, 
								im, 
								em,
								recursive,
								uEncWriter);
						}
						else
						{
							uEncWriter.Write(pack.pack(bag, im, em, recursive).ToString());
						}
					}
					else
					{
						Object value = property.Value;
						if (value == null)
						{
							continue;
						}
						else if (value is Int32)
						{
							w.Write(value.ToString());
						}
						else if (value is long)
						{
							w.Write(value.ToString());
						}
						else if (value is bool)
						{
							// NOTE: Java seems to prefer '1' vs  'true'
							w.Write(((bool) value) ? TRUE_CHAR : FALSE_CHAR);
						}
						else if (value is double)
						{
							// Invariant culture keeps '.' as the decimal separator whatever the
							// thread culture, so 2.5 is written as "2.5".
							w.Write(((double) value).ToString(CultureInfo.InvariantCulture));
						}
						else if (value is string)
						{
							uEncWriter.Write((string) value);
						}
						else if (value is DateTime)
						{
							// Dates are written as their OLE Automation double value, in invariant
							// format.
							double dateDbl = ((DateTime) value).ToOADate();
							//NOTE: generally this is the prefered way to serialzing dateTime
							w.Write(dateDbl.ToString(CultureInfo.InvariantCulture));
						}
					} //if
				} //foreach
			}
			catch (IOException e)
			{
				// An IOException is logged and swallowed, leaving whatever was already written in
				// w.
				LOG.error("packToStream(): this shouldn't happen", e);
			}
		}

		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w, int clearMask, int setMask)
		{
			// This can just call packToStream(), since we're not implementing 
			// the feature requested
			packToStream(properties, includeMask, excludeMask, recursive, w);
		}

		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask)
		{
			return pack(properties, includeMask, excludeMask, recursive);
		}
		#endregion
	}
}
