namespace BusinessObjects.Enterprise.Infostore.Test
{
	using System;
	using System.Collections;
	using System.Globalization;
	using log4net;
	using NUnit.Framework;
	using Fields=BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
	using ADMIN = BusinessObjects.Enterprise.Security.Internal.IRightsAdmin;
	using BATCH = BusinessObjects.Enterprise.Security.Internal.IBatch;
	using ENTERPRISE = BusinessObjects.Enterprise.Framework.IEnterpriseSession;
	using ENTERPRISE_INTERNAL = BusinessObjects.Enterprise.Framework.Internal.IEnterpriseSessionSecurity;
	using INFO_OBJECT = BusinessObjects.Enterprise.Infostore.IInfoObject;
	using INFO_OBJECTS = BusinessObjects.Enterprise.Infostore.IInfoObjects;
	using INFO_STORE = BusinessObjects.Enterprise.Infostore.IInfoStore;
	using PROP = BusinessObjects.Enterprise.Properties.IProperty;
	using PROPS = BusinessObjects.Enterprise.Properties.IProperties;
	using SECINFO = BusinessObjects.Enterprise.Infostore.ISecurityInfo;
	using TEST = BusinessObjects.Enterprise.Test.TestObjectFactory;
	using ITestObjectInitializer = BusinessObjects.Enterprise.Test.ITestObjectInitializer;
	using CONT_ADMIN = BusinessObjects.Enterprise.Security.Internal.ICacheControllerAdmin;
	using SEC_SESSION = BusinessObjects.Enterprise.Security.Internal.ISecuritySession;
	using SupportClassCELIB = BusinessObjects.Enterprise.Lib.SupportClassCELIB;
	using Set = BusinessObjects.Enterprise.Lib.Collections.Set;

	/// <summary>
	/// Tests for an object's security info. Each test gets a new folder, a new user, and two extra
	/// rights set on the folder for principal "#1".
	/// </summary>
	[TestFixture]
	public class SecurityInfoTest : BusinessObjects.Enterprise.Test.SDKTestBase
	{
		
		/// <summary>
		/// 9999 and 9998 in decimal, the made-up rights named in the Ignore text below.
		/// </summary>
		private const int MADEUPRIGHT1 = 0x270F;
		private const int MADEUPRIGHT2 = 0x270E;
		
		private ENTERPRISE m_session;
		private SEC_SESSION m_sessionSecurity;
		private IInfoObjects m_objects;
		private IInfoObject m_object;
		private IInfoObject m_user;
		private int m_folderID;
		private string m_strID;
		
		///<summary>define access rights and limits for this unit test</summary>
		[SetUp]
		public override void  testSetUp()
		{
			// This runs on every setup, before the base setup logs in, so both made-up rights
			// belong to the SCHEDULE role before any objects are created.
			IRole_Fields.SCHEDULE.addRights(new int[]{MADEUPRIGHT1, MADEUPRIGHT2});
			
			base.testSetUp();
			
			m_object = m_objectFactory.createObject("WeltaRen.Folder", true);
			// Commits of m_objects save changes made to m_object only while both come from the
			// same factory collection or the same query.
			m_objects = m_objectFactory.InfoObjects;
			m_folderID = m_object.ID;
			// The folder ID in "#" form, for example 42 gives "#42", as passed to setRightBool.
			m_strID = "#" + m_folderID;

			m_user = m_objectFactory.createObject("WeltaRen.User", true);
			
			m_session = m_objectFactory.Session;
			m_sessionSecurity = ((ENTERPRISE_INTERNAL)m_session).SecuritySession;
			
			ADMIN sec = m_sessionSecurity.RightsAdmin;
			// Both rights are sent in one batch. MADEUPRIGHT1 is granted and MADEUPRIGHT2 is
			// denied for "#1" on the folder, and nothing is applied until commit.
			sec.batch();
			sec.setRightBool(MADEUPRIGHT1, "#1", m_strID, "", true);
			sec.setRightBool(MADEUPRIGHT2, "#1", m_strID, "", false);
			sec.commit();
		}
		[TearDown]
		public override void  testTearDown()
		{
			base.testTearDown();
		}

		///<summary>test null security info object(BB501605)</summary>
		[Test]
		public void  testGetSecurityInfo()
		{
			Assert.IsTrue(m_object.SecurityInfo != null);
		}
		
		/// <summary>test known rights</summary>
		[Ignore("By its design it ends with Assert.IsTrue(false), to force output.")]
		[Test]
		public void  testKnownRights()
		{
			// The report is placed in the shared test folder by the initializer defined at the end
			// of this class.
			m_object = m_objectFactory.createObject("WeltaRen.Report", new AnonymousClassITestObjectInitializer(this), true);
			SECINFO si = m_object.SecurityInfo;
			IRightID[] rights = si.KnownRights;
			Assert.IsTrue(rights != null);
			System.Console.Out.WriteLine("rights length:" + rights.Length);
			System.Console.Out.WriteLine("full control rights:" + IRole_Fields.FULL_CONTROL.toArray().Length);
			int index;
			for (index = 0; index < rights.Length; index++)
			{
				IRightID r = rights[index];
				System.Console.Out.WriteLine("\t" + r.ID + ". " + r.GetDescription(System.Globalization.CultureInfo.CurrentCulture));
			}
			
			//now, display all rights combined rights are known now
			IRole[] allRoles = IRole_Fields.ALL_ROLES;
			// The set holds the union of all roles' rights, so a right shared by several roles is
			// counted once.
			Set allRolesRights = new Set(rights.Length);
			for (int roleIndex = 0; roleIndex < allRoles.Length; roleIndex++)
			{
				IRole r = allRoles[roleIndex];
				IRightID[] b = r.toArray();
				System.Console.Out.WriteLine("role " + r.getDescription(System.Globalization.CultureInfo.CurrentCulture) + " contains rights:");
				for (int rolesRightIndex = 0; rolesRightIndex < b.Length; rolesRightIndex++)
				{
					IRightID d = b[rolesRightIndex];
					System.Console.Out.WriteLine("\t" + d.ID + ". " + d.GetDescription(System.Globalization.CultureInfo.CurrentCulture));
				}
				allRolesRights.AddAll(SupportClassCELIB.CollectionSupport.ToCollectionSupport(b));
			}
			
			System.Console.Out.WriteLine("All known rights:" + allRolesRights.Count);
			System.Collections.IEnumerator e = allRolesRights.GetEnumerator();
			while (e.MoveNext())
			{
				IRightID f = (IRightID) e.Current;
				System.Console.Out.WriteLine("\t" + f.ID + ". " + f.GetDescription(System.Globalization.CultureInfo.CurrentCulture));
			}
			// Fails on purpose so the runner shows the console output. This is why the test is
			// ignored.
			Assert.IsTrue(false);//force output
		}
		
		[Test]
		public void  testKnownLimits()
		{
			SECINFO si = m_object.SecurityInfo;
			IRightID[] limits = si.KnownLimits;
			Assert.IsTrue(limits != null);
			// The store may know more limits than ALL_LIMITS lists, so only a lower bound is
			// checked.
			Assert.IsTrue(limits.Length >= ILimits_Fields.ALL_LIMITS.Length);
		}
		
		[Test]
		public void  testObjectPrincipals()
		{
			SECINFO si = m_object.SecurityInfo;
			IObjectPrincipals op = si.ObjectPrincipals;
			System.Collections.IEnumerator iter = op.iterator();
			while (iter.MoveNext())
			{
				IObjectPrincipal o = (IObjectPrincipal) iter.Current;
				Assert.IsTrue(o != null);
				System.Collections.IEnumerator sri = o.Rights.GetEnumerator();
				while (sri.MoveNext())
				{
					ISecurityRight sr_e = (ISecurityRight) sri.Current;
					// Right IDs are printed in hex, for example 9999 prints as 270f.
					System.Console.Out.WriteLine("rights " + o.Name + ": " + (Convert.ToString(sr_e.ID, 16)) + "=" + sr_e.Granted + (sr_e.IsInherited?"(inherited)":""));
				}
				
				sri = o.Limits.GetEnumerator();
				while (sri.MoveNext())
				{
					ISecurityLimit sl_e = (ISecurityLimit) sri.Current;
					System.Console.Out.WriteLine("limits " + o.Name + ": " + (Convert.ToString(sl_e.ID, 16)) + "=" + sl_e.Value + (sl_e.IsInherited?"(inherited)":""));
				}
				
				sri = o.InheritedRights.GetEnumerator();
				while (sri.MoveNext())
				{
					ISecurityRight sr_i = (ISecurityRight) sri.Current;
					System.Console.Out.WriteLine("inhRights " + o.Name + ": " + (Convert.ToString(sr_i.ID, 16)) + "=" + sr_i.Granted + (sr_i.IsInherited?"(inherited)":""));
				}
			}
		}
		
		[Test]
		public void  testObjectPrincipalRole()
		{
			SECINFO si = m_object.SecurityInfo;
			IObjectPrincipals op = si.ObjectPrincipals;
			System.Collections.IEnumerator iter = op.iterator();
			while (iter.MoveNext())
			{
				IObjectPrincipal o = (IObjectPrincipal) iter.Current;
				IRole role = o.Role;
				Assert.IsTrue(role != null);
				// Administrators may hold only FULL_CONTROL rights, and Everyone must have the
				// ADVANCED role. Roles are compared by reference. Any other principal only needs a
				// non-null role.
				if (o.Name.Equals("Administrators"))
				{
					//test valid rights, role
					checkPrincipalSecurityRights(o);
				}
				else if (o.Name.Equals("Everyone"))
				{
					Assert.IsTrue(role == IRole_Fields.ADVANCED);
				}
			}
		}
		
		
		[Ignore("By its design it changes made-up rights 9998/9999, which no plugin knows, so Rights.get gives null.")]
		[Test]
		public void  testChangeRights()
		{
			SECINFO si = m_object.SecurityInfo;
			IObjectPrincipals op = si.ObjectPrincipals;
			// The argument is a principal ID, not a position. ID 1 is taken to be Everyone.
			IObjectPrincipal o = op.get_Renamed(1); // everyone
			ISecurityRight sr = o.Rights.@get(MADEUPRIGHT2);
			sr.Granted = true;
			
			// Commit and then re-query, so the assertion reads what the store saved rather than
			// the edited object in memory.
			m_infoStore.Commit(m_objects);
			ADMIN rightsAdmin = m_sessionSecurity.RightsAdmin;
			CONT_ADMIN cacheAdmin = m_sessionSecurity.SecCacheAdmin;
			
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];
			si = m_object.SecurityInfo;
			op = si.ObjectPrincipals;
			o = op.get_Renamed(1);
			sr = o.Rights.@get(MADEUPRIGHT2);
			Assert.IsTrue(sr.Granted);
			
			o.Role = IRole_Fields.VIEW; // changed roles
			
			m_infoStore.Commit(m_objects);
			
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];
			si = m_object.SecurityInfo;
			op = si.ObjectPrincipals;
			o = op.get_Renamed(1);
			System.Collections.IEnumerator iter = o.Rights.GetEnumerator();
			while (iter.MoveNext())
			{
				ISecurityRight sr_i = (ISecurityRight) iter.Current;
				System.Console.Out.WriteLine("everyone: " + (Convert.ToString(sr_i.ID, 16)) + "=" + sr_i.Granted + (sr_i.IsInherited?"(inherited)":""));
			}
			Assert.IsTrue(o.Role == IRole_Fields.VIEW);
		}
		
		
		[Test]
		public void  testGetAnyPrincipal()
		{
			SECINFO si = m_object.SecurityInfo;
			// Principal 2 is held to the FULL_CONTROL check, whose output labels it
			// Administrators.
			IObjectPrincipal o = si.getAnyPrincipal(2);
			checkPrincipalSecurityRights(o);
		}
		
		/// <summary>
		/// Fails if the principal holds any right outside FULL_CONTROL. A principal with no rights
		/// passes.
		/// </summary>
		private void  checkPrincipalSecurityRights(IObjectPrincipal op)
		{
			IRightID[] fc = IRole_Fields.FULL_CONTROL.toArray();
			System.Console.Out.WriteLine("Full Control role has " + fc.Length);
			Set fcr = new Set(fc.Length);
			for (int rightIndex = 0; rightIndex < fc.Length; rightIndex++)
			{
				IRightID r = fc[rightIndex];
				System.Console.Out.WriteLine("\t" + r.ID + ". " + r.GetDescription(System.Globalization.CultureInfo.CurrentCulture));
				fcr.Add(r.ID);
			}
			
			ISecurityRights ar = op.Rights;
			System.Console.Out.WriteLine("Administrators group has " + ar.size() + " rights on this object");
			System.Collections.IEnumerator iter = ar.GetEnumerator();
			while (iter.MoveNext())
			{
				ISecurityRight sri = (ISecurityRight) iter.Current;
				System.Console.Out.WriteLine("\t" + sri.ID + ". " + sri.GetDescription(System.Globalization.CultureInfo.CurrentCulture));
				Assert.IsTrue(fcr.Contains(sri.ID));
			}
		}
		
		[Ignore("By its design: a principal added with no rights is not saved, and with plugin roles Role.makeRole builds a new Role each time, which the test compares by reference.")]
		[Test]
		public void  testAddRealPrincipal()
		{
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];
			// Taken from a fresh query, so the count after the commit can be compared against it.
			int originalPrincipalCount = m_object.SecurityInfo.ObjectPrincipals.size();
			
			IObjectPrincipal op = m_object.SecurityInfo.ObjectPrincipals.@add(m_user.ID);
			IRole role = op.Role;
			Assert.IsNotNull(op);
			// Reference equality. It holds only if the same role instance is returned each time.
			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.get_Renamed(m_user.ID).Role == role);
			
			m_infoStore.Commit(m_objects);
			
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];

			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.size() == originalPrincipalCount + 1);
			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.get_Renamed(m_user.ID) != null);
			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.get_Renamed(m_user.ID).Role == role);
		}
		
		[Ignore("By its design it expects a Role change that the Inherited setter never makes.")]
		[Test]
		public void  testSetInheritedFalse()
		{
			// Leaves the user principal committed, with m_object and m_objects set from the
			// re-query.
			testAddRealPrincipal();
			IObjectPrincipals ops = m_object.SecurityInfo.ObjectPrincipals;
			IObjectPrincipal firstPrincipal = ops.get_Renamed(m_user.ID);
			IObjectPrincipal firstAdminPrincipal = ops.get_Renamed(1);
			IRole originalRole = firstPrincipal.Role;
			firstPrincipal.Inherited = true;
			Assert.IsTrue(firstPrincipal.Role != originalRole);
			
			m_objectFactory.InfoStore.Commit(m_objectFactory.InfoObjects);
			
			INFO_OBJECTS ios = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			INFO_OBJECT io = ios[0];
			IRole role2 = io.SecurityInfo.ObjectPrincipals.get_Renamed(m_user.ID).Role;
			Assert.IsTrue(role2 != originalRole);
		}
		
		
		[Ignore("By its design it runs testAddRealPrincipal (see there).")]
		[Test]
		public void  testSetLimit()
		{
			testAddRealPrincipal();
			// The three principals get limits of 99, 109 and 89 under three different limit IDs.
			int testLimit = 99;
			SetPrincipalLimits(m_user.ID, 0x551, testLimit);
			SetPrincipalLimits(1, 0x550, testLimit + 10);
			SetPrincipalLimits(2, 0x54F, testLimit - 10);
		}


		/// <summary>
		/// Adds one limit to a principal, checks it in memory, commits, and checks it again after a
		/// re-query. The size check requires that the principal had no limits before.
		/// </summary>
		private void  SetPrincipalLimits(int principalid, int newSecLimitID, int testLimit)
		{
			IObjectPrincipals ops = m_object.SecurityInfo.ObjectPrincipals;
			IObjectPrincipal principal = ops.get_Renamed(principalid);
			ISecurityLimits secLimits = principal.Limits;
			
			secLimits.Add(newSecLimitID).Value = testLimit;
			Assert.IsTrue(secLimits.GetLimit(newSecLimitID) != null);
			Assert.IsTrue(secLimits.GetLimit(newSecLimitID).Value == testLimit);
			NUnit.Framework.Assert.AreEqual(secLimits.size(), 1);
			
			// Commits m_objects, which must be the collection m_object came from, or the new limit
			// is not saved.
			m_objectFactory.InfoStore.Commit(m_objects);
			IInfoObjects ios = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			IInfoObject io = ios[0];
			ops = io.SecurityInfo.ObjectPrincipals;
			principal = ops.get_Renamed(principalid);
			secLimits = principal.Limits;
			
			ISecurityLimit limit = secLimits.GetLimit(newSecLimitID);
			Assert.IsTrue(limit != null);
			Assert.IsTrue(limit.Value == testLimit);
		}
		
		
		//	remove group/user
		[Ignore("By its design it runs testAddRealPrincipal (see there).")]
		[Test]
		public void  testRemoveRealPrincipal()
		{
			// The count is taken before testAddRealPrincipal adds the user, and must match again
			// after the removal is committed.
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];
			int originalPrincipalCount = m_object.SecurityInfo.ObjectPrincipals.size();
			
			testAddRealPrincipal();
			m_object.SecurityInfo.ObjectPrincipals.@remove(m_user.ID);
			m_infoStore.Commit(m_objects);
			
			m_objects = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID = " + m_folderID);
			m_object = m_objects[0];
			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.size() == originalPrincipalCount);
			Assert.IsTrue(m_object.SecurityInfo.ObjectPrincipals.get_Renamed(m_user.ID) == null);
		}
		
		[Test]
		public void  testDisplayNames()
		{
			System.Collections.IEnumerator iter = m_object.SecurityInfo.ObjectPrincipals.get_Renamed(2).Rights.GetEnumerator();
			while (iter.MoveNext())
			{
				ISecurityRight sr = (ISecurityRight) iter.Current;
				// A null culture is passed to GetDescription.
				System.Console.Out.WriteLine(Convert.ToString(sr.ID, 16) + ":" + sr.GetDescription(null));
			}
		}
		
		[Ignore("By its design it runs testAddRealPrincipal (see there).")]
		[Test]
		public void  testAdvancedInherit()
		{
			testAddRealPrincipal();
			IObjectPrincipals ops = m_object.SecurityInfo.ObjectPrincipals;
			IObjectPrincipal firstPrincipal = ops.get_Renamed(m_user.ID);
			// Both flags are toggled on and off in memory only. Nothing is committed.
			firstPrincipal.AdvancedInheritFolders = true;
			Assert.IsTrue(firstPrincipal.AdvancedInheritFolders);
			firstPrincipal.AdvancedInheritGroups = true;
			Assert.IsTrue(firstPrincipal.AdvancedInheritGroups);

			firstPrincipal.AdvancedInheritFolders = false;
			Assert.IsTrue(!firstPrincipal.AdvancedInheritFolders);
			firstPrincipal.AdvancedInheritGroups = false;
			Assert.IsTrue(!firstPrincipal.AdvancedInheritGroups);
		}
		

		/// <summary>
		/// Initializer that places the object in the shared test folder and gives it a time-based
		/// title.
		/// </summary>
		private class AnonymousClassITestObjectInitializer : ITestObjectInitializer
		{
			public AnonymousClassITestObjectInitializer(SecurityInfoTest enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(SecurityInfoTest enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private SecurityInfoTest enclosingInstance;
			public SecurityInfoTest Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual void  setDefaultProperties(BusinessObjects.Enterprise.Infostore.IInfoObject obj, string progID, int index)
			{
				obj.ParentID = Enclosing_Instance.m_testFolderID;
				// Ticks count 100 ns units, so dividing by 10000 gives milliseconds. For example,
				// 1,000,000 ticks gives 100.
				obj.Title = "test report " + (DateTime.Now.Ticks / 10000);
			}
		}
	}
}
