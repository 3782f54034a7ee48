/*
 * Serializes a PropertyBag into one line of text: the class-name property first if present, then a
 * '?', then name=value pairs joined by a delimiter character. pack is a thin wrapper that runs
 * packToStream into a StringWriter and returns the text. Property names come from
 * IDHelper.idToName. Nested bags are packed again through NestedPacker and written through the
 * URLEncodingWriter, the same writer used for string values, so ObURLUnpacker can decode them with
 * URLDecoder.decode.
 */
using System;
using System.IO;
using System.Globalization;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.Lib.Properties 
{
	/// <summary> 
	/// Default bag packer.  It uses the following format to pack a prop bag into a
	/// string:
	/// 
	///  <code> PropID1=<value1>(&PropID2=<value2 &ProID3=<value3>...)</code>
	/// 
	/// </summary>
	public class ObURLPacker : IStreamBagPacker, IBagPacker 
	{
		private static readonly ILogger LOG = 
			TraceManager.getLogger(typeof(ObURLPacker).FullName);

		/// <summary>
		/// IDHelper.define returns the ID for this name and allocates a run-time ID the first time
		/// the name is seen.
		/// </summary>
		public static readonly int CLASS_NAME =
			IDHelper.define("SI_ADMIN_MOCK_PROPERTY_CLASS_NAME");

		/// <summary>
		/// Separates name=value pairs in the output; the parameterless constructor uses '&amp;'.
		/// </summary>
		private readonly char m_delimiter;

		/// <summary> Simply returns <code>this</code>.
		/// 
		/// </summary>
		/// <returns>  <code>this</code>
		/// 
		/// </returns>
		public IBagPacker NestedPacker 
		{
			get 
			{
				// Nested bags are packed in this same format and with this same delimiter.
				return this;
			}
		}


		public ObURLPacker() 
		{
			m_delimiter = '&';
		}

		/// <summary> 
		/// <param name="delimiter">  </param>
		/// </summary>
		public ObURLPacker(char delimiter) 
		{
			m_delimiter = delimiter;
		}

		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive) 
		{
			StringWriter stringWriter = new StringWriter();
			packToStream(properties, includeMask, excludeMask, recursive, stringWriter);
			return stringWriter.ToString();
		}

		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w) 
		{
			try 
			{
				Property cn = properties.getItem(CLASS_NAME);
				Lib.IO.URLEncodingWriter uEncWriter = new Lib.IO.URLEncodingWriter(w);

				int written = 0;
				// Hidden values count here as well, and this total decides whether '?' and each
				// trailing delimiter are written.
				int allCount = properties.Count + properties.hiddenValues().Count;

				if (cn != null) 
				{
					// The class name is written raw, not through the encoding writer, and it is
					// counted as the first item written.
					w.Write((string)cn.Value);

					// do not write '?' if we have no other properties
					// for legacy URL backward compatibility
					if (allCount > 1)
						w.Write('?');

					written++;
				}

				foreach (Property p in properties) 
				{
					// Properties rejected by the include/exclude masks produce no output at all.
					if (FlagHelper.isPropertyExcluded(includeMask, excludeMask, p.getFlags())) 
					{
						// Skip excluded property
					}
					else if (p.ID == CLASS_NAME) 
					{
						// Skip the class name, as it needs to be first
					}
					else 
					{
						// For example, with the class name plus A=1 and B=2, allCount is 3: after
						// the class name written is 1, so A gets a delimiter (1 < 2) and B does
						// not (2 < 2), giving "Cls?A=1&B=2".
						var hasMoreProperties = written < ((allCount) - 1);

						// IDs with no known name come out in the #n# form, which IDHelper.nameToID
						// maps back to the same ID.
						w.Write(IDHelper.idToName(p.ID));
						w.Write('=');
							
						if (p.IsContainer) 
						{
							PropertyBag pb = p.PropertyBag;

							IBagPacker packer = NestedPacker;

							// When not recursive, nested bags are packed with the default masks
							// instead of the caller's masks.
							int nestedIncludeMask = recursive ? includeMask : IBagPacker_Fields.DEFAULT_MASK;

							int nestedExcludeMask = recursive ? excludeMask : IBagPacker_Fields.DEFAULT_MASK;

							// A streaming packer writes straight into the encoding writer; any
							// other packer's result is turned into a string first.
							if (packer is IStreamBagPacker) 
							{
								((IStreamBagPacker)packer).packToStream(
									pb, 
									nestedIncludeMask,
									nestedExcludeMask, 
									recursive, 
									uEncWriter);
							}
							else 
							{
								uEncWriter.Write(packer.pack(pb, nestedIncludeMask, nestedExcludeMask, recursive).ToString());
							}
						}
						else 
						{
							object v = p.Value;
							// A null value leaves "name=" with nothing after it, and types not
							// listed below also write no value.
							if (v == null) 
							{
								// Do not write anything
							}
							else if (v is Int32) 
							{
								w.Write(v.ToString());
							}
							else if (v is Int64) 
							{
								w.Write(v.ToString());
							}
							else if (v is Boolean) 
							{
								// Booleans are written as the single digits 1 and 0.
								w.Write((bool)v ? '1' : '0');
							}
							else if (v is Double) 
							{
								double d = (double)v;
								// The invariant culture keeps '.' as the decimal separator
								// whatever the current locale is.
								w.Write(d.ToString(CultureInfo.InvariantCulture));
							}
							else if (v is String) 
							{
								// Strings are the only plain values that go through the encoding
								// writer; numbers are written directly.
								uEncWriter.Write((string)v);
							}
							else if (v is DateTime) 
							{
								// Dates are written as OLE Automation date numbers, which is the
								// form the Property.Date getter parses back.
								double d = ((DateTime)v).ToOADate();
								w.Write(d.ToString(CultureInfo.InvariantCulture));
							}
						}
						
						if (hasMoreProperties)
							w.Write(m_delimiter);

						written++;
					}
				}
			}
			catch (IOException ioex) 
			{
				// An IOException is only logged, so the caller may receive partial output.
				LOG.error("packToStream(): shouldn't happen", ioex);
			}
		}

		/// <summary>
		/// These overloads ignore clearMask and setMask and delegate to the basic form.
		/// </summary>
		public virtual void packToStream(PropertyBag properties, int includeMask, int excludeMask, bool recursive, TextWriter w, int clearMask, int setMask) 
		{
			packToStream(properties, includeMask, excludeMask, recursive, w);
		}

		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask) 
		{
			return pack(properties, includeMask, excludeMask, recursive);
		}
	}
}
