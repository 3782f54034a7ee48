/*
 * Checks that WirePacker filters a PropertyBag by option flags, and in one test by which
 * properties changed, and that WireUnpacker rebuilds the items that get through. A one-time
 * fixture setup fills the static _mainBag with six flagged properties and two child bags. The
 * private helpers each pack that bag with different include and exclude masks, unpack the result
 * into a bag and assert which names came back. Every pack is followed by initialize on the
 * unpacker and then unpack on a bag. RecursiveSelectionPack runs the helpers in turn with
 * recursive filtering on, while DirtyProperties builds its own bag and tracks changes across
 * successive packs.
 */
using System;
using System.Web;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;

using NUnit.Framework;

using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.OcaFramework.Oca;

using BusinessObjects.Enterprise.DataAccess.CrystalReports;

namespace BusinessObjects.Enterprise.OcaFramework.UnitTest
{
    /// <summary>
    /// Remoting unit tests for WirePacker & WireUnpacker.
    /// </summary>
    [TestFixture]
    public class WirePackerTest
    {
        /// <summary>
        /// Shared by every helper; nothing in these tests adds to it after fixtureSetUp, so each
        /// scenario filters the same eight top-level items.
        /// </summary>
        static PropertyBag _mainBag = null;

        /// <summary>
        /// Each option is one distinct bit, so adding them equals OR-ing them. OPTION_NONEXIST is a
        /// bit that no fixture item carries, so it serves as a mask that matches nothing.
        /// </summary>
        public const Int32 OPTION1 = 1 << 20; // 0x00100000
        public const Int32 OPTION2 = 1 << 19; // 0x00080000
        public const Int32 OPTION3 = 1 << 18; // 0x00040000
        public const Int32 OPTION_NONEXIST = 1 << 17; // 0x00020000

        /// <summary>
        /// For example, OPTION1_AND_OPTION2 = 0x00100000 + 0x00080000 = 0x00180000. No property is
        /// flagged with OPTION1_AND_OPTION3; that value is used only as a mask.
        /// </summary>
        const Int32 OPTION1_AND_OPTION2 = OPTION1 + OPTION2; // 0x00180000
        const Int32 OPTION2_AND_OPTION3 = OPTION2 + OPTION3; // 0x000C0000
        const Int32 OPTION1_AND_OPTION3 = OPTION1 + OPTION3; // 0x00140000
        const Int32 ALL_OPTIONS = OPTION1 + OPTION2 + OPTION3; // 0x001C0000

        /// <summary>
        /// Names of the six flagged top-level properties; each name reflects the option bits set on
        /// it in fixtureSetUp.
        /// </summary>
        const String OPTION1_PROP = "SI_OPTION1";
        const String OPTION2_PROP = "SI_OPTION2";
        const String OPTION3_PROP = "SI_OPTION3";
        const String OPTION1_AND_OPTION2_PROP = "SI_OPTION1and2";
        const String OPTION2_AND_OPTION3_PROP = "SI_OPTION2and3";
        const String ALL_OPTION_PROP = "SI_ALL_OPTIONS";

        /// <summary>
        /// Names of the two child bags. The first carries no option bit itself, and the second
        /// carries all three.
        /// </summary>
        const String NO_OPTION_PROPBAG = "SI_NO_OPTION_BAG";
        const String ALL_OPTION_PROPBAG = "SI_OPTION_BAG";

        /// <summary>
        /// Setup the main bag used in all test cases.
        /// </summary>
        [TestFixtureSetUp]
        public void fixtureSetUp()
        {
            // Rebuilt on each fixture run. The eight items added below (two child bags plus six
            // flagged properties) are the population that every count assertion measures against.
            _mainBag = new PropertyBag();

            // Create PropertyBags with no IP flags, IP flags with multiple options
            PropertyBag bag0 = _mainBag.addItem(NO_OPTION_PROPBAG, "", 0x08000000).PropertyBag;
            // The child carries all three options although its parent carries none. Under
            // recursive exclusion of any real option the child is dropped while the parent stays
            // (see ExcludeOption).
            bag0.addItem("1", "dummy", ALL_OPTIONS); // add a dummy property to make this bag non-empty

            // Carries the same 0x08000000 bit as bag0 plus all three options, so it passes every
            // include mask and fails every exclude mask that names a real option.
            PropertyBag bag1 = _mainBag.addItem(ALL_OPTION_PROPBAG, "", 0x08000000 | ALL_OPTIONS).PropertyBag;
            // The child has only OPTION1. With recursive filtering, an include mask holding
            // OPTION1 keeps it, but an include of OPTION2, OPTION3 or OPTION2_AND_OPTION3 strips
            // it from a parent that is itself kept.
            bag1.addItem("1", "dummy", OPTION1); // add a dummy property to make this bag non-empty

            // Create various properties, setting their option flags

            // Property for single options
            _mainBag.addItem(OPTION1_PROP, "", OPTION1);
            _mainBag.addItem(OPTION2_PROP, "", OPTION2);
            _mainBag.addItem(OPTION3_PROP, "", OPTION3);

            // Properties for multiple options
            _mainBag.addItem(OPTION1_AND_OPTION2_PROP, "", OPTION1_AND_OPTION2);
            // No property pairs OPTION1 with OPTION3, so the options sit on different numbers of
            // items: counting ALL_OPTION_PROPBAG, OPTION1 is on 4 top-level items, OPTION2 on 5
            // and OPTION3 on 4.
            _mainBag.addItem(OPTION2_AND_OPTION3_PROP, "", OPTION2_AND_OPTION3);
            
            // Property for all options
            _mainBag.addItem(ALL_OPTION_PROP, "", ALL_OPTIONS);
        }

        /// <summary>
        /// Check if child PropertyBag is correctly set.
        /// </summary>
        /// <param name="prop">Property to check containing child PropertyBag</param>
        /// <param name="expectChildPropSet">True indicates child Property should be present</param>
        /// <returns>True indicates success</returns>
        private bool checkPropBag(Property prop, Boolean expectChildPropSet)
        {            
            // Succeeds only when prop exists and the presence of entry 1 in its child bag matches
            // expectChildPropSet. A missing prop fails whatever the expectation.
            return prop != null && expectChildPropSet == (prop.PropertyBag[1] != null);
        }

        /// <summary>
        /// Unpack the pack property[] received from WirePacker. Used in dirty property tests.
        /// </summary>
        /// <param name="wireUnpacker">IBagUnpacker for producing PropertyBag</param>
        /// <param name="packed">property[] from WirePacker</param>
        /// <returns>Unpacked PropertyBag</returns>
        private PropertyBag doUnpack(IBagUnpacker wireUnpacker, property[] packed)
        {
            // A new bag on every call, so its count reflects only what this one pack sent. The
            // unpacker is initialized with the array before the bag unpacks from it.
            PropertyBag bag = new PropertyBag();
            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);
            return bag;
        }


        /// <summary>
        /// Test pack all properties, with two properties having their branch set.
        /// </summary>
        /// <param name="recursive">Set to true to test the recursive nature of option filters.</param>
        private void PackAll(Boolean recursive)
        {
            // Each helper makes its own packer, unpacker and target bag; only _mainBag is shared
            // between them.
            WirePacker wirePacker = new WirePacker();
            WireUnpacker wireUnpacker = new WireUnpacker();
            PropertyBag bag = new PropertyBag();

            // Include and exclude are both DEFAULT_MASK. The asserts below expect all eight items
            // back, meaning DEFAULT_MASK as an include selects everything and as an exclude
            // removes nothing.
            property[] packed = (property[]) wirePacker.pack(_mainBag,
                IBagPacker_Fields.DEFAULT_MASK, IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            // 8 = six flagged properties plus two child bags. NO_OPTION_PROPBAG comes through
            // although it has no option bit.
            Assert.AreEqual(bag.Count, 8);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));

            // Both children survive even with recursive filtering, because neither mask filters
            // anything out.
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), true));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));
        }

        /// <summary>
        /// Test including a single option.
        /// </summary>
        /// <param name="recursive">Set to true to test the recursive nature of option filters.</param>
        private void IncludeOption(Boolean recursive)
        {
            WirePacker wirePacker = new WirePacker();
            WireUnpacker wireUnpacker = new WireUnpacker();
            PropertyBag bag = new PropertyBag();

            // Include OPTION1 keeps items carrying that bit: 4 = OPTION1_PROP,
            // OPTION1_AND_OPTION2_PROP, ALL_OPTION_PROP and ALL_OPTION_PROPBAG. NO_OPTION_PROPBAG
            // has no option bit and is dropped.
            property[] packed = (property[]) wirePacker.pack(_mainBag, OPTION1
                , IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 4);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            // The child also carries OPTION1, so it survives with or without recursion.
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));


            // The same bag is reused, so these counts hold only if each unpack replaces the bag's
            // earlier contents. For example, the count goes from 4 to 5 here, then back to 4.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION2, IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            // 5 = OPTION2_PROP, both pair properties, ALL_OPTION_PROP and ALL_OPTION_PROPBAG.
            Assert.AreEqual(bag.Count, 5);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            // The parent passes on OPTION2, but its child has only OPTION1. Recursive filtering
            // therefore removes the child, and non-recursive filtering leaves it.
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), !recursive));

            packed = (property[]) wirePacker.pack(_mainBag, OPTION3, IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 4);
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), !recursive));

            // A combined include mask keeps any item sharing at least one of its bits.
            // OPTION2_AND_OPTION3_PROP gets in through OPTION2 alone, giving 6.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION1_AND_OPTION2,
                IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 6);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));


            // Mirror of the previous case. OPTION1_AND_OPTION2_PROP gets in through OPTION2, and
            // OPTION1_PROP is the item left out besides NO_OPTION_PROPBAG.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION2_AND_OPTION3,
                IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 6);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            // Neither OPTION2 nor OPTION3 is on the child, so under recursion it is stripped.
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), !recursive));

            // No item is flagged with this pair, yet it matches every item except OPTION2_PROP and
            // NO_OPTION_PROPBAG.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION1_AND_OPTION3,
                IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 6);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            // The mask contains OPTION1, the child's only bit, so the child stays either way.
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));


            // 7 = every item except NO_OPTION_PROPBAG, whose 0x08000000 bit is not one of the
            // option bits.
            packed = (property[]) wirePacker.pack(_mainBag, ALL_OPTIONS,
                IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 7);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));


            // No item carries this bit, so nothing is selected, not even a child bag.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION_NONEXIST,
                IBagPacker_Fields.DEFAULT_MASK, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 0);

        }

        /// <summary>
        /// Test excluding a single option.
        /// </summary>
        /// <param name="recursive">Set to true to test the recursive nature of option filters.</param>
        private void ExcludeOption(Boolean recursive)
        {
            WirePacker wirePacker = new WirePacker();
            WireUnpacker wireUnpacker = new WireUnpacker();
            PropertyBag bag = new PropertyBag();

            // Include everything, exclude OPTION1: any item carrying OPTION1 is dropped, leaving
            // OPTION2_PROP, OPTION3_PROP, OPTION2_AND_OPTION3_PROP and NO_OPTION_PROPBAG.
            property[] packed = (property[]) wirePacker.pack(_mainBag,
                IBagPacker_Fields.DEFAULT_MASK, OPTION1, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 4);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            // NO_OPTION_PROPBAG stays because it has no option bit. Its child carries all three
            // options, so it is excluded when filtering recurses.
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));

            
            // Excluding OPTION2 removes both pair properties as well as ALL_OPTION_PROP, leaving
            // 3.
            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION2, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 3);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));


            // Excluding OPTION3 removes OPTION2_AND_OPTION3_PROP and ALL_OPTION_PROP, leaving the
            // OPTION1 and OPTION2 singles, their pair and NO_OPTION_PROPBAG.
            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 4);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));

            // An exclude mask drops an item carrying either of its bits, so only OPTION3_PROP and
            // NO_OPTION_PROPBAG remain.
            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION1_AND_OPTION2, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 2);
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));


            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION2_AND_OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 2);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));


            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION1_AND_OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 2);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));

            // Every real option is excluded, so the only item left is the bag with no option bit.
            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, ALL_OPTIONS, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 1);
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), !recursive));


            // Excluding a bit nobody carries changes nothing: all eight items and both children
            // come back, with or without recursion.
            packed = (property[]) wirePacker.pack(_mainBag, IBagPacker_Fields.DEFAULT_MASK, OPTION_NONEXIST, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 8);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(NO_OPTION_PROPBAG), true));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));

        }

        /// <summary>
        /// Test combination of including and excluding options.
        /// </summary>
        /// <param name="recursive">Set to true to test the recursive nature of option filters.</param>
        private void IncludeExcludeOptions(Boolean recursive)
        {
            WirePacker wirePacker = new WirePacker();
            WireUnpacker wireUnpacker = new WireUnpacker();
            PropertyBag bag = new PropertyBag();

            // Exclusion wins over inclusion, so an item carrying both an included and an excluded
            // bit is dropped. Including and excluding OPTION1 therefore leaves nothing.
            property[] packed = (property[]) wirePacker.pack(_mainBag, OPTION1, OPTION1, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 0);


            // Of the four OPTION1 items, only OPTION1_PROP lacks OPTION2. ALL_OPTION_PROPBAG is
            // dropped along with ALL_OPTION_PROP.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION1, OPTION2, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 1);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));


            // OPTION2 items without OPTION3: OPTION2_PROP and OPTION1_AND_OPTION2_PROP.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION2, OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 2);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));


            // OPTION3 items without OPTION1: OPTION3_PROP and OPTION2_AND_OPTION3_PROP.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION3, OPTION1, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 2);
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));


            // Every OPTION3 item other than OPTION3_PROP also carries OPTION2, so excluding the
            // pair leaves 1.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION3, OPTION1_AND_OPTION2, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 1);
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));

            // Items with OPTION1 or OPTION2 but not OPTION3: the two singles and their pair.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION1_AND_OPTION2, OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 3);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));


            // Excluding OPTION2 as part of the pair removes everything that OPTION2 brought in,
            // leaving OPTION1_PROP.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION1_AND_OPTION2, OPTION2_AND_OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 1);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));


            // Same outcome as the previous case: OPTION1_PROP is the only item free of both
            // OPTION2 and OPTION3.
            packed = (property[]) wirePacker.pack(_mainBag, ALL_OPTIONS, OPTION2_AND_OPTION3, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 1);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));


            // An exclude mask that matches nothing leaves the result equal to including OPTION2
            // alone, child behaviour included.
            packed = (property[]) wirePacker.pack(_mainBag, OPTION2, OPTION_NONEXIST, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 5);
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), !recursive));


            // Likewise equal to including ALL_OPTIONS alone: seven items, with NO_OPTION_PROPBAG
            // still left out.
            packed = (property[]) wirePacker.pack(_mainBag, ALL_OPTIONS, OPTION_NONEXIST, recursive);

            wireUnpacker.initialize(packed);
            bag.unpack(wireUnpacker);

            Assert.AreEqual(bag.Count, 7);
            Assert.IsNotNull(bag.getItem(OPTION1_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(OPTION1_AND_OPTION2_PROP));
            Assert.IsNotNull(bag.getItem(OPTION2_AND_OPTION3_PROP));
            Assert.IsNotNull(bag.getItem(ALL_OPTION_PROP));
            Assert.IsTrue(checkPropBag(bag.getItem(ALL_OPTION_PROPBAG), true));
        }

        #region interface test cases

        /// <summary>
        /// Test recursive option filter selection for pack operation.
        /// </summary>
        [Test]
        public void RecursiveSelectionPack()
        {
            // Each helper makes its own packer, unpacker and target bag; only _mainBag is shared
            // between them.
            PackAll(true);
            IncludeOption(true);
            ExcludeOption(true);
            IncludeExcludeOptions(true);
        }


        /// <summary>
        /// Test packing of dirty properties. Keeps track of number of properties unpacked.
        /// </summary>
        [Test]
        public void DirtyProperties()
        {
            // Final bag properties.
            Int32 id0 = IDHelper.define("ID0");
            // IDs come from IDHelper.define by name, and this bag is keyed by these integers
            // rather than by the string names used in _mainBag.
            Int32 id1 = IDHelper.define("ID1");
            Int32 id2 = IDHelper.define("ID2");
            Int32 id3 = IDHelper.define("ID3");

            // Global PropertyBag for comparison.
            IBagPacker wirePacker = new WirePacker();
            // Independent of _mainBag. It is packed repeatedly and cleaned up after each pack, so
            // each step sees only the changes made since the previous one.
            PropertyBag bag = new PropertyBag();

            // Step1: global bag contains two properties for which a transient pack and unpack have occurred
            bag.addItem(id0, "value0", (Int32)EA_PACK_FLAGS.PF_NONE);
            // PF_NONE flags, so no option bit takes part here; selection depends on the include
            // mask and on change state.
            bag.addItem(id1, "value1", (Int32)EA_PACK_FLAGS.PF_NONE);

            // Packed with include mask 0x20000000 rather than DEFAULT_MASK. The later steps show
            // that with this mask only items changed since the last cleanupChanges are sent. Here
            // both items are new, so both go out.
            property[] packed = (property[])wirePacker.pack(bag, 0x20000000,
                IBagPacker_Fields.DEFAULT_MASK, false);

            // Global bag is always unpacked at this stage.
            PropertyBag bagUnpacked = doUnpack(new WireUnpacker(), packed);

            // All properties in globalBag should be marked unchanged.
            bag.cleanupChanges();

           // Both new items went out and came back: 2 entries and 2 unpacked items.
           Assert.AreEqual(bag.Count, packed.Length);
           Assert.AreEqual(bag.Count, bagUnpacked.Count);

            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            Assert.IsNotNull(bagUnpacked.getItem(id0));
            Assert.IsNotNull(bagUnpacked.getItem(id1));


            // Step 2: Add one more property, pack, unpack, compare
            bag.addItem(id2, "value2", (Int32)EA_PACK_FLAGS.PF_NONE);

            // After cleanup only id2 is new, so the array holds one entry even though the bag now
            // has three items.
            packed = (property[])wirePacker.pack(bag, 0x20000000,
                IBagPacker_Fields.DEFAULT_MASK, false);

            bagUnpacked = doUnpack(new WireUnpacker(), packed);
            bag.cleanupChanges();

            Assert.AreEqual(1, packed.Length);
            Assert.AreEqual(1, bagUnpacked.Count);
            
            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            Assert.IsNotNull(bag.getItem(id2));
            
            Assert.IsNotNull(bagUnpacked.getItem(id2));

            // Step 3: Remove a property, pack, unpack, compare
            bag.addItem(id2, null, (Int32)EA_PACK_FLAGS.PF_NONE);

            // A null value through addItem removes id2. This mask adds 0x04000000 to the earlier
            // 0x20000000, and the pack yields one entry that unpacks into no item.
            packed = (property[])wirePacker.pack(bag, 0x24000000,
                IBagPacker_Fields.DEFAULT_MASK, false);

            bagUnpacked = doUnpack(new WireUnpacker(), packed);
            bag.cleanupChanges();

            // One packed entry but zero unpacked items: the entry stands for the removal rather
            // than carrying a property.
            Assert.AreEqual(1, packed.Length);
            Assert.AreEqual(0, bagUnpacked.Count);


            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            // Once cleanupChanges has run, id2 is gone from the source bag itself.
            Assert.IsNull(bag.getItem(id2));


            // Step 4: try to remove a non-existent property, pack, unpack, compare
            bag.addItem(id3, null, (Int32)EA_PACK_FLAGS.PF_NONE);

            // Removing id3, which was never added, still gives the same shape as a real removal:
            // one packed entry and nothing to unpack.
            packed = (property[])wirePacker.pack(bag, 0x24000000,
                IBagPacker_Fields.DEFAULT_MASK, false);

            bagUnpacked = doUnpack(new WireUnpacker(), packed);
            bag.cleanupChanges();

            // The packed array should have one entry: touch of the propertybag
            Assert.AreEqual(1, packed.Length);
            Assert.AreEqual(0, bagUnpacked.Count);

            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            Assert.IsNull(bag.getItem(id2));
            // The null add did not create id3.
            Assert.IsNull(bag.getItem(id3));

            // With DEFAULT_MASK as the include mask, change tracking does not limit the pack: both
            // remaining items are sent although nothing changed since the last cleanup.
            packed = (property[])wirePacker.pack(bag, IBagPacker_Fields.DEFAULT_MASK,
                IBagPacker_Fields.DEFAULT_MASK, false);

            bagUnpacked = doUnpack(new WireUnpacker(), packed);
            bag.cleanupChanges();

            // 2 = id0 and id1; the removed id2 and the never-added id3 do not appear.
            Assert.AreEqual(2, packed.Length);
            Assert.AreEqual(2, bagUnpacked.Count);

            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            Assert.IsNull(bag.getItem(id2));
            Assert.IsNull(bag.getItem(id3));

            Assert.IsNotNull(bagUnpacked.getItem(id0));
            Assert.IsNotNull(bagUnpacked.getItem(id1));

            // Change a property and pack. Dirty transient packing.
            bag.SetProperty(id1, "newvalue");
            // SetProperty on an existing id marks it changed, so the 0x20000000 pack sends only
            // id1.
            packed = (property[])wirePacker.pack(bag, 0x20000000,
                IBagPacker_Fields.DEFAULT_MASK, false);

            bagUnpacked = doUnpack(new WireUnpacker(), packed);
            bag.cleanupChanges();

            Assert.AreEqual(1, packed.Length);
            Assert.AreEqual(1, bagUnpacked.Count);

            // Additionally the packed/unpacked bag should have global bag's properties.
            Assert.IsNotNull(bag.getItem(id0));
            Assert.IsNotNull(bag.getItem(id1));
            Assert.IsNull(bag.getItem(id2));
            Assert.IsNull(bag.getItem(id3));

            // The unpacked bag holds the changed id1.
            Assert.IsNotNull(bagUnpacked.getItem(id1));
        }

        #endregion
    }
}
