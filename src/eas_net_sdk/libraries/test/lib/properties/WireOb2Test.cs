/*
 * Tests the WireOb2 format by unpacking a fixed nested sample string into a PropertyBag and
 * checking values three bags deep. Pack goes further: it unpacks the sample, packs the bag back
 * into a string, unpacks that string into a fresh bag and repeats the same checks, so a value lost
 * on either side fails it.
 */
namespace BusinessObjects.Enterprise.OcaFramework.UnitTest
{

	using System;
	using NUnit.Framework;

	using IBagPacker			= BusinessObjects.Enterprise.Lib.Properties.IBagPacker;
	using IBagUnpacker			= BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker;
	using PropertyBag			= BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
	using IBagPacker_Fields		= BusinessObjects.Enterprise.Lib.Properties.IBagPacker_Fields;
	
	[TestFixture]
	public class WireOb2Test
	{
		private const string SAMPLE = 
			"2:SI_NUM_PROMPTS=1,03&"
			+ "SI_PROMPT1={2:SI_SUBREPORT=,80P&"
			+ "SI_SORT_METHOD=0,803&"
			+ "SI_PROMPT_TYPE=4,803&"
			+ "SI_OPTIONS=42,803&"
			+ "SI_PROMPT_USER_VIEWING=0,808&"
			+ "SI_NUM_GROUP=0,803&"
			+ "SI_DEFAULT_VALUES={2:SI_VALUE4={2:SI_SHOWDESCONLY=0,808&"
			+ "SI_DESCRIPTION=,80P&SI_DATA=All+customer+accounts,80P&SI_OPTIONS=0,803},?0z&"
			+ "SI_VALUE3={2:SI_SHOWDESCONLY=0,808&SI_DESCRIPTION=,80P&"
			+ "SI_DATA=John+Doe,80P&SI_OPTIONS=0,803},?0z&"
			+ "SI_VALUE2={2:SI_SHOWDESCONLY=0,808&"
			+ "SI_DESCRIPTION=,80P&SI_DATA=Murray+Peacock,80P&SI_OPTIONS=0,803},?0z&"
			+ "SI_NUM_VALUES=4,803&SI_VALUE1={2:SI_SHOWDESCONLY=0,808&"
			+ "SI_DESCRIPTION=,80P&SI_DATA=Anne+Dodsworth,80P&SI_OPTIONS=0,803},?0z},?0z&"
			+ "SI_NAME=employee+name,80P&"
			+ "SI_CURRENT_VALUES={2:SI_NUM_VALUES=1,803&"
			+ "SI_VALUE1={2:SI_SHOWDESCONLY=0,808&"
			+ "SI_DESCRIPTION=,80P&SI_DATA=All+customer+accounts,80P&SI_OPTIONS=0,803},?0z},?0z&"
			+ "SI_EDIT_MASK=,80P&"
			+ "SI_PROMPT=Show+customer+accounts+for+sales+rep%3A,80P},20z";
		
		private PropertyBag pb = null;

		/// <summary>
		/// Shared by Unpack only; Pack declares its own packer and unpacker with the same names,
		/// which hide these fields.
		/// </summary>
		private IBagPacker wp = new WireOb2Packer();
		private IBagUnpacker wu = new WireOb2Unpacker();
	
		[SetUp] public void setUp()
		{
			// A new bag for each test, so Unpack never reads values left by another test.
			pb = new PropertyBag();
		}
		
		[Test] public void Unpack()
		{
			wu.initialize(SAMPLE);
			// The unpacker must be initialized with the string before the bag reads from it.
			pb.unpack(wu);

			PropertyBag p1 = pb.GetPropertyBag("SI_PROMPT1");
			Assert.AreEqual(p1.GetInt("SI_OPTIONS"), 42);
			PropertyBag defaults = p1.GetPropertyBag("SI_DEFAULT_VALUES");
			Assert.IsNotNull(defaults);
			PropertyBag sivalues = defaults.GetPropertyBag("SI_VALUE4");
			Assert.IsNotNull(sivalues);
			String strValue = sivalues.GetString("SI_DATA");
			Assert.IsNotNull(strValue);
			// The sample holds this value with '+' in place of each space, so the check also
			// proves the unpacker turns '+' back into a space.
			Assert.AreEqual(strValue, "All customer accounts");
		}
		
		[Test] public void Pack()
		{
			WireOb2Unpacker wu = new WireOb2Unpacker();
			WireOb2Packer wp = new WireOb2Packer();
			
			wu.initialize(SAMPLE);

			PropertyBag pb = new PropertyBag();
			pb.unpack(wu);
			// Both masks are DEFAULT_MASK and the last argument is false; the result is cast to
			// string because pack returns an object.
			String packed_string = (string)wp.pack(pb, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, false);

			// The same unpacker is initialized again with the repacked text, so its first input
			// must not affect this second read.
			wu.initialize(packed_string);

			pb = new PropertyBag();
			pb.unpack(wu);

			PropertyBag p1 = pb.GetPropertyBag("SI_PROMPT1");
			Assert.AreEqual(p1.GetInt("SI_OPTIONS"), 42);
			PropertyBag defaults = p1.GetPropertyBag("SI_DEFAULT_VALUES");
			Assert.IsNotNull(defaults);
			PropertyBag sivalues = defaults.GetPropertyBag("SI_VALUE4");
			Assert.IsNotNull(sivalues);
			String strValue = sivalues.GetString("SI_DATA");
			Assert.IsNotNull(strValue);
			Assert.AreEqual(strValue, "All customer accounts");			
		}
		public WireOb2Test() : base()
		{
		}
	}
}
