/*
 * NUnit tests that pin down the equality rules of APSComparator, its nested APSInfo, and
 * ServiceKey, using plain strings and no server.
 */
using System;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.OcaFramework.UnitTest
{
	[TestFixture]
	public class MiscTests
	{
		public MiscTests()
		{
		}

		[Test]
		public void APSComparator()
		{
			// These expectations require names to compare as 0 when they differ in case, in a
			// trailing :port, or even in a later dotted part (sample against samples).
			APSComparator comparator = new APSComparator();
			Assert.IsTrue(comparator.Compare("a", "a") == 0);
			Assert.IsTrue(comparator.Compare("a", "a:6400") == 0);
			Assert.IsTrue(comparator.Compare("a", "A:6400") == 0);
			Assert.IsTrue(comparator.Compare("a.rd.sample.example", "a.rd.samples.example:6400") == 0);
			Assert.IsTrue(comparator.Compare("a.rd.sample.example", "A.RD.SAMPLES.EXAMPLE:6400") == 0);
		}

		[Test]
		public void APSInfoTest()
		{
			APSComparator.APSInfo info = new APSComparator.APSInfo("a");
			APSComparator.APSInfo info2 = new APSComparator.APSInfo("a:6400");

			APSComparator.APSInfo info3 = new APSComparator.APSInfo("a.rd.samples.example");
			APSComparator.APSInfo info4 = new APSComparator.APSInfo("A.RD.SAMPLES.EXAMPLE:6400");

			// Each equal pair must agree on hash code, ==, Equals and CompareTo in both
			// directions, so hash-based and sorted collections treat the two as the same key.
			Assert.AreEqual(info.GetHashCode(),info2.GetHashCode());
			Assert.IsTrue(info == info2);
			Assert.IsTrue(info.Equals(info2));
			Assert.IsTrue(info.CompareTo(info2) == 0);
			Assert.IsTrue(info2.CompareTo(info) == 0);

			Assert.AreEqual(info3.GetHashCode(),info4.GetHashCode());
			Assert.IsTrue(info3 == info4);
			Assert.IsTrue(info3.Equals(info4));
			Assert.IsTrue(info3.CompareTo(info4) == 0);
			Assert.IsTrue(info4.CompareTo(info3) == 0);
		}

		[Test]
		public void ServiceKeyTest()
		{
			ServiceKey key = new ServiceKey("id", "svc", "svr", "aps", "uri", 0, 0);
			ServiceKey key2 = new ServiceKey("id", "svc", "svr", "aps", "uri", 0, 0);
			// key3 differs from key2 only in the case of the service name, and the test requires
			// that difference to make the keys unequal and their hash codes different.
			ServiceKey key3 = new ServiceKey("id", "SVC", "svr", "aps", "uri", 0, 0);

			Assert.AreEqual(key.GetHashCode(),key2.GetHashCode());
			Assert.IsFalse(key2.GetHashCode() == key3.GetHashCode());
			Assert.IsTrue(key == key2);
			Assert.IsFalse(key2 == key3);
			Assert.IsTrue(key.Equals(key2));
			Assert.IsFalse(key2.Equals(key3));			
		}
	}
}
