/*
 * Exercises the library's utility classes one test at a time: registry access, logging to a file,
 * message lookup, number, locale and date conversions, time zone IDs, command-line arguments, URL
 * encoding streams, collection helpers, resource lookup and URI parsing. Several tests touch state
 * outside the process: a registry key named after the fixture, the log file in the program's base
 * directory, the Parameters singleton and a celib folder there. The registry, Parameters and
 * resource tests remove what they add, so reruns start from the same state.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using BusinessObjects.CELIB.Conversion;
using BusinessObjects.Enterprise.Lib.CommandLine;
using BusinessObjects.Enterprise.Lib.Conversion;
using BusinessObjects.Enterprise.Lib.Holder;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.registry;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Lib.Test
{
	/// <summary>The utility jobs, each through its public classes as a caller uses them.</summary>
	[TestFixture]
	public class UtilityJobsTest
	{
		[Test]
		public void RegistryWritesReadsIteratesAndDeletes()
		{
			// The key is named after the fixture, and both values are deleted by the end so that a
			// rerun finds only what it writes.
			WeltaRenRegistry reg = new WeltaRenRegistry("UtilityJobsTest");
			Assert.IsTrue(reg.writeValue("Name", "value1"));
			Assert.IsTrue(reg.writeValue("Count", 42));
			Assert.IsTrue(reg.keyExists());
			Assert.AreEqual("value1", reg.readValue("Name"));
			// An integer value reads back as its decimal string.
			Assert.AreEqual("42", reg.readValue("Count"));
			Assert.AreEqual("dflt", reg.readValue("Missing", "dflt"));
			IntHolder type = new IntHolder();
			Assert.IsTrue(reg.getType("Count", type));
			// An int is stored as REG_DWORD.
			Assert.AreEqual(Registry.REG_DWORD, type.get_Renamed());

			Hashtable seen = new Hashtable();
			IEnumerator it = reg.values();
			while (it.MoveNext())
			{
				Registry.Pair p = (Registry.Pair) it.Current;
				seen[p.Key] = p.Value;
			}
			// Exactly two values are expected, so anything else left under the key fails this
			// check.
			Assert.AreEqual(2, seen.Count);
			Assert.AreEqual("value1", seen["Name"]);

			Assert.IsTrue(reg.deleteValue("Name"));
			// Deleting a missing value returns false rather than throwing.
			Assert.IsFalse(reg.deleteValue("Name"));
			Assert.IsNull(reg.readValue("Name"));
			reg.deleteValue("Count");
			// A key that does not exist under HKCU reports false.
			Assert.IsFalse(new Registry("NoSuchKey", "Software\\", Registry.HKCU).keyExists());
		}

		[Test]
		public void LoggerWritesTheRollingFileOfBasicXml()
		{
			// A fresh GUID makes the marker unique, so text from earlier runs cannot satisfy the
			// check.
			string marker = "logged " + Guid.NewGuid();
			TraceManager.getLogger(typeof(UtilityJobsTest)).error(marker);
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BusinessObjects.Enterprise.log");
			// FileShare.ReadWrite lets the file open even while another handle has it open for
			// writing.
			using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				StringAssert.Contains(marker, r.ReadToEnd());
			}
		}

		[Test]
		public void MessageLookupLogsNoError()
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BusinessObjects.Enterprise.log");
			// Only log text written after this length is searched; a missing file counts as length
			// 0.
			long start = File.Exists(file) ? new FileInfo(file).Length : 0;
			Assert.AreEqual("An error occurred in the SDK library.", ResMgr.GetString("SILib"));
			using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
			{
				r.BaseStream.Seek(start, SeekOrigin.Begin);
				// The lookup must not log anything that mentions ResMgr.
				StringAssert.DoesNotContain("ResMgr", r.ReadToEnd());
			}
		}

		[Test]
		public void ConversionsParseGoodInputAndReportBadInput()
		{
			Assert.AreEqual(-123, IntegerConversion.parseInteger("-123"));
			// parseInteger reports bad input as null, while parseInt and parseLong return 0.
			Assert.IsNull(IntegerConversion.parseInteger("12x"));
			Assert.AreEqual(0, IntegerConversion.parseInt("x"));
			Assert.AreEqual(9000000000L, LongConversion.parseLong("9000000000"));
			Assert.AreEqual(0L, LongConversion.parseLong("9x"));
			// The second argument is the radix: ff in base 16 is 255.
			Assert.AreEqual(255L, LongConversion.parseLong("ff", 16));
			Assert.AreEqual(7, ShortConversion.parseShort("7"));
			// 0x0407 and 0x0409 are the Windows locale IDs for German (Germany) and English
			// (United States); the neutral culture en maps to the latter.
			Assert.AreEqual(0x0407, LocaleConversion.convertToID(new CultureInfo("de-DE")));
			Assert.AreEqual(0x0409, LocaleConversion.convertToID(new CultureInfo("en")));
			// Dates are quoted as 'yyyy-MM-dd HH:mm:ss' in 24-hour time.
			Assert.AreEqual("'1999-12-31 23:59:59'", DateConversion.convertToQueryString(new DateTime(1999, 12, 31, 23, 59, 59), null));
			byte[] data = { 0, 1, 254, 255 };
			// The round trip covers the edge bytes 0 and 255.
			Assert.AreEqual(data, EncodeUtils.base64Decode(EncodeUtils.base64Encode(data)));
		}

		[Test]
		public void TimeZonesConvertToIDsAndBack()
		{
			Assert.AreEqual(0, TimeZoneConversion.convertToID(TimeZone.CurrentTimeZone));
			TimeZone berlin = TimeZoneConversion.convertToTimeZone(2);
			// Zone 2 is expected to be two hours ahead of UTC on a July date, and it maps back to
			// 2.
			Assert.AreEqual(TimeSpan.FromHours(2), berlin.GetUtcOffset(new DateTime(2027, 7, 1)));
			Assert.AreEqual(2, TimeZoneConversion.convertToID(berlin));
			Assert.AreEqual(1, TimeZoneConversion.convertToID(TimeZoneConversion.convertToTimeZone(1)));
			// IDs below ID_BASE carry a raw offset at two per minute: ID_BASE - 300 is -150
			// minutes, UTC-2:30, and it converts back to the same ID.
			TimeZone raw = TimeZoneConversion.convertToTimeZone(TimeZoneConversion.ID_BASE - 2 * 150);
			Assert.AreEqual(TimeSpan.FromMinutes(-150), raw.GetUtcOffset(new DateTime(2027, 7, 1)));
			Assert.AreEqual(TimeZoneConversion.ID_BASE - 300, TimeZoneConversion.convertToID(raw));
		}

		[Test]
		public void CommandLineWritesAndReadsArguments()
		{
			ArgsWriter args = new ArgsWriter("prog");
			args.setArg("port", "6400");
			args.setArg("name", "a b");
			Assert.AreEqual("6400", args.getValue("port"));
			// Names get a leading dash and stay in insertion order, and the value containing a
			// space stays one argument.
			Assert.AreEqual(new string[] { "prog", "-port", "6400", "-name", "a b" }, args.MainArgs);
			// Only the prefix is checked, because how "a b" is quoted is not asserted.
			StringAssert.StartsWith("prog -port 6400 -name ", args.CommandLine);

			// Parameters.Instance is shared across tests, so the property is removed again.
			Parameters.Instance.setProperty("utility.test", "on");
			Assert.AreEqual("on", Parameters.Instance.getProperty("utility.test"));
			Parameters.Instance.remove("utility.test");
			Assert.AreEqual("off", Parameters.Instance.getProperty("utility.test", "off"));
		}

		[Test]
		public void UrlEncodingStreamsRoundTrip()
		{
			// The text mixes a space, reserved ASCII, a Latin-1 letter and a character outside
			// Latin-1.
			string text = "a b%+,={}&$\u00e9\u20ac";
			StringWriter encoded = new StringWriter();
			new BusinessObjects.Enterprise.Lib.IO.URLEncodingWriter(encoded).Write(text);
			// A space becomes +, reserved ASCII becomes uppercase %XX, U+00E9 becomes a single
			// %E9, and U+20AC takes the %u20AC form.
			Assert.AreEqual("a+b%25%2B%2C%3D%7B%7D%26%24%E9%u20AC", encoded.ToString());
			MemoryStream bytes = new MemoryStream(System.Text.Encoding.ASCII.GetBytes(encoded.ToString()));
			char[] decoded = new char[text.Length];
			// One Read is expected to return the whole text; n is the number of chars decoded.
			int n = new BusinessObjects.Enterprise.Lib.IO.URLDecodingReader(new StreamReader(bytes)).Read(decoded, 0, decoded.Length);
			Assert.AreEqual(text, new string(decoded, 0, n));
		}

		[Test]
		public void CollectionsAreSortedAndShuffledInPlace()
		{
			ArrayList list = new ArrayList(new int[] { 3, 1, 2 });
			// A null comparer sorts in natural order, in place.
			SupportClassCELIB.CollectionsManager.Sort((ICollection) list, null);
			Assert.AreEqual(new int[] { 1, 2, 3 }, list.ToArray(typeof(int)));
			int[] numbers = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
			// Seed 1 makes the shuffle repeatable, so the order is known to change. Sorting
			// afterwards shows that nothing was lost or added.
			SupportClassCELIB.CollectionsManager.Shuffle((ICollection) numbers, new Random(1));
			Assert.AreNotEqual(new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, numbers);
			Array.Sort(numbers);
			Assert.AreEqual(new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, numbers);
		}

		[Test]
		public void ResourcesAreReadFromTheProgramsCelibFolder()
		{
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "celib");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "UtilityJobsTest.txt"), "found");
			try
			{
				// The resource is found by file name in the celib folder under the base directory.
				using (StreamReader r = new StreamReader(BusinessObjects.CELIB.classloader.ClassLoaderHelper.getResourceAsStream("UtilityJobsTest.txt")))
					Assert.AreEqual("found", r.ReadToEnd());
			}
			finally
			{
				// The folder is removed even when the assertion fails.
				Directory.Delete(folder, true);
			}
		}

		[Test]
		public void UrisParseTheirParts()
		{
			// The protocol runs up to the //, the path up to the ;, and the rest is
			// comma-separated KEY=value pairs with %20 decoded.
			OcaURI uri = new OcaURI("osca:iiop://cms01;SI_ID=4,SI_NAME=a%20b");
			Assert.AreEqual("osca:iiop", uri.Protocol);
			Assert.AreEqual("//cms01", uri.Path);
			Assert.AreEqual("4", uri.Properties.GetString("SI_ID"));
			Assert.AreEqual("a b", uri.Properties.GetString("SI_NAME"));
			// Without a ; the path is the whole remainder.
			Assert.AreEqual("//cms01", new OcaURI("osca:iiop://cms01").Path);
			// An http URI is refused with InvalidUriException.
			Assert.Throws<InvalidUriException>(delegate { new OcaURI("http://cms01"); });
		}
	}
}
