#undef UNIT_TEST

#if DEBUG
#define UNIT_TEST
#endif

#if UNIT_TEST

using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Properties;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Lib.Properties.UnitTest
{
    [TestFixture]
    public class URLTests
    {
        private string TEST1 = "aaAAbbCC";
        private string TEST1_ENC = "aaAAbbCC";
        private string TEST2 = "1 2 3 4";
        private string TEST2_ENC = "1+2+3+4";
        private string TEST3 = "1_%2_%3_%4  1_%%2_%%3_%%4";
        private string TEST3_ENC = "1_%252_%253_%254++1_%25%252_%25%253_%25%254";
        private string TEST4 = "3%26_I%3DuseDoc-T_share-T_hits-F_int-30_saved-F_hasUser-F.wombat%2C8P%26_T%3D1%2C8P,8P";
        private string TEST4_ENC = "3%2526_I%253DuseDoc-T_share-T_hits-F_int-30_saved-F_hasUser-F.wombat%252C8P%2526_T%253D1%252C8P%2C8P";
        private string TEST5 = "/|\\";
        private string TEST5_ENC = "%2F%7C%5C";
        private string TEST6 = "ABC_abc_%_%0_%1_%%a%%B======[[]]//\\\\||ABC";
        private string TEST6_ENC = "ABC_abc_%25_%250_%251_%25%25a%25%25B%3D%3D%3D%3D%3D%3D%5B%5B%5D%5D%2F%2F%5C%5C%7C%7CABC";

        [Test]
        public void FullTest()
        {
            string start = TEST1;
            string output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST1_ENC);
            string decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);

            start = TEST2;
            output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST2_ENC);
            decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);

            start = TEST3;
            output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST3_ENC);
            decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);

            start = TEST4;
            output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST4_ENC);
            decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);

            start = TEST5;
            output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST5_ENC);
            decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);

            start = TEST6;
            output = URLEncoder.encode(start);
            Assert.AreEqual(output, TEST6_ENC);
            decoded = URLDecoder.decode(output);
            Assert.AreEqual(decoded, start);
        }
    }
}

#endif
