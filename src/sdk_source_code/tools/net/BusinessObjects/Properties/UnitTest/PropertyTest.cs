/*
 * Tests PropertyBag, the IDHelper id registry, and PropertyArrayHelper, which reads the numbered
 * entries of a bag as a list. NUnit runs setUp before every test, so each test starts with a fresh
 * bag in m_property. Other tests build their own bag directly, or parse a query-style string with
 * ObURL. The array tests fill a bag with entries keyed by numeric names and wrap it in a helper,
 * either with a count entry such as SI_TOTAL or without one. They then trace add, insert, remove
 * and set through index reads. The remaining tests cover typed getters, sorting bags with
 * PropertyBagComparator, merging with putAll, and entries added with flag 16777216 together with
 * copy, Remove and cleanupChanges.
 */
using NUnit.Framework;
using BusinessObjects.Enterprise.Lib.Uri;
using System.Collections;
using System.Text;
using System;
using BusinessObjects.Enterprise.Lib.UnitTest;

namespace BusinessObjects.Enterprise.Lib.Properties.UnitTest
{
	[TestFixture]
	public class PropertyTest
    {
		/// <summary>
		/// Replaced by setUp before every test, so no test sees values that another test wrote
		/// through this field.
		/// </summary>
		private PropertyBag m_property = null;
		[SetUp]
		public void setUp()
		{
			m_property = new PropertyBag();
		}

		[Test]
		public void ObjectPropertyID()
		{
			// define registers the name and returns a numeric id; the asserts below show the same
			// entry can then be read both by that id and by the name string.
			int TEST_PROPERTY_1 = IDHelper.define("TEST_PROPERTY_1");
			// Set, Get by IDs
			m_property.SetProperty(TEST_PROPERTY_1, "value1");
			String value = m_property.GetString(TEST_PROPERTY_1);
			Assert.AreEqual(value, "value1");

			// Get by String
			value = m_property.GetString("TEST_PROPERTY_1");
			Assert.AreEqual(value, "value1");

			// try GetString with StringBuilder argument
			StringBuilder sb = new StringBuilder("TEST_PROPERTY_1");
			// The StringBuilder overload must throw ArgumentException. Assert.Fail raises NUnit's
			// own exception, which this catch does not swallow, so the test fails if GetString
			// returns normally.
			try
			{
				value = m_property.GetString(sb);
				Assert.Fail();
			}
			catch (System.ArgumentException)
			{
			}

		}
		[Test]
		public void ShortcutMethods()
		{
			// Get property that does not exist
			Assert.IsNull(m_property.GetString(100));
			// With nothing stored under id 100, the other typed getters also return defaults: 0
			// for numbers and false for booleans.
			Assert.AreEqual(m_property.GetInt(100), 0);
			Assert.IsTrue((m_property.GetDouble(100) - 0) < 1e-140);
			Assert.IsTrue(m_property.GetDouble(100) == (0));
			Assert.IsTrue(!m_property.GetBoolean(100));

			// Get property with values of different types
			m_property.SetProperty(100, "value1");
			// Each SetProperty on id 100 replaces the previous value even when the type changes,
			// and the matching getter reads the new one.
			Assert.IsTrue(m_property.GetString(100).Equals("value1"));

			m_property.SetProperty(100, 1000);
			Assert.IsTrue(m_property.GetInt(100) == (1000));

			m_property.SetProperty(100, new DateTime(1000));
			Assert.IsTrue(m_property.GetDate(100).Equals(new DateTime(1000)));

			m_property.SetProperty(100, 1234.5678);
			Assert.IsTrue((m_property.GetDouble(100) - 1234.5678) < 1e-140);

			m_property.SetProperty(100, 12345678);
			// The int 12345678 is stored and read back through GetDouble, and the test expects an
			// exact match, so that getter must accept integer values.
			Assert.IsTrue(m_property.GetDouble(100) == 12345678);

			m_property.SetProperty(100, true);
			Assert.IsTrue(m_property.GetBoolean(100));
		}
		[Test]
		public void IndexPropertyArrayIDs()
		{
			/////////////////////////////////////
			// Check IDHelper for Index Type IDs
			/////////////////////////////////////
			String COUNTID = "SI_TOTAL"; // Special Numeric ID
			// nameToID must give the same number on repeated calls, and idToName must return the
			// original name. This is checked for the special count name and for names ending in a
			// numeric suffix.
			int COUNTID_NUMVALUE = IDHelper.nameToID(COUNTID);
			Assert.AreEqual(COUNTID_NUMVALUE, IDHelper.nameToID(COUNTID)); // Check connsistency
			Assert.AreEqual(COUNTID, IDHelper.idToName(COUNTID_NUMVALUE));

			String BASEID = "SI_TEST_BASE0"; // Array Base ID
			int BASEID_NUMVALUE = IDHelper.nameToID(BASEID);
			Assert.AreEqual(BASEID_NUMVALUE, IDHelper.nameToID(BASEID)); // Check connsistency
			Assert.AreEqual(BASEID, IDHelper.idToName(BASEID_NUMVALUE));

			BASEID = "SI_TEST_BASE1";
			BASEID_NUMVALUE = IDHelper.nameToID(BASEID);
			Assert.IsTrue(BASEID_NUMVALUE.Equals(IDHelper.nameToID(BASEID))); // Check connsistency
			Assert.IsTrue(BASEID.Equals(IDHelper.idToName(BASEID_NUMVALUE)));

			BASEID = "SI_TEST_BASE1234";
			BASEID_NUMVALUE = IDHelper.nameToID(BASEID);
			Assert.IsTrue(BASEID_NUMVALUE.Equals(IDHelper.nameToID(BASEID))); // Check connsistency
			Assert.IsTrue(BASEID.Equals(IDHelper.idToName(BASEID_NUMVALUE)));

			/////////////////////////////////////
			// Construct a base test PropertyBag
			/////////////////////////////////////
			PropertyBag properties = new PropertyBag();
			// The count entry holding 5 is an ordinary key in the bag, so iterating Keys below
			// counts 6: the count plus SI_TEST_VALUE1 to SI_TEST_VALUE5.
			properties.addItem(COUNTID_NUMVALUE, 5, 0);
			for (int i = 1; i <= 5; i++)
			{
				properties.addItem(IDHelper.nameToID("SI_TEST_VALUE" + i), "value" + i, 0);
			}
			int count = 0;
			Property p;
			object v;
			foreach (object key in properties.Keys)
			{
				count++;
				p = properties[key];
				v = p.Value;
			}
			Assert.IsTrue(count == 6);

			//////////////////////////////////////////////////
			// Check IDHelper for Index Type IDs: some more IDs
			//////////////////////////////////////////////////
			String TESTID = "1"; // Array Base ID
			int TESTID_NUMVALUE = IDHelper.nameToID(TESTID);
			Assert.AreEqual(TESTID_NUMVALUE, IDHelper.nameToID(TESTID)); // Check connsistency
			Assert.AreEqual(TESTID, IDHelper.idToName(TESTID_NUMVALUE));

			TESTID = "1234"; // Array Base ID
			int TESTID1_NUMVALUE = IDHelper.nameToID(TESTID);
			Assert.AreEqual(TESTID1_NUMVALUE, IDHelper.nameToID(TESTID)); // Check connsistency
			Assert.AreEqual(TESTID, IDHelper.idToName(TESTID1_NUMVALUE));

			// For purely numeric names, the ids differ by the same amount as the numbers
			// themselves: "1234" minus "1" gives 1233.
			Assert.IsTrue((IDHelper.nameToID(TESTID) - IDHelper.nameToID("1")) == 1233);

			///////////////////////////////////////////////////////
			// re-construct base test PropertyBag: more data setup
			///////////////////////////////////////////////////////
			properties = new PropertyBag();
			properties.addItem(COUNTID_NUMVALUE, 5, 0);
			for (int i = 1; i <= 5; i++)
			{
				// The bag is rebuilt with the names "1" to "5". When a count id is given, the name
				// "1" reads as index 0, as the loop below shows by expecting value1 first.
				properties.addItem(IDHelper.nameToID(i.ToString()), "value" + i, 0);
			}

			////////////////////////////////////////////
			// Real Test PropertyArrayHelper
			////////////////////////////////////////////
			PropertyArrayHelper list = new PropertyArrayHelper(properties, COUNTID_NUMVALUE);
			count = 0;
			foreach (String value in list)
			{
				count++;
				Assert.AreEqual(value, "value" + count);
			}
			Assert.AreEqual(count, 5);
			// Trace of the list from here. After Add it holds value1 to value6. Insert(3) gives
			// value1, value2, value3, value100, value4, value5, value6. Remove(0), Remove(2) and
			// Remove(4) then return value1, value100 and value6, leaving value2 to value5.
			list.Add("value6");
			Assert.AreEqual(list.Count, 6);

			Object val = list.get(5);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value6");

			list.Insert(3, "value100");
			Assert.AreEqual(list.Count, 7);
			val = list.get(3);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value100");
			val = list.get(6);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value6");

			// Remove returns the removed value and every later entry moves down one index, so
			// get(0) now yields value2.
			String newVal = (String)list.Remove(0);
			Assert.AreEqual(newVal, "value1");
			Assert.AreEqual(list.Count, 6);
			val = list.get(0);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value2");

			newVal = (String)list.Remove(2);
			Assert.AreEqual(newVal, "value100");
			Assert.AreEqual(list.Count, 5);
			val = list.get(2);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value4");

			newVal = (String)list.Remove(4);
			Assert.AreEqual(newVal, "value6");
			Assert.AreEqual(list.Count, 4);
			val = list.get(3);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value5");

			// set overwrites in place: Count stays 4 while index 2 changes from value4 to
			// value1000.
			list.set(2, "value1000");
			Assert.AreEqual(list.Count, 4);
			val = list.get(2);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value1000");
		}
		[Test]
		public void NumericPropertyID()
		{
			/////////////////////////////////////
			// Check IDHelper for Numeric Type IDs
			/////////////////////////////////////
			String COUNTID = "SI_TOTAL"; // Special Numeric ID
			int COUNTID_NUMVALUE = IDHelper.nameToID(COUNTID);
			Assert.AreEqual(COUNTID_NUMVALUE, IDHelper.nameToID(COUNTID)); // Check connsistency
			Assert.AreEqual(COUNTID, IDHelper.idToName(COUNTID_NUMVALUE));

			String FROMID = "1"; // Array Base ID
			int TOID_NUMVALUE = IDHelper.nameToID(FROMID);
			Assert.AreEqual(TOID_NUMVALUE, IDHelper.nameToID(FROMID)); // Check connsistency
			Assert.AreEqual(FROMID, IDHelper.idToName(TOID_NUMVALUE));

			String TOID = "1000";
			int TOID_NUMVALUE1 = IDHelper.nameToID(TOID);
			Assert.AreEqual(TOID_NUMVALUE1, IDHelper.nameToID(TOID)); // Check connsistency
			Assert.AreEqual(TOID, IDHelper.idToName(TOID_NUMVALUE1));

			// The checks match IndexPropertyArrayIDs over a wider span: the ids for the names "1"
			// and "1000" differ by 999.
			Assert.AreEqual(IDHelper.nameToID(TOID) - IDHelper.nameToID(FROMID), 999);

			/////////////////////////////////////
			// Construct a base test PropertyBag
			/////////////////////////////////////
			PropertyBag properties = new PropertyBag();
			properties.addItem(COUNTID_NUMVALUE, 5, 0);
			for (int i = 1; i <= 5; i++)
			{
				properties.addItem(IDHelper.nameToID(i.ToString()), "value" + i, 0);
			}
			////////////////////////////////////////////
			// Real Test PropertyArrayHelper
			////////////////////////////////////////////
			PropertyArrayHelper list = new PropertyArrayHelper(properties, COUNTID_NUMVALUE);
			int count = 0;
			foreach (String value in list)
			{
				count++;
				Assert.AreEqual(value, "value" + count);
			}
			Assert.AreEqual(count, 5);
			// The operations and expected values repeat the sequence traced in
			// IndexPropertyArrayIDs.
			list.Add("value6");
			Assert.AreEqual(list.Count, 6);

			Object val = list.get(5);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value6");

			list.Insert(3, "value100");
			Assert.AreEqual(list.Count, 7);
			val = list.get(3);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value100");

			val = list.get(6);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value6");

			String newVal = (String)list.Remove(0);
			Assert.AreEqual(newVal, "value1");
			Assert.AreEqual(list.Count, 6);
			val = list.get(0);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value2");

			newVal = (String)list.Remove(2);
			Assert.AreEqual(newVal, "value100");
			Assert.AreEqual(list.Count, 5);
			val = list.get(2);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value4");

			newVal = (String)list.Remove(4);
			Assert.AreEqual(newVal, "value6");
			Assert.AreEqual(list.Count, 4);
			val = list.get(3);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value5");

			list.set(2, "value1000");
			Assert.AreEqual(list.Count, 4);
			val = list.get(2);
			Assert.IsNotNull(val);
			Assert.IsTrue(val is String);
			Assert.AreEqual(val, "value1000");
		}
		[Test]
		public void NoCountIDArray()
		{
			// ObURL parses the string into name/value pairs. The helper has no count id, and Count
			// is asserted as 3 for the names 0, 1 and 2.
			ObURL url = new ObURL("0=value1&1=value2&2=value3");
			PropertyBag properties = url.Properties;
			PropertyArrayHelper list = new PropertyArrayHelper(properties);
			Assert.AreEqual(list.Count, 3);
			Assert.AreEqual(list.get(0), "value1");
			Assert.AreEqual(list.get(1), "value2");
			Assert.AreEqual(list.get(2), "value3");
			// The helper edits the same bag that url holds. Removing index 0 renumbers the
			// remaining entries, and the URL string later shows only two pairs.
			list.Remove(0);
			Assert.AreEqual(list.Count, 2);
			Assert.AreEqual(list.get(0), "value2");

			// The serialized form lists name 1 (value3) before name 0 (value2), and the assertion
			// depends on that exact order.
			String result = url.ToString();
			Assert.AreEqual(result, "1=value3&0=value2");
		}
		[Test]
		public void AllCollectionToArrayHelper()
		{
			// AddAll
			ObURL url = new ObURL("2=value2&3=value3&SI_TOTAL=3");
			PropertyBag properties = url.Properties;
			// With SI_TOTAL as the count id, the name "2" reads as index 1 and "3" as index 2, as
			// the later reads show. AddAll then appends the four items at indices 3 to 6,
			// including the null.
			PropertyArrayHelper list = new PropertyArrayHelper(properties, IDHelper.define("SI_TOTAL"));
			ArrayList col = new System.Collections.ArrayList(4);
			col.Add("value4");
			col.Add("value5");
			col.Add("value6");
			col.Add(null);
			list.AddAll(col);
			Assert.AreEqual("value4", list.get(3));
			Assert.AreEqual("value5", list.get(4));
			Assert.AreEqual("value6", list.get(5));

			// Test inserting objects into list.
			list.AddAll(0, col);
			// Inserting the same four items at index 0 pushes earlier entries up by 4. Indices 0
			// to 2 hold value4 to value6 and index 3 holds the null. Old index 1 (value2) lands at
			// index 5, and so on through value6 at index 9, with the appended null last at index
			// 10.
			for (int i = 0; i < col.Count - 1; i++)
			{
				Assert.AreEqual("value" + (i + 4), list.get(i));
			}
			Assert.IsNull(list.get(col.Count - 1));
			for (int i = 1; i < col.Count + 3 - 1; i++)
			{
				Assert.AreEqual("value" + (i + 1), list.get(col.Count + i));
			}
			Assert.IsNull(list.get(list.Count - 1));

			////////////////////////////////////////////////
			// Test adding a PropertyBag to a PropertyArray
			////////////////////////////////////////////////
			properties = new PropertyBag(); // Construct a base test PropertyBag
			// A helper over an empty bag, without a count id. Insert at the current end appends,
			// and the elements can be whole PropertyBags that are read back by casting.
			list = new PropertyArrayHelper(properties);
			for (int i = 0; i < 3; i++)
			{
				PropertyBag innerBag = new PropertyBag();
				innerBag.addItem("id0", "value1" + (i + 4), 0);
				innerBag.addItem("id1", "value2" + (i + 4), 0);

				list.Insert(i, innerBag);
			}
			for (int i = 0; i < 3; i++)
			{
				PropertyBag obj = (PropertyBag)list.get(i);
				Assert.AreEqual("value1" + (i + 4), obj.GetString("id0"));
				Assert.AreEqual("value2" + (i + 4), obj.GetString("id1"));
			}

			// Four new bags holding value10 to value13 go in front of the three holding value14 to
			// value16. After AddAll(0, ...), index i holds "value1" followed by i, for all seven.
			col.Clear();
			for (int i = 0; i < 4; i++)
			{
				PropertyBag innerBag = new PropertyBag();
				innerBag.addItem("id0", "value1" + (i), 0);
				innerBag.addItem("id1", "value2" + (i), 0);
				col.Add(innerBag);
			}
			list.AddAll(0, col);
			Assert.AreEqual(7, list.Count);
			for (int i = 0; i < 7; i++)
			{
				PropertyBag obj = (PropertyBag)list.get(i);
				Assert.AreEqual("value1" + (i), obj.GetString("id0"));
				Assert.AreEqual("value2" + (i), obj.GetString("id1"));
			}
		}
		[Test]
		public void SortProperty()
		{
			// Fifty bags are created but only four get values. The other 46 stay empty, and their
			// final positions are not asserted.
			PropertyBag[] bags = new PropertyBag[50];
			IList bagsList = new ArrayList(bags.Length);
			int i;
			for (i = 0; i < bags.Length; i++)
			{
				bags[i] = new PropertyBag();
				bagsList.Add(bags[i]);
			}
			// ensure the array indexing works as expected.
			for (i = 0; i < bags.Length; i++)
			{
				Assert.AreSame(bagsList[i], bags[i]);
			}

			int id0 = IDHelper.define("ID0");
			int id1 = IDHelper.define("ID1");
			int id2 = IDHelper.define("ID2");

			bags[0].addItem(id0, 2, 0);

			bags[1].addItem(id0, 1, 0);

			bags[2].addItem(id1, 100, 0);
			bags[2].addItem(id2, 1, 0);

			bags[3].addItem(id1, 100, 0);
			bags[3].addItem(id2, 0, 0);

			// The comparator gets the keys in the order id0, id1, id2. Expected order from the
			// asserts: bag1 (id0=1) before bag0 (id0=2), and bag2 and bag3, which lack id0, ahead
			// of both. Their tie on id1=100 is broken by id2, 0 before 1, so bag3 comes first.
			SupportClassCELIB.CollectionsManager.Sort(bagsList, new PropertyBagComparator(new int[] { id0, id1, id2 }));

			int bag0idx = bagsList.IndexOf(bags[0]);
			int bag1idx = bagsList.IndexOf(bags[1]);
			int bag2idx = bagsList.IndexOf(bags[2]);
			int bag3idx = bagsList.IndexOf(bags[3]);

			Assert.IsTrue(bag0idx > bag1idx);
			Assert.IsTrue(bag1idx > bag2idx);
			Assert.IsTrue(bag2idx > bag3idx);
		}
		[Test]
		public void AddProperty()
		{
			// Clear resets the id registry used by every test, so ID0 to ID5 are defined afresh
			// here.
			IDHelper.Clear();
			int id0 = IDHelper.define("ID0");
			int id1 = IDHelper.define("ID1");
			int id2 = IDHelper.define("ID2");
			int id3 = IDHelper.define("ID3");
			int id4 = IDHelper.define("ID4");
			int id5 = IDHelper.define("ID5");
			
			m_property.SetProperty(id0, "value0");
			m_property.SetProperty(id5, "value5");
			// Added with flag 134217728 and a null value, the returned Property exposes a nested
			// PropertyBag, which is filled through sub_prop1.
			Property prop_object1 = m_property.addItem(id1, null, 134217728);
			PropertyBag sub_prop1 = prop_object1.PropertyBag;
			sub_prop1.SetProperty(id2, "sub value2");

			// construct second PropertyBag and copy it on top of the base bag.
			PropertyBag copyProp = new PropertyBag();
			copyProp.SetProperty(id0, "value0_1");
			copyProp.SetProperty(id4, "value4_1");
			Property prop_object2 = copyProp.addItem(id1, null, 134217728);
			PropertyBag sub_prop2 = prop_object2.PropertyBag;
			sub_prop2.SetProperty(id2, "sub value2_1");
			sub_prop2.SetProperty(id3, "sub value3_1");

			// Copy our second PropertyBag on top of the one that has data
			m_property.putAll(copyProp);
			Assert.AreEqual(m_property.Count, 4);

			// Check id1 property was not replaced, but the sub-properties of id1 were.
			Assert.AreEqual(m_property.getItem(id1), prop_object1);
			Assert.AreEqual(sub_prop1, prop_object1.PropertyBag);
			Assert.AreEqual(m_property.getItem(id0).Value, "value0_1");
			Assert.AreEqual(m_property.getItem(id5).Value, "value5");
			Assert.IsNotNull(m_property.getItem(id4));
			Assert.AreEqual(m_property.getItem(id4).Value, "value4_1");
			Assert.AreEqual(sub_prop1.Count, 2);
			Assert.AreEqual(sub_prop1.getItem(id2).Value, "sub value2_1");
			Assert.AreEqual(sub_prop1.getItem(id3).Value, "sub value3_1");
		}
		[Test]
		public void HiddenProperty()
		{
			int id0 = IDHelper.define("ID0");
			int id1 = IDHelper.define("ID1");
			int id2 = IDHelper.define("ID2");
			
			m_property.addItem(id0,"value0",0);
			Assert.IsNotNull(m_property.getItem(id0));
			
			// id1 is added with flag 16777216 and id0 with 0. The shared helper then checks the
			// bag against both ids, their values and the counts 1 and 1.
			m_property.addItem(id1,"value1",16777216);
			CeLibUnitTestUtils.CheckPropertyBagWithHiddenProperty(m_property, id0, "value0", id1, "value1", 1, 1);
			
			// add the item then hide the item again. now item will be removed from the bag
			m_property.addItem(id1,"value1",0);
			m_property.addItem(id0,"value0",16777216);
			CeLibUnitTestUtils.CheckPropertyBagWithHiddenProperty(m_property, id0, "value0", id1, "value1", 1, 1);
			
			// The copy must pass the same check as the source, so copy carries over the flagged
			// entry as well.
			PropertyBag copyProp = m_property.copy();
			CeLibUnitTestUtils.CheckPropertyBagWithHiddenProperty(copyProp, id0, "value0", id1, "value1", 1, 1);

			// add another hidden value, just to test more scenario
			m_property.addItem(id2,"value2",16777216);
			
			// copy the bag with more scenario (both hidden value and changed value)
			copyProp = m_property.copy();
			
			// remove the property but will not cleanup the hidden bag, so it will not consider as Empty
			Assert.IsNotNull(m_property.Remove(id1));
			// Until cleanupChanges runs, the indexer still returns an entry for the removed key,
			// but its Value is null. After cleanup, getItem returns null and Count drops to 1.
			Assert.IsNull(m_property[id1].Value);
			m_property.cleanupChanges();
			
			// Check result after remove
			Assert.IsNull(m_property.getItem(id1));
			Assert.AreEqual(1, m_property.hiddenValues().Count);
			Assert.AreEqual(1, m_property.Count);
			
			// Clear followed by cleanupChanges leaves no hidden values and no visible ones, and
			// id2, which was added with the flag, is gone.
			m_property.Clear();
			
			// check the clear result
			m_property.cleanupChanges();
			Assert.IsNull(m_property.getItem(id2));
			Assert.AreEqual(0, m_property.hiddenValues().Count);
			Assert.AreEqual(0, m_property.Values.Count);
		}
	}
}
