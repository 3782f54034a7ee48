/*
 * Tests the WireOb3 format by unpacking sample strings into PropertyBags and packing them back. In
 * SAMPLE the keys are short codes, yet the assertions look values up by full names such as
 * SI_PROMPT1 and SI_OPTIONS; they pass only if lookups by those names reach the values stored
 * under the sample's keys. testPack2 checks a full round trip by comparing the bag's ToString
 * output before and after, and then comparing four property ids with PropertyBagComparator.
 */
namespace BusinessObjects.Enterprise.OcaFramework.UnitTest
{
	
	using System;
	using NUnit.Framework;
	// Property 
	using PropertyBag	= BusinessObjects.Enterprise.Lib.Properties.PropertyBag;
	using IBagPacker_Fields = BusinessObjects.Enterprise.Lib.Properties.IBagPacker_Fields;

	[TestFixture]
	public class WireOb3Test
	{
		public const string SAMPLE = 
			"3&.1=20,03&"
			+ "_OLD_STYLE=1,03&s1D=1,03&"
			+ "091={3&"
			+ "1Q,80P&1P=,803&"
			+ "1H=4,803&V=42,803&"
			+ "1Z=,808&1A=,803&"
			+ "k={3&"
			+ "0?4={3&"
			+ "1O=0,808&H=,80P&"
			+ "W=All+customer+accounts,80P&V=0,803},?0z&"
			+ "0?3={3&"
			+ "1O=0,808&H=,80P&"
			+ "W=John+Doe,80P&V=0,803},?0z&"
			+ "0?2={3&"
			+ "1O=0,808&H=,80P&"
			+ "W=Murray+Peacock,80P&V=0,803},?0z&"
			+ "1U=4,803&0?1={3&"
			+ "1O=0,808&H=,80P&"
			+ "W=Anne+Dodsworth,80P&V=0,803},?0z},?0z&"
			+ "1?=employee+name,80P&"
			+ "1S={3&"
			+ "1U=1,803&0?1={3&"
			+ "1O=0,808&H=,80P&"
			+ "W=All+customer+accounts,80P&V=0,803},?0z},?0z&"
			+ "16=,80P&"
			+ "36=Show+customer+accounts+for+sales+rep%3A,80P},20z";

		public const string SAMPLE2 = "3&_CLSID=G12,8P&_UriLoc=en-US,8P&_UriSec=SERVER01.SAMPLE.EXAMPLE@2181Jmxy1iN2Vovw3cHA2180JbyxarGvGVMLKZML,8P&_UriRpt=3%26_I%3DuseDoc-T_share-T_hits-F_int-30_saved-F_hasUser-F.wombat%2C8P%26_T%3D1%2C8P,8P";

		[Test] public void testUnpack(){
			PropertyBag pb = new PropertyBag();
			WireOb3Unpacker wu = new WireOb3Unpacker();
			wu.initialize(SAMPLE);
			pb.unpack(wu);
			BusinessObjects.Enterprise.Lib.Properties.Property p;
			long value;

			// The lookup name has no leading underscore, so the test depends on getItem resolving
			// it to the sample's underscored entry.
			p = pb.getItem("OLD_STYLE");
			value = p.Int;
			Assert.AreEqual(1, value);
			p = pb.getItem("1");
			value = p.Int;
			Assert.AreEqual(20, value);

			PropertyBag pb1 = pb.GetPropertyBag("SI_PROMPT1");
			Assert.IsTrue(pb1.GetInt("SI_OPTIONS") == 42);
			Assert.AreEqual(0, pb1.GetInt("SI_SORT_METHOD"));
			Assert.AreEqual(false, pb1.GetBoolean("SI_PROMPT_USER_VIEWING"));
			// Checks SI_NUM_GROUPS, a different name from the SI_NUM_GROUP key used in the WireOb2
			// sample.
			Assert.AreEqual(0, pb1.GetInt("SI_NUM_GROUPS"));
		    PropertyBag defaults = pb1.GetPropertyBag("SI_DEFAULT_VALUES");
			Assert.IsNotNull(defaults);
			PropertyBag sivalues = defaults.GetPropertyBag("SI_VALUE4");
			Assert.IsNotNull(sivalues);
			String strValue = sivalues.GetString("SI_DATA");
			Assert.IsNotNull(strValue);
			// The sample stores this value with '+' for each space; equality here shows they are
			// decoded back to spaces.
			Assert.IsTrue(strValue.Equals("All customer accounts"));
		}
		public void testPack(){
			WireOb3Unpacker wu = new WireOb3Unpacker();
			WireOb3Packer wp = new WireOb3Packer();
			
			wu.initialize(SAMPLE);

			PropertyBag pb = new PropertyBag();
			pb.unpack(wu);

			// let's make a test long
			pb.addItem("test_long", 0L, 0);

			String packed_string = (string)wp.pack(pb, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, false);
			Console.Out.WriteLine("repacked:" + packed_string);
			// The unpacker used for SAMPLE is initialized again with the repacked string, then
			// read into a new bag.
			wu.initialize(packed_string);

			pb = new PropertyBag();
			pb.unpack(wu);

			// confirm test long is 0
			long lValue = (long)pb.getItem("test_long").Value;
			Assert.AreEqual(lValue, 0);

			BusinessObjects.Enterprise.Lib.Properties.Property p;
			long value;

			p = pb.getItem("OLD_STYLE");
			value = p.Int;
			Assert.AreEqual(1, value);
			p = pb.getItem("1");
			value = p.Int;
			Assert.AreEqual(20, value);

			PropertyBag pb1 = pb.GetPropertyBag("SI_PROMPT1");
			Assert.IsTrue(pb1.GetInt("SI_OPTIONS") == 42);
		    PropertyBag defaults = pb1.GetPropertyBag("SI_DEFAULT_VALUES");
			Assert.IsNotNull(defaults);
			PropertyBag sivalues = defaults.GetPropertyBag("SI_VALUE4");
			Assert.IsNotNull(sivalues);
			String strValue = sivalues.GetString("SI_DATA");
			Assert.IsNotNull(strValue);
			Assert.IsTrue(strValue.Equals("All customer accounts"));			
		}

		[Test] public void testPack2(){
			WireOb3Unpacker wu = new WireOb3Unpacker();
			WireOb3Packer wp = new WireOb3Packer();
			
			wu.initialize(SAMPLE2);

			PropertyBag pb = new PropertyBag();
			pb.unpack(wu);

			// The text form of the bag is captured before packing, to serve as the reference for
			// the round trip.
			string orderedBagContents = pb.ToString();

			String packed_string = (string)wp.pack(pb, IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, false);

			wu.initialize(packed_string);

			PropertyBag newPb = new PropertyBag();
			newPb.unpack(wu);

			string orderedBagContentsNew = newPb.ToString();

			// Equal ToString output shows that packing and unpacking SAMPLE2 kept every entry and
			// their order as ToString prints them.
			Assert.AreEqual(orderedBagContents, orderedBagContentsNew);

			int sourceIdPropId = 268435475;
			int uploadIdId = 268435474;
			int timeStampPropId = 268435473;
			int senderUriId = 268435472;
			
			int[] propertyIDsToCompare = new int[4];
			propertyIDsToCompare[0] = sourceIdPropId;
			propertyIDsToCompare[1] = uploadIdId;
			propertyIDsToCompare[2] = timeStampPropId;
			propertyIDsToCompare[3] = senderUriId;

			// The comparator is built with just these four ids, so the Compare below looks only at
			// them; a result of 0 means the two bags match on all four.
			BusinessObjects.Enterprise.Lib.Properties.PropertyBagComparator comparator = new BusinessObjects.Enterprise.Lib.Properties.PropertyBagComparator(propertyIDsToCompare);
			int result = comparator.Compare(pb, newPb);
			Assert.IsTrue(result == 0);
		}
	}
}
