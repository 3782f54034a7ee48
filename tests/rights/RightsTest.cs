// Rights checks and object security through the SDK's public calls, against the stand-in CMS (stubs/)
// at the MACHINE of testparams-ce.xml; Guest (#11, in Everyone #1) is the principal whose session checks.
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Framework.Internal;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Security.Internal;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// There is no SetUp, so each test logs on the admin (USERNAME) and Guest itself. Each test
	/// also creates fresh folders with unique titles to hold its rights.
	/// </summary>
	[TestFixture]
	public class RightsTest : CrystalTestCase
	{
		/// <summary>
		/// Right and limit ids are used as the server numbers them.
		/// </summary>
		private const int VIEW = 3, EDIT = 6, MODIFY_RIGHTS = 61, MAX_INSTANCES = 0x54F;
		private const string GUEST = "#11", EVERYONE = "#1";

		public RightsTest()
		{
			m_testCaseName = "RightsTest";
		}

		/// <summary>
		/// Logs on with an empty password and keeps only the security session.
		/// </summary>
		private ISecuritySession logon(string user)
		{
			IEnterpriseSession session = Factory.GetSessionMgr().Logon(user, "", getParameter("MACHINE"), getParameter("AUTHTYPE"));
			return ((IEnterpriseSessionSecurity) session).SecuritySession;
		}

		/// <summary>
		/// Builds the InfoStore through InfoStoreFactory for the session's APS name.
		/// </summary>
		private IInfoStore infoStore(ISecuritySession session)
		{
			return (IInfoStore) BusinessObjects.Enterprise.Infostore.Internal.InfoStoreFactory.Factory.MakeOcca(session.APSName, session);
		}

		/// <summary>
		/// Creates a folder under parentID (0 for top level) and returns "#" with the ID read after
		/// Commit. Callers use Substring(1) to get the number back.
		/// </summary>
		private string newFolder(IInfoStore store, int parentID)
		{
			IInfoObjects objects = store.NewInfoObjectCollection();
			IInfoObject folder = objects.Add("WeltaRen.Folder");
			folder.Title = "rights " + System.Guid.NewGuid();
			folder.ParentID = parentID;
			store.Commit(objects);
			return "#" + folder.ID;
		}

		/// <summary>Grants (or denies) a right to a principal on an object, as an administrator.</summary>
		private static void set(ISecuritySession admin, int right, string principal, string objectID, bool granted)
		{
			// Each grant or deny goes in a batch of its own. granted false records an explicit
			// deny, not just the removal of a grant.
			admin.RightsAdmin.batch();
			admin.RightsAdmin.setRightBool(right, principal, objectID, "", granted);
			admin.RightsAdmin.commit();
		}

		[Test]
		public void CheckGrantedDeniedAndNoObject()
		{
			ISecuritySession admin = logon(getParameter("USERNAME"));
			string folder = newFolder(infoStore(admin), 0);
			set(admin, VIEW, GUEST, folder, true);
			set(admin, EDIT, GUEST, folder, false);
			// Guest logs on after the rights are set. The checks give granted, denied, and
			// not-exist for an object id that is absent.
			IRights rights = logon("Guest").Rights;
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, rights.checkBool(VIEW, folder, ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, rights.checkBool(EDIT, folder, ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_NOT_EXIST, rights.checkBool(VIEW, "#999999", ""));
		}

		[Test]
		public void BatchResultsGoToTheirRequests()
		{
			ISecuritySession admin = logon(getParameter("USERNAME"));
			string folder = newFolder(infoStore(admin), 0);
			set(admin, VIEW, GUEST, folder, true);
			set(admin, EDIT, GUEST, folder, false);
			ISecuritySession guest = logon("Guest");
			// The three requests are queued and sent together by commit. Each answer has to land
			// on its own request: VIEW granted, EDIT denied, and the absent object not found.
			guest.SecCache.batch();
			guest.SecCache.cacheBool(VIEW, folder, "");
			guest.SecCache.cacheBool(EDIT, folder, "");
			guest.SecCache.cacheBool(VIEW, "#999999", "");
			guest.SecCache.commit();
			// A separate Guest logon must also expose a SecCacheAdmin.
			Assert.IsNotNull(logon("Guest").SecCacheAdmin);
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, guest.Rights.checkBool(VIEW, folder, ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, guest.Rights.checkBool(EDIT, folder, ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_NOT_EXIST, guest.Rights.checkBool(VIEW, "#999999", ""));
		}

		[Test]
		public void InheritedGrantYieldsToExplicitDeny()
		{
			ISecuritySession admin = logon(getParameter("USERNAME"));
			IInfoStore store = infoStore(admin);
			string parent = newFolder(store, 0);
			string child = newFolder(store, int.Parse(parent.Substring(1)));
			set(admin, EDIT, EVERYONE, parent, true);
			IRightsAdmin rightsAdmin = admin.RightsAdmin;
			// The grant is made to Everyone on the parent. CE_AGG_USER counts only Guest's own
			// entries on the child, so it reports NOT_EXIST, while CE_AGG_EFFECTIVE counts group
			// and folder inheritance and reports GRANTED.
			Assert.AreEqual(CeSecStatus.CE_SEC_NOT_EXIST, rightsAdmin.checkBool(EDIT, GUEST, child, "", CeRightAggregation.CE_AGG_USER));
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, rightsAdmin.checkBool(EDIT, GUEST, child, "", CeRightAggregation.CE_AGG_EFFECTIVE));
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, logon("Guest").Rights.checkBool(EDIT, child, ""));

			set(admin, EDIT, GUEST, child, false);
			// The admin cache is asked for the changed entry before the checks repeat.
			admin.SecCacheAdmin.cacheBool(EDIT, GUEST, child, "");
			// After the explicit deny on the child, both aggregations and Guest's own check report
			// DENIED, even though the parent grant remains.
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, rightsAdmin.checkBool(EDIT, GUEST, child, "", CeRightAggregation.CE_AGG_USER));
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, rightsAdmin.checkBool(EDIT, GUEST, child, "", CeRightAggregation.CE_AGG_EFFECTIVE));
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, logon("Guest").Rights.checkBool(EDIT, child, ""));
		}

		[Test]
		public void ObjectSecurityInfoChangedAndObeyed()
		{
			ISecuritySession admin = logon(getParameter("USERNAME"));
			IInfoStore store = infoStore(admin);
			string parent = newFolder(store, 0);
			// The child folder's numeric id, with the "#" stripped.
			int id = int.Parse(newFolder(store, int.Parse(parent.Substring(1))).Substring(1));
			set(admin, MODIFY_RIGHTS, EVERYONE, parent, true);
			// Guest holds MODIFY_RIGHTS on the child only through Everyone's grant on the parent.
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, logon("Guest").Rights.checkBool(MODIFY_RIGHTS, "#" + id, ""));

			// SELECT * is queried so that SecurityInfo is loaded with the object.
			IInfoObjects objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
			IObjectPrincipals principals = objects[0].SecurityInfo.ObjectPrincipals;
			// Administrators (2) already has an entry, and Guest (11) has none until it is added
			// below.
			Assert.AreEqual("Administrators", principals.get_Renamed(2).Name);
			Assert.IsNull(principals.get_Renamed(11));
			// Guest's entry grants VIEW, denies EDIT, sets limit MAX_INSTANCES to 5, and turns
			// AdvancedInheritFolders off. Commit stores all of it.
			IObjectPrincipal guest = principals.add(11);
			guest.Rights.add(VIEW).Granted = true;
			guest.Rights.add(EDIT).Granted = false;
			guest.Limits.Add(MAX_INSTANCES).Value = 5;
			guest.AdvancedInheritFolders = false;
			store.Commit(objects);

			// The object is queried again so the checks read what was stored, not the edited
			// objects.
			guest = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id)[0].SecurityInfo.ObjectPrincipals.get_Renamed(11);
			Assert.AreEqual("Guest", guest.Name);
			Assert.IsTrue(guest.Rights.get(VIEW).Granted);
			Assert.IsFalse(guest.Rights.get(EDIT).Granted);
			// Only VIEW and EDIT were added to Guest's entry, so there is no explicit
			// MODIFY_RIGHTS.
			Assert.IsNull(guest.Rights.get(MODIFY_RIGHTS));
			Assert.AreEqual(5, guest.Limits.GetLimit(MAX_INSTANCES).Value);
			Assert.IsFalse(guest.AdvancedInheritFolders);
			Assert.AreSame(IRole_Fields.ADVANCED, guest.Role);

			IRights rights = logon("Guest").Rights;
			Assert.AreEqual(CeSecStatus.CE_SEC_GRANTED, rights.checkBool(VIEW, "#" + id, ""));
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, rights.checkBool(EDIT, "#" + id, ""));
			// With AdvancedInheritFolders off in Guest's entry, MODIFY_RIGHTS, granted through the
			// parent before, now comes back DENIED.
			Assert.AreEqual(CeSecStatus.CE_SEC_DENIED, rights.checkBool(MODIFY_RIGHTS, "#" + id, ""));

			objects = store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
			principals = objects[0].SecurityInfo.ObjectPrincipals;
			// The entry is edited and then removed in the same commit, and afterwards Guest has no
			// entry at all.
			principals.get_Renamed(11).Rights.get(EDIT).Granted = true;
			principals.remove(11);
			store.Commit(objects);
			Assert.IsNull(store.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + id)[0].SecurityInfo.ObjectPrincipals.get_Renamed(11));
		}
	}
}
