// Packs a property bag and unpacks it again through each wire form, with the first commit's packers and unpackers.
using System;
using NUnit.Framework;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.OcaFramework.Tests
{
	[TestFixture]
	public class WireFormsTest
	{
		/// <summary>
		/// Whole-second timestamp shared by makeBag and check, so each wire form must bring the
		/// DateTime back equal to the value that went in.
		/// </summary>
		private static readonly DateTime WHEN = new DateTime(2026, 12, 10, 18, 30, 0);

		/// <summary>
		/// Builds a fresh bag holding one item of each value kind: a string full of characters that
		/// URL, XML and brace forms treat specially plus non-ASCII letters, an int, a long below
		/// the int range, a bool, a double with no exact binary form, a DateTime, an item named
		/// only by a digit, an empty string and a nested bag. That makes ten top-level items.
		/// </summary>
		private static PropertyBag makeBag()
		{
			PropertyBag pb = new PropertyBag();
			pb.addItem("SI_NAME", "a&b=c, {d} 50% +\u00e9\u4e2d", 0);
			pb.addItem("SI_ID", 4, 0);
			pb.addItem("SI_SIZE", -5000000000L, 0);
			pb.addItem("SI_ENABLED", true, 0);
			pb.addItem("SI_RATIO", 0.1, 0);
			pb.addItem("SI_UPDATE_TS", WHEN, 0);
			pb.addItem("1", 7, 0);
			pb.addItem("SI_FILE2", "report.rpt", 0);
			pb.addItem("SI_EMPTY", "", 0);
			// Adding a null value with Property.BAG makes the item a child bag; the two items
			// added through nested sit inside SI_PROCESSINFO, not beside it.
			PropertyBag nested = pb.addItem("SI_PROCESSINFO", null, Property.BAG).PropertyBag;
			nested.addItem("SI_KIND", "Folder", 0);
			nested.addItem("SI_PARENTID", 23, 0);
			return pb;
		}

		private static PropertyBag roundTrip(IBagPacker packer, IBagUnpacker unpacker)
		{
			// Each round trip packs its own makeBag, so one test cannot change the input of
			// another.
			object wire = packer.pack(makeBag(), IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, true);
			// The unpacker must be initialized with the wire value before PropertyBag.unpack pulls
			// items from it.
			unpacker.initialize(wire);
			PropertyBag pb = new PropertyBag();
			pb.unpack(unpacker);
			return pb;
		}

		// the same round trip under a culture whose decimal separator is a comma (de-DE)
		private static PropertyBag roundTripUnderCommaDecimals(IBagPacker packer, IBagUnpacker unpacker)
		{
			// The culture is saved and put back in finally, so a failing round trip still leaves
			// the thread's culture as it was for later tests.
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				return roundTrip(packer, unpacker);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		private static void check(PropertyBag pb)
		{
			Assert.AreEqual("a&b=c, {d} 50% +\u00e9\u4e2d", pb.GetString("SI_NAME"));
			Assert.AreEqual(4, pb.getItem("SI_ID").Value);
			Assert.AreEqual(-5000000000L, pb.getItem("SI_SIZE").Value);
			Assert.AreEqual(true, pb.getItem("SI_ENABLED").Value);
			Assert.AreEqual(0.1, pb.getItem("SI_RATIO").Value);
			Assert.AreEqual(WHEN, pb.getItem("SI_UPDATE_TS").Value);
			Assert.AreEqual(7, pb.GetInt("1"));
			Assert.AreEqual("report.rpt", pb.GetString("SI_FILE2"));
			Assert.AreEqual("", pb.GetString("SI_EMPTY"));
			PropertyBag nested = pb.GetPropertyBag("SI_PROCESSINFO");
			Assert.AreEqual("Folder", nested.GetString("SI_KIND"));
			Assert.AreEqual(23, nested.getItem("SI_PARENTID").Value);
			// Ten is the nine plain items plus SI_PROCESSINFO, so the nested bag's two items must
			// not come back flattened into the top level.
			Assert.AreEqual(10, pb.Count);
		}

		[Test]
		public void WireOb3()
		{
			check(roundTrip(new WireOb3Packer(), new WireOb3Unpacker()));
		}

		[Test]
		public void WireOb2()
		{
			check(roundTrip(new WireOb2Packer(), new WireOb2Unpacker()));
		}

		[Test]
		public void Xrl()
		{
			check(roundTrip(new XRLPacker(), new XRLUnpacker()));
			// The second pass runs under de-DE, where 0.1 formats as "0,1", so packer and unpacker
			// must agree on decimal text whatever the thread culture.
			check(roundTripUnderCommaDecimals(new XRLPacker(), new XRLUnpacker()));
		}

		[Test]
		public void WireWithAny()
		{
			check(roundTrip(new WirePacker(), new WireUnpacker()));
		}

		[Test]
		public void UrlAndObUrl()
		{
			// For the URL forms only the double, the name, the nested kind and the count are
			// checked; the double goes through the Double getter.
			Assert.AreEqual(0.1, roundTripUnderCommaDecimals(new URLPacker(), new URLUnpacker()).getItem("SI_RATIO").Double);
			PropertyBag pb = roundTrip(new URLPacker(), new URLUnpacker());
			Assert.AreEqual("a&b=c, {d} 50% +\u00e9\u4e2d", pb.GetString("SI_NAME"));
			Assert.AreEqual("Folder", pb.GetPropertyBag("SI_PROCESSINFO").GetString("SI_KIND"));
			Assert.AreEqual(10, pb.Count);
			pb = roundTrip(new ObURLPacker(), new ObURLUnpacker());
			Assert.AreEqual("a&b=c, {d} 50% +\u00e9\u4e2d", pb.GetString("SI_NAME"));
			Assert.AreEqual("Folder", pb.GetPropertyBag("SI_PROCESSINFO").GetString("SI_KIND"));
			Assert.AreEqual(10, pb.Count);
			PropertyBag named = new PropertyBag();
			// A bag holding only the CLASS_NAME item must round-trip that name as a plain string.
			named.addItem(ObURLPacker.CLASS_NAME, "WeltaRen.Folder");
			ObURLUnpacker unpacker = new ObURLUnpacker();
			unpacker.initialize(new ObURLPacker().pack(named, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, true));
			pb = new PropertyBag();
			pb.unpack(unpacker);
			Assert.AreEqual("WeltaRen.Folder", pb.GetString(ObURLPacker.CLASS_NAME));
		}

		[Test]
		public void WireOb2ThroughWireOb3()
		{
			WireOb3Unpacker unpacker = new WireOb3Unpacker();
			// A WireOb2 string is read by the WireOb3 unpacker, so the newer unpacker must still
			// accept the older form.
			unpacker.initialize(new WireOb2Packer().pack(makeBag(), IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, true));
			PropertyBag pb = new PropertyBag();
			pb.unpack(unpacker);
			Assert.AreEqual("a&b=c, {d} 50% +\u00e9\u4e2d", pb.GetString("SI_NAME"));
			Assert.AreEqual(4, pb.getItem("SI_ID").Value);
			Assert.AreEqual("Folder", pb.GetPropertyBag("SI_PROCESSINFO").GetString("SI_KIND"));
			Assert.AreEqual(10, pb.Count);
			// the same string through the IBagUnpacker interface, as the SDK's callers hold the unpacker
			check(roundTrip(new WireOb2Packer(), new WireOb3Unpacker()));
		}

		[Test]
		public void DeletedAndExcludedProperties()
		{
			PropertyBag pb = makeBag();
			// Setting a value to null marks the item as deleted; after unpacking it carries
			// Property.DELETE and a null value.
			pb.getItem("SI_NAME").Value = null;
			pb.getItem("SI_ID").setFlag(Property.HIDDEN);
			pb.addItem("SI_DATA", new byte[] { 1, 2 }).Value = null;
			// HIDDEN is passed as the third mask, and the item flagged HIDDEN (SI_ID) is left out
			// of the wire string altogether.
			String wire = (String) new WireOb3Packer().pack(pb, IBagPacker_Fields.DEFAULT_MASK, Property.HIDDEN, false);
			WireOb3Unpacker unpacker = new WireOb3Unpacker();
			unpacker.initialize(wire);
			PropertyBag back = new PropertyBag();
			back.unpack(unpacker);
			Assert.IsNull(back.getItem("SI_ID"));
			Assert.IsTrue(back.getItem("SI_NAME").isFlagSet(Property.DELETE));
			Assert.IsNull(back.getItem("SI_NAME").Value);
			Assert.IsNull(back.getItem("SI_DATA").Value);
		}
	}
}
