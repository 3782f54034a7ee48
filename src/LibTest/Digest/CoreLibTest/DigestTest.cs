/*
 * Checks the platform MD5 implementation against a fixed table of inputs and their expected hex
 * digests. testMD5digest walks the table built by GetTestStrings. For each entry,
 * testStringEncoding encodes the input as UTF-8, hashes it with MD5CryptoServiceProvider, turns
 * the binary result into hex text with HexAsciiConverter.BinToHexString and compares that text to
 * the expected one, ignoring case. A mismatch or an exception in any entry fails the test.
 */
using System;
using static BusinessObjects.Enterprise.Lib.Misc.Utils;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Lib.Digest.Test
{
    /// <summary> Unit test for CommGateway MD5 Digest
    /// Test a set of known MD5 digests (Value & corresponding Result)
    /// </summary>
    [TestFixture]
    public class DigestTest
    {
        public DigestTest()
        {

        }

        [Test]
        public void testMD5digest()
        {
            // The table is rebuilt on every call, and each entry is checked on its own, so the
            // order of entries does not matter.
            TestData[] list = GetTestStrings();
            for (int i = 0; i < list.Length; i++)
            {
                // A mismatch only returns false, so the failure message does not say which entry
                // failed; the first failing entry ends the loop because Assert throws.
                Assert.IsTrue(testStringEncoding(list[i].m_Value, list[i].m_Result));
            }
        }

        /// <summary>
        /// test a MD5 digest expectation
        /// </summary>
        /// <param name="toDigest">String to encode</param>
        /// <param name="expectedUTF8Digest">expected MD5 encoded string</param>
        /// <returns></returns>
        private bool testStringEncoding(string toDigest, string expectedUTF8Digest)
        {
            try
            {
                // The digest is computed over UTF-8 bytes, so non-ASCII inputs such as "AêñüC"
                // hash their multibyte sequences; encoding them any other way would give a
                // different digest.
                byte[] pwd_utf8 = Encoding.UTF8.GetBytes(toDigest);
                byte[] pwd_md5 = null;

                // The provider is disposed right after its single ComputeHash call.
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    pwd_md5 = md5.ComputeHash(pwd_utf8);		// hashed, binary password
                }

                // MD5 always yields 16 bytes, so a matching expected string is 32 hex characters
                // long.
                string pwd_utf8_hexAscii = HexAsciiConverter.BinToHexString(pwd_md5);

                // The true argument makes the comparison ignore case, so it works whichever letter
                // case the converter emits for the hex digits a to f.
                return (0 == string.Compare(expectedUTF8Digest, pwd_utf8_hexAscii, true)) ? true : false;

            }
            catch (System.IO.IOException ex)
            {
                Assert.Fail(ex.Message);
            }
            catch (System.Exception ex)
            {
                // Assert.Fail throws, so an exception while hashing fails the test with its
                // message, and the return below is not reached from here.
                Assert.Fail(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// reference MD5 digest test strings
        /// </summary>
        private TestData[] GetTestStrings()
        {
            // The digit strings run from 55 to 66 characters to cover MD5 padding limits. Up to 55
            // bytes, the 0x80 marker and the 8-byte length still fit in one 64-byte block; from 56
            // bytes a second block is needed. A 64-byte input fills a block exactly, the empty
            // string hashes padding alone, and the last entry spans several blocks.
            return new TestData[]                {
                // login password MD5 encoded
                	new TestData ("something:else:56:more", "38f73fe06068d38bff543bd117dc5f2e"),
                	
                // hash to eat your heart out!
                	new TestData ("AêñüC", "671cae8922b9e8a57d6bd3d915099185"),
                
                // Test suite from RFC 1321
                    new TestData ("", "d41d8cd98f00b204e9800998ecf8427e"),
                    new TestData ("a", "0cc175b9c0f1b6a831c399e269772661"),
                    new TestData ("aa", "4124bc0a9335c27f086f24ba207a4912"),
                    new TestData ("abc", "900150983cd24fb0d6963f7d28e17f72"),
                    new TestData ("~!@#$%^&*()_+-=çü¢", "e9aa1896d3ccdc999fa2566db53f5a54"),
                    new TestData ("abcdefghijklmnopqrstuvwxyz", "c3fcd3d76192e4007dfb496cca67e13b"),
                    new TestData ("the length of this string is congruent to 56 mod 64. pad", "95b7f728441ab01013690076af67008c"),
                    new TestData ("1234567890123456789012345678901234567890123456789012345",
                        "c9ccf168914a1bcfc3229f1948e67da0"),
                    new TestData ("12345678901234567890123456789012345678901234567890123456",
                        "49f193adce178490e34d1b3a4ec0064c"),
                    new TestData ("123456789012345678901234567890123456789012345678901234567",
                        "23339de0ceca03763ff42d807768964d"),
                    new TestData ("1234567890123456789012345678901234567890123456789012345678",
                        "69328a851f0c7bc2a581a841f50a3bf2"),
                    new TestData ("12345678901234567890123456789012345678901234567890123456789",
                        "0b9619419451aacdba0001592fca361c"),
                    new TestData ("123456789012345678901234567890123456789012345678901234567890",
                        "c5b549377c826cc3712418b064fc417e"),
                    new TestData ("1234567890123456789012345678901234567890123456789012345678901",
                        "931844f87f22a0ac1b7167979c8bea99"),
                    new TestData ("12345678901234567890123456789012345678901234567890123456789012",
                        "a29fba1f76305e4754853afb94525918"),
                    new TestData ("123456789012345678901234567890123456789012345678901234567890123",
                        "c3eb67ece68488bb394241d4f6a54244"),
                    new TestData ("1234567890123456789012345678901234567890123456789012345678901234",
                        "eb6c4179c0a7c82cc2828c1e6338e165"),
                    new TestData ("12345678901234567890123456789012345678901234567890123456789012345",
                        "823cc889fc7318dd33dde0654a80b70a"),
                    new TestData ("123456789012345678901234567890123456789012345678901234567890123456",
                        "df8da95407c62887e88df922874538bc"),
                    new TestData ("this is a really long string. What is important is that it is longer than "
                        + "64 bytes, but it doesn't hurt to be much longer so that we properly test the iterations "
                        + "of the MD5 algorithm.",
                        "8219a740502271cc1ab7e6951ca719bf") };
        }

        /// <summary>
        /// Pairs one input with its expected digest text; testMD5digest reads the public fields
        /// directly.
        /// </summary>
        private class TestData
        {
            public TestData(string value, string result)
            {
                m_Value = value;
                m_Result = result;
            }
            public string m_Value;
            public string m_Result;
        }
    }
}
