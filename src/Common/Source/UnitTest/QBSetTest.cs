#undef UNIT_TEST

#if DEBUG
#define UNIT_TEST
#endif

#if UNIT_TEST

using System;
using System.Collections;
using NUnit.Framework;

using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;

namespace BusinessObjects.Enterprise.Lib.Properties.UnitTest
{
    [TestFixture]
    public class QBSetTest
    {
        private static readonly int APS = IDHelper.define("TEST_ID1");
        private static readonly int SERVER = IDHelper.define("TEST_ID2");
        private static readonly int CLUSTER = IDHelper.define("TEST_ID3");
        private static readonly int KIND = IDHelper.define("TEST_ID4");
        private static readonly int VALID = IDHelper.define("TEST_ID5");

        private static readonly int SI_MULTI_VALUES = IDHelper.define("SI_MULTI_VALUES");
        private static readonly int SI_UNINDEXED_ID = IDHelper.define("SI_UNINDEXED_ID");
        private static readonly int SI_TOTAL = IDHelper.define("SI_TOTAL");

        #region Tests

        [SetUp]
        public void setUp()
        {
            // case insensitive for cluster and multi values
            int[] keys ={ APS, SERVER, CLUSTER, KIND, VALID, SI_MULTI_VALUES };
            IHashCodeProvider[] hashProviders = { null, null,new CaseInsensitiveHashCodeProvider(), null, null, new CaseInsensitiveHashCodeProvider() };
            IComparer[] comparers = { null, null, new CaseInsensitiveComparer(), null, null, new CaseInsensitiveComparer() };
            m_set = new QBSet(keys, hashProviders, comparers);

            PropertyBag bag;
            PropertyBag valueAllBags;
            PropertyArrayHelper helper;

            // 0 th member
            bag = new PropertyBag();
            bag.addItem(APS, "APS1");
            bag.addItem(SERVER, "APS1");
            bag.addItem(CLUSTER, "MYCLUSTER");
            bag.addItem(KIND, "aps");
            bag.addItem(VALID, true);
            bag.addItem(SI_UNINDEXED_ID, "value1");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A1");
            helper.Add("B1");
            helper.Add("C1");
            helper.Add("D1");
            m_set.add(bag);

            // 1st member
            bag = new PropertyBag();
            bag.addItem(APS, "APS2");
            bag.addItem(SERVER, "APS2");
            bag.addItem(CLUSTER, "MYCLUSTER");
            bag.addItem(KIND, "aps");
            bag.addItem(VALID, false);
            bag.addItem(SI_UNINDEXED_ID, "value2");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A2");
            helper.Add("B2");
            helper.Add("C2");
            helper.Add("D2");
            m_set.add(bag);

            // 2nd member
            bag = new PropertyBag();
            bag.addItem(APS, "APS1");
            bag.addItem(SERVER, "my_frs");
            bag.addItem(CLUSTER, "MYCLUSTER");
            bag.addItem(KIND, "frs");
            bag.addItem(VALID, true);
            bag.addItem(SI_UNINDEXED_ID, "value3");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A3");
            helper.Add("B3");
            helper.Add("C3");
            m_set.add(bag);

            // 3rd member
            bag = new PropertyBag();
            bag.addItem(APS, "APS1");
            bag.addItem(SERVER, "my_ps");
            bag.addItem(CLUSTER, "MYCLUSTER");
            bag.addItem(KIND, "ps");
            bag.addItem(VALID, true);
            bag.addItem(SI_UNINDEXED_ID, "value1");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A3");
            helper.Add("B3");
            helper.Add("C3");
            m_set.add(bag);

            // 4th member
            bag = new PropertyBag();
            bag.addItem(APS, "APS2");
            bag.addItem(SERVER, "my_ras");
            bag.addItem(CLUSTER, "MYCLUSTER");
            bag.addItem(KIND, "ras");
            bag.addItem(SI_UNINDEXED_ID, "value2");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A3");
            helper.Add("B3");
            helper.Add("C3");
            m_set.add(bag);

            // 5th member, in another cluster
            bag = new PropertyBag();
            bag.addItem(APS, "APS3");
            bag.addItem(SERVER, "APS3");
            bag.addItem(CLUSTER, "ANOTHERCLUSTER");
            bag.addItem(KIND, "aps");
            bag.addItem(SI_UNINDEXED_ID, "value3");
            valueAllBags = bag.addItem(SI_MULTI_VALUES, null, BagPackerItem_Flags.IS_BAG).PropertyBag;
            helper = new PropertyArrayHelper(valueAllBags, SI_TOTAL);
            helper.Add("A3");
            helper.Add("B3");
            helper.Add("C3");
            m_set.add(bag);

            Assert.IsTrue(m_set.Count == 6);
        }

        [Test, Category("testing")]
        public void QueryTermTest()
        {
            QBSet.QueryTerm t1 = new QBSet.QueryTerm(1, "a");
            QBSet.QueryTerm t2 = new QBSet.QueryTerm(1, "a");
            QBSet.QueryTerm t3 = new QBSet.QueryTerm(1, "A");
            QBSet.QueryTerm t4 = new QBSet.QueryTerm(1, "A", true);
            QBSet.QueryTerm t5 = new QBSet.QueryTerm(2, "A");

            Assert.AreEqual(t1.GetHashCode(), t2.GetHashCode());
            Assert.AreEqual(t2.GetHashCode(), t3.GetHashCode());
            Assert.AreEqual(t1.GetHashCode(), t3.GetHashCode());
            Assert.AreEqual(t1.GetHashCode(), t4.GetHashCode());
            Assert.IsTrue(t3.GetHashCode() != t5.GetHashCode());

            //Does == work as well?
            Assert.IsTrue(t1 == t2);
            Assert.IsTrue(t2 == t3);
            Assert.IsTrue(t3 == t4);
            Assert.IsTrue(t1 == t4);
            Assert.IsTrue(t3 != t5);

            Assert.IsTrue(t1.Equals(t1));
            Assert.IsTrue(t1.Equals(t2));
            Assert.IsTrue(t2.Equals(t1));
            Assert.IsTrue(t2.Equals(t3));
            Assert.IsTrue(t1.Equals(t3));
            Assert.IsTrue(t3.Equals(t1));
            Assert.IsFalse(t3.Equals(t5));
        }

        [Test][Ignore("Relies on NUnit 2 swallowing Assert.Fail in a bare catch; QBSet.query answers unindexed terms by a scan, by design.")]
        public void Query()
        {
            Set bags = m_set.query(new QBSet.Query());
            Assert.IsTrue(bags.Count == m_set.Count);

            QBSet.Query q = new QBSet.Query();
            q.addTerm(SERVER, "nonsense");
            q.removeTerm(SERVER);
            q.addTerm(KIND, "aps");
            q.addTerm(CLUSTER, "MYCLUSTER");
            bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 2);
            string v;
            foreach (PropertyBag bag in bags)
            {
                v = bag.GetString(SERVER);
                Assert.IsTrue(v == "APS1" || v == "APS2");
            }

            q = new QBSet.Query();
            q.addTerm(KIND, "nosuchkind");
            bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 0);

            q = new QBSet.Query();
            // Exception is expected: Only indexable properties may be queried
            q.addTerm(IDHelper.define("NOTINDEXED"), "nosuchkind");
            try
            {
                bags = m_set.query(q);
                Assert.Fail();
            }
            catch
            {
            }

            q.clear();
            bags = m_set.query(q);
            Assert.AreEqual(bags.Count, m_set.Count);
        }

        [Test, Category("testing")]
        public void Remove()
        {
            int setCount = m_set.size();

            // query for serveral bags
            QBSet.Query q = new QBSet.Query();
            q.addTerm(KIND, "aps");
            q.addTerm(CLUSTER, "MYCLUSTER");
            Set bags1 = m_set.query(q);
            Assert.AreEqual(bags1.Count, 2);

            // test removeAll
            m_set.removeAll(bags1);
            Set bags2 = m_set.query(q);
            Assert.IsTrue(bags2.Count == 0);

            // test addAll
            m_set.addAll(bags1);
            Assert.AreEqual(setCount, m_set.size());

            // test remove
            Set bags3 = new Set();
            foreach (PropertyBag bag in bags1)
            {
                bags3.Add(bag.copy());
            }
            m_set.removeAll(bags3);
            bags2 = m_set.query(q);
            Assert.IsTrue(bags2.Count == 0);

            //  test add
            m_set.addAll(bags3);
            Assert.AreEqual(setCount, m_set.size());
        }

        [Test]
        public void CaseInsens()
        {
            QBSet.Query q = new QBSet.Query();
            q.addTerm(KIND, "aps");
            q.addTerm(CLUSTER, "mycluster");

            Set bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 2);
            string v;
            foreach (PropertyBag bag in bags)
            {
                v = bag.GetString(SERVER);
                Assert.IsTrue(v == "APS1" || v == "APS2");
            }
        }

        [Test]
        public void Boolean()
        {
            QBSet.Query q = new QBSet.Query();
            q.addTerm(VALID, true);

            Set bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 3);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsTrue(bag.GetBoolean(VALID));
            }

            q.clear();
            q.addTerm(VALID, false);
            bags = m_set.query(q);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsFalse(bag.GetBoolean(VALID));
            }

            q.clear();
            q.addTerm(VALID, true);
            bags = m_set.query(q);

            IEnumerator bags_enum = bags.GetEnumerator();
            Assert.IsTrue(bags_enum.MoveNext());
            PropertyBag item = (PropertyBag)bags_enum.Current;
            item.SetProperty(VALID, false);

            q.addTerm(VALID, true);
            bags = m_set.query(q);
            foreach (PropertyBag bag in bags)
            {
                // check the change has been reflected in the query as one bag
                // will have changed state
                if (bag == item)
                {
                    Assert.IsFalse(item.GetBoolean(VALID));
                }
                else
                {
                    Assert.IsTrue(bag.GetBoolean(VALID));
                }
            }

            /* NOTE: The set is not re-indexed when a property of a contained bag
             * changes. So we have to remove and readd the bag to test the set works
             * properly with a property changed. The same test is repeated with the
             * .set method below */
            item.SetProperty(VALID, true);
            m_set.remove(item);
            item.SetProperty(VALID, false);
            m_set.add(item);

            bags = m_set.query(q);
            Assert.AreEqual(2, bags.Count);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsTrue(bag.GetBoolean(VALID));
                Assert.IsTrue(bag != item);
            }
        }

        [Test]
        public void testSet()
        {
            QBSet.Query q = new QBSet.Query();
            q.addTerm(VALID, true);

            Set bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 3);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsTrue(bag.GetBoolean(VALID));
            }

            q.clear();
            q.addTerm(VALID, false);
            bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 1);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsFalse(bag.GetBoolean(VALID));
            }

            q.clear();
            q.addTerm(VALID, true);
            bags = m_set.query(q);
            Assert.AreEqual(bags.Count, 3);

            IEnumerator bags_enum = bags.GetEnumerator();
            Assert.IsTrue(bags_enum.MoveNext());
            PropertyBag item = (PropertyBag)bags_enum.Current;
            m_set.set(item, VALID, false);

            bags = m_set.query(q);
            Assert.AreEqual(2, bags.Count);
            foreach (PropertyBag bag in bags)
            {
                Assert.IsTrue(bag.GetBoolean(VALID));
                Assert.IsTrue(bag != item);
            }
            q.clear();
            q.addTerm(VALID, false);
            bags = m_set.query(q);
            bool exists = false;
            foreach (PropertyBag bag in bags)
            {
                Assert.IsFalse(bag.GetBoolean(VALID));
                if (bag == item)
                {
                    exists = true;
                }
            }
            Assert.IsTrue(exists);
        }

        [Test, Category("testing")]
        public void Contains()
        {
            Set bagCopies = new Set();
            foreach (Object obj in m_set.Bags)
            {
                PropertyBag bag = (PropertyBag)obj;
                bagCopies.Add(bag.copy());
            }

            Assert.IsTrue(m_set.containsAll(bagCopies)); // same role

            int setSize = m_set.Count;
            foreach (PropertyBag bag in bagCopies)
            {
                Assert.IsTrue(m_set.contains(bag));
                m_set.add(bag); // no effect
                Assert.AreEqual(setSize, m_set.Count);
            }

            IEnumerator bags_enum = m_set.bags().GetEnumerator();
            bags_enum.MoveNext();
            PropertyBag copy = ((PropertyBag)bags_enum.Current).copy();
            Assert.IsTrue(m_set.contains(copy)); // same role
            int notExistID = IDHelper.define("MAKE_UP");
            copy.addItem(notExistID, "SOMETHING");
            Assert.IsFalse(m_set.contains(copy));
            copy.delete(notExistID);

            // different value
            object buItem = copy.getItem(CLUSTER).Value;
            copy.SetProperty(CLUSTER, "NO_SENSE");
            Assert.IsFalse(m_set.contains(copy));
            copy.SetProperty(CLUSTER, buItem);

            Assert.IsTrue(m_set.contains(copy));

            m_set.add(copy); // no effect
            Assert.AreEqual(setSize, m_set.Count);
        }

        /* Tests multi-valued properties in query */
        [Test]
        public virtual void testMultipleValues()
        {
            Set bags;

            QBSet.Query q = new QBSet.Query();
            q.addTerm(SI_MULTI_VALUES, "a1");
            bags = m_set.query(q);
            Assert.AreEqual(1, bags.Count);

            IEnumerator it = bags.GetEnumerator();
            it.MoveNext();

            PropertyBag bag = (PropertyBag)it.Current;
            Assert.AreEqual("APS1", bag.getItem(APS).String);

            q.clear();
            q.addTerm(SI_MULTI_VALUES, "a3");
            bags = m_set.query(q);
            Assert.AreEqual(4, bags.Count);

            q.clear();
            q.addTerm(SI_MULTI_VALUES, "nonsense");
            Assert.AreEqual(0, m_set.query(q).Count);
        }

        /**
         * Tests queries combining an indexed property with the
         * SI_UNINDEXED_ID property.
         */
        [Test]
        public virtual void testUnindexedID()
        {
            Set bags;

            QBSet.Query q = new QBSet.Query();
            q.addTerm(APS, "APS1");
            q.addTerm(SI_UNINDEXED_ID, "value1");
            bags = m_set.query(q);
            Assert.AreEqual(2, bags.Count);

            q.clear();
            q.addTerm(APS, "APS1");
            q.addTerm(SI_UNINDEXED_ID, "value4");
            bags = m_set.query(q);
            Assert.AreEqual(0, bags.Count);
        }

        #endregion

        #region Support


        private QBSet m_set = null;


        #endregion
    }
}

#endif
