// Stands in for the CMS: its side of the property-bag wire formats (WireOb3 "3&NAME=value,flags&...", URL "NAME=value&...").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Stubs
{
	public static class WireOb
	{
		// data types (their CORBA TCKind codes) and flags as WireOb3Unpacker reads them
		private const int INTEGER = 3, DOUBLE = 7, BOOLEAN = 8, LONG = 23, STRING = 27, NESTED = 63;
		private const int DATE_TIME = 1 << 28, BAG = 1 << 27;

		/// <summary>Packs a bag, nested bags inside braces, names written as "_NAME".</summary>
		public static string Pack(Bag bag)
		{
			StringBuilder b = new StringBuilder("3&");
			bool first = true;
			foreach (KeyValuePair<string, object> e in bag)
			{
				if (e.Value == null)
					continue;
				if (!first)
					b.Append('&');
				first = false;
				int type;
				string value = text(e.Value, out type);
				b.Append('_').Append(e.Key).Append('=').Append(value).Append(',');
				int high = (type >> 26) & 63;
				if (high != 0)
					b.Append(digit(high));
				b.Append(digit(type & 63));
			}
			return b.ToString();
		}

		private static string text(object v, out int type)
		{
			if (v is Bag) { type = BAG | NESTED; return "{" + Pack((Bag) v) + "}"; }
			if (v is bool) { type = BOOLEAN; return (bool) v ? "1" : "0"; }
			if (v is int || v is short) { type = INTEGER; return Convert.ToString(v, CultureInfo.InvariantCulture); }
			if (v is long) { type = LONG; return Convert.ToString(v, CultureInfo.InvariantCulture); }
			if (v is double) { type = DOUBLE; return ((double) v).ToString("R", CultureInfo.InvariantCulture); }
			if (v is DateTime) { type = DATE_TIME | DOUBLE; return ((DateTime) v).ToOADate().ToString("R", CultureInfo.InvariantCulture); }
			type = STRING;
			return URLEncoder.encode(Convert.ToString(v, CultureInfo.InvariantCulture));
		}

		private static char digit(int bits)
		{
			if (bits < 10) return (char) ('0' + bits);
			if (bits == 10) return '?';
			if (bits == 11) return '@';
			if (bits < 38) return (char) ('A' + bits - 12);
			return (char) ('a' + bits - 38);
		}

		/// <summary>Packs a flat bag in the URL form: NAME=value&amp;...</summary>
		public static string Url(Bag bag)
		{
			StringBuilder b = new StringBuilder();
			foreach (KeyValuePair<string, object> e in bag)
			{
				if (b.Length > 0)
					b.Append('&');
				object v = e.Value is bool ? ((bool) e.Value ? 1 : 0) : e.Value;
				b.Append(e.Key).Append('=').Append(URLEncoder.encode(Convert.ToString(v, CultureInfo.InvariantCulture)));
			}
			return b.ToString();
		}

		/// <summary>Reads a WireOb3 string through the SDK's own unpacker into a bag of names.</summary>
		public static Bag Unpack(string wire)
		{
			PropertyBag pb = new PropertyBag();
			IBagUnpacker unpacker = new BusinessObjects.Enterprise.OcaFramework.WireOb3Unpacker();
			unpacker.initialize(wire);
			pb.unpack(unpacker);
			return toBag(pb);
		}

		private static Bag toBag(PropertyBag pb)
		{
			Bag bag = new Bag();
			foreach (int id in pb.Keys)
			{
				Property p = pb.getItem(id);
				bag[IDHelper.idToName(id)] = p.IsContainer ? toBag(p.PropertyBag) : p.Value;
			}
			return bag;
		}
	}
}
