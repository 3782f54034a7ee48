/*
 * Builds one wire string from a PropertyBag: the Version tag, then each property that the include
 * and exclude masks let through, as its packed id, "=value" or "={nested bag}", a comma, and its
 * flags in 6-bit digits with the data type in the low digit. Properties are joined with '&'. The
 * first one follows the tag directly, because the "3&" tag already ends in '&'. Nested bags go
 * through NestedPacker, which returns this instance, so a subclass that overrides Version and
 * packID changes every level. WireOb2Packer does this. The only shared state is the static logger.
 */
using System;
using System.Globalization;
using System.Text;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;

namespace BusinessObjects.Enterprise.OcaFramework
{
	/// <summary> Packs a property bag into the 3rd version of the OCA wire
	/// string ("3&amp;id=value,flags&amp;..."), the form WireOb3Unpacker reads.
	/// </summary>
	public class WireOb3Packer : IBagPacker
	{
		/// <summary>
		/// Used only to report a value of an unexpected type.
		/// </summary>
		private static readonly ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(WireOb3Packer).FullName);

		/// <summary>
		/// Returning this makes nested bags use the same Version tag and id form as the outer bag.
		/// </summary>
		public virtual IBagPacker NestedPacker
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Written at the start of the string at every nesting level, so a nested bag reads
		/// "={3&amp;...}".
		/// </summary>
		protected internal virtual String Version
		{
			get
			{
				return "3&";
			}
		}

		/// <summary>
		/// Passes IBagPacker_Fields.DEFAULT_MASK as both the clear mask and the set mask.
		/// </summary>
		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive)
		{
			return pack(properties, includeMask, excludeMask, recursive, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK);
		}

		public virtual object pack(PropertyBag properties, int includeMask, int excludeMask, bool recursive, int clearMask, int setMask)
		{
			// Seeding the builder with the tag means an empty bag, or one with every property
			// excluded, still packs to "3&".
			StringBuilder w = new StringBuilder(Version);
			bool first = true;
			foreach (Property prop in properties)
			{
				int rawFlags = prop.getFlags();
				// An excluded property writes nothing, not even a separator, so first stays true
				// until a property is written.
				if (FlagHelper.isPropertyExcluded(includeMask, excludeMask, rawFlags))
					continue;

				if (!first)
					w.Append('&');
				first = false;
				// Virtual, so WireOb2Packer writes names here instead of the encoded ids.
				w.Append(packID(prop.ID));

				int dataType = 0;
				if (prop.IsContainer)
				{
					// Without recursion, nested bags get the default masks. The clear and set
					// masks are passed down in either case.
					int includeMask2 = (recursive) ? includeMask : IBagPacker_Fields.DEFAULT_MASK;
					int excludeMask2 = (recursive) ? excludeMask : IBagPacker_Fields.DEFAULT_MASK;
					w.Append("={").Append(NestedPacker.pack(prop.PropertyBag, includeMask2, excludeMask2, recursive, clearMask, setMask)).Append('}');
					dataType = (int) DataType.E_NULL;
				}
				else
				{
					// A null value leaves dataType at 0 and writes no "=value", only "id,flags".
					object value_Renamed = prop.Value;
					if (value_Renamed is System.Int32)
					{
						dataType = (int) DataType.E_INTEGER;
					}
					else if (value_Renamed is System.Int64)
					{
						dataType = (int) DataType.E_LONG;
					}
					else if (value_Renamed is System.Boolean)
					{
						dataType = (int) DataType.E_BOOLEAN;
						// Written as 1 or 0, under E_BOOLEAN.
						value_Renamed = ((bool) value_Renamed) ? 1 : 0;
					}
					else if (value_Renamed is System.Double)
					{
						dataType = (int) DataType.E_DOUBLE;
						// "R" with the invariant culture gives a round-trip text with a '.'
						// decimal point, whatever the current culture is.
						value_Renamed = ((double) value_Renamed).ToString("R", CultureInfo.InvariantCulture);
					}
					else if (value_Renamed is System.DateTime)
					{
						// stored as DateTime.ToOADate(), the DATE_TIME flag marks it
						dataType = (int) DataType.E_DOUBLE;
						value_Renamed = ((DateTime) value_Renamed).ToOADate().ToString("R", CultureInfo.InvariantCulture);
					}
					else if (value_Renamed is System.String)
					{
						dataType = (int) DataType.E_STRING;
						value_Renamed = URLEncoder.encode((string) value_Renamed);
					}
					else if (value_Renamed != null)
					{
						// The value is still appended as its ToString text, with data type 0.
						LOG.assertLog(false, "unexpected datatype");
					}
					if (value_Renamed != null)
						w.Append('=').Append(value_Renamed);
				}

				w.Append(',');
				// The masks apply first, then bits 0-7 are cleared and the data type goes into
				// them. Example: a bag property with raw flags 0x08000000 and type 63 becomes
				// 0x0800003F. Bits 6-7 stay 0 because no data type exceeds 63.
				packFlags(w, ((rawFlags & ~clearMask) | setMask) & ~0xFF | dataType);
			}
			return w.ToString();
		}

		/// <summary> Writes the flags in 6-bit digits: bits 26-31, 20-25, 14-19, 8-13 (trailing zero
		/// digits dropped), then the data type in bits 0-5.
		/// </summary>
		private void packFlags(StringBuilder w, int flags)
		{
			// Example 0x0800003F: the digits for bits 8-13, 14-19 and 20-25 are all 0, so n drops
			// to 1. Bits 26-31 give 2, written as '2', and the type 63 is written as 'z', giving
			// "2z". The top digit is always written.
			int n = 4;
			while (n > 1 && ((flags >> (32 - 6 * n)) & 0x3F) == 0)
				n--;
			for (int i = 0; i < n; i++)
				w.Append(packBits((flags >> (26 - 6 * i)) & 0x3F));
			w.Append(packBits(flags & 0x3F));
		}

		/// <summary>
		/// Maps 0-9 to '0'-'9', 10 to '?', 11 to '@', 12-37 to 'A'-'Z' and 38-63 to 'a'-'z'. The
		/// masked callers pass only 0-63.
		/// </summary>
		private static char packBits(int bits)
		{
			if (bits < 10)
				return (char) ('0' + bits);
			else if (bits == 10)
				return '?';
			else if (bits == 11)
				return '@';
			else if (bits < 38)
				return (char) ('A' + bits - 12);
			return (char) ('a' + bits - 38);
		}

		private static String encode64(int value_Renamed)
		{
			// Builds the digits most significant first. Example: 100 = 1·64 + 36, which gives
			// "1Y". Zero still yields "0" because the loop body runs once.
			String s = "";
			do
			{
				s = packBits(value_Renamed & 0x3F) + s;
				// The unsigned shift makes a negative value end after six digits instead of
				// looping forever.
				value_Renamed = (int) ((uint) value_Renamed >> 6);
			}
			while (value_Renamed != 0);
			return s;
		}

		/// <summary> Wire form of an id: ".index", "0" + array base + index, "_name"
		/// for ids defined at run time, else the regular id ("/" keeps a leading 0 apart).
		/// </summary>
		protected internal virtual String packID(int id)
		{
			if (IDHelper.isIndex(id))
			{
				return "." + encode64(IDHelper.toWiredIndex(id));
			}
			else if (IDHelper.isArray(id))
			{
				int[] wired = IDHelper.toWiredArray(id);
				return "0" + packBits(wired[0]) + encode64(wired[1]);
			}
			else if (IDHelper.isRegular(id))
			{
				String s = encode64(IDHelper.toWiredRegular(id));
				// encode64 starts with '0' only for the value 0. That "0" would read as the array
				// form, so it is written as "/0".
				return s[0] == '0' ? "/" + s : s;
			}
			return "_" + IDHelper.idToName(id);
		}
	}
}
