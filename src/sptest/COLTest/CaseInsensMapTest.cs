/*
 * NUnit tests check that both case-insensitive map classes return a value stored under a lowercase
 * key when it is read back with the same key and with an uppercase key.
 */
using System;
using System.Collections;
using NUnit.Framework;

using BusinessObjects.Enterprise.Lib.Collections;

namespace BusinessObjects.CELIB.Collections.Test
{
    [TestFixture]
    public class CaseInsensMapTest
    {
        [Test]
        public void testMap()
        {
            IDictionary map = new CaseInsensMap();
            map["hello"] = "world";
            object val = map["hello"];
            Assert.IsNotNull(val);
            Assert.IsTrue(val.Equals("world"));

            // This finds the entry only because the map hashes and compares keys
            // case-insensitively; a plain Hashtable would return null here.
            val = map["HELLO"];
            Assert.IsNotNull(val);
            Assert.IsTrue(val.Equals("world"));
        }
        [Test]
        public void testHashMap()
        {
            IDictionary map = new CaseInsensHashMap();
            map["hello"] = "world";
            object val = map["hello"];
            Assert.IsNotNull(val);
            Assert.IsTrue(val.Equals("world"));

            val = map["HELLO"];
            Assert.IsNotNull(val);
            Assert.IsTrue(val.Equals("world"));
        }
    }
}
