/*
 * Base class for tests that read connection settings through getParameter, open a session through
 * TestObjectFactory and keep a shared test folder. testSetUp must run first, because it fills
 * m_objectFactory and m_infoStore, which the other instance members use. It then finds the test
 * folder by name or creates it, and stores its ID. TestCreateObject creates an object, checks its
 * type, deletes and commits it, then uses HasInfoObject to confirm it is gone. PrintProperties
 * writes property trees as name and value tags.
 */
using System;
using System.IO;
using System.Text;

using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Infostore;
using BusinessObjects.Enterprise.Lib.Properties;

using NUnit.Framework;
using log4net;

using Fields = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;
using INFO_STORE = BusinessObjects.Enterprise.Infostore.IInfoStore;
using INFO_OBJECTS = BusinessObjects.Enterprise.Infostore.IInfoObjects;
using PROP = BusinessObjects.Enterprise.Properties.IProperty;
using PROPS = BusinessObjects.Enterprise.Properties.IProperties;

namespace BusinessObjects.Enterprise.Test 
{
	public class SDKTestBase : CrystalTestCase
	{
		#region variables
		protected string
			m_username,
			m_passwd,
			m_aps,
			m_auth,
			m_userID,
			m_client,
			m_frs,
			m_cluster,
			m_testFolderName;

		static protected string 
			CLIENT = "CLIENT",
			AUTHTYPE = "AUTHTYPE",
			MACHINE = "MACHINE",
			USERNAME = "USERNAME",
			PASSWORD = "PASSWORD",
			USER_ID = "USER_ID",
			TEST_FOLDER = "TEST_FOLDER",
			FRS = "FRS",
			CLUSTER = "CLUSTER",
			INFOSTORE = "InfoStore";

		protected int m_testFolderID;

		protected TestObjectFactory m_objectFactory;
		protected INFO_STORE m_infoStore;
		#endregion
		
		public virtual void  testSetUp()
		{
			base.fixtureSetUp();

			m_username = getParameter(USERNAME);
			m_passwd = getParameter(PASSWORD);
			m_aps = getParameter(MACHINE);
			m_auth = getParameter(AUTHTYPE);
			m_userID = getParameter(USER_ID);
			m_client = getParameter(CLIENT);
			
			m_testFolderName = getParameter(TEST_FOLDER);
			m_frs = getParameter(FRS);
			m_cluster = getParameter(CLUSTER);
			
			// A missing FRS parameter is turned into an empty string before it is passed to
			// initialize.
			if (m_frs == null)
			{
				m_frs = "";
			}
			
			m_objectFactory = TestObjectFactory.getFactory();
			DefaultTestObjectInitializer temp_DefaultTestObjectInitializer = new DefaultTestObjectInitializer();
			m_objectFactory.initialize(m_username, m_passwd, m_aps, m_auth, m_frs, temp_DefaultTestObjectInitializer);
			m_infoStore = m_objectFactory.InfoStore;

			//Check if the test folder already exists.
			IInfoObjects io = m_objectFactory.m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_NAME='" + (m_testFolderName == null ? null : m_testFolderName.Replace("'", "''")) + "' and SI_PROGID='WeltaRen.Folder'");
			// When a folder with this name and prog ID already exists, the first match is reused.
			// Otherwise a new folder is created through TestObjectInitializer.
			if (io != null && io.Count > 0)
				m_testFolderID = io[0].ID;
			else
			{
				IInfoObject folderObj = m_objectFactory.createObject("WeltaRen.Folder", new TestObjectInitializer(m_testFolderName), false);
				m_testFolderID = folderObj.ID;
			}
		}
		
		protected class TestObjectInitializer : ITestObjectInitializer
		{
			public TestObjectInitializer(string Title)
			{
				m_Title = Title;
			}
			protected string m_Title;
			
			/// <summary>
			/// progID and index are ignored, so every object it initializes gets the same title and
			/// ParentID 0.
			/// </summary>
			public void  setDefaultProperties(IInfoObject obj, string progID, int index)
			{
				obj.Title = m_Title;
				obj.ParentID = 0;
			}
		}
		protected void  TestCreateObject(string progID, System.Type expectedInterface)
		{
			IInfoObject io = m_objectFactory.createObject(progID, false);
			Assert.IsNotNull(io);
			Assert.IsTrue(expectedInterface.IsInstanceOfType(io));
			// The delete goes through the factory's m_objs collection, and only the commit sends
			// it to the info store.
			IInfoObjects ios = m_objectFactory.m_objs;
			ios.Delete(io);
			m_infoStore.Commit(ios);
			Assert.IsTrue(!HasInfoObject(io));
		}
		public virtual void  testTearDown()
		{
			m_objectFactory.cleanUp();
		}
		public static void  PrintProperties(PROPS props, StreamWriter sw, int indent)
		{
			if (props == null || props.Count == 0)
				return;
			for (int i = 0; i < props.Count; i++)
			{
				PrintIndent(sw, indent);
				sw.WriteLine("<name>" + IDHelper.idToName(props[i].ID) + "</name>");
				PrintIndent(sw, indent);
				sw.Write("<value>");
				// A container's value is cast to PROPS and printed recursively two spaces deeper.
				// Its child tags therefore start on a new line inside the value tags.
				if (props[i].IsContainer)
				{
					sw.WriteLine();
					PrintProperties((PROPS)props[i].Value, sw, indent + 2);
				}
				else
				{
					sw.Write(props[i].Value);
				}
				PrintIndent(sw, indent);
				sw.WriteLine("</value>");
			}
		}
		
		public IInfoObject QueryInfoObject(int id, System.String table, System.String select, System.String where)
		{
			System.String query;

			// With select and where both null, id 5 and table CI_INFOOBJECTS, this builds "SELECT
			// * FROM CI_INFOOBJECTS WHERE SI_ID = 5". A non-null where replaces the id filter
			// completely, so it must carry its own WHERE keyword.
			query = "SELECT " + (select == null?"*":select) + " FROM " + table + " " + (where == null?"WHERE SI_ID = " + id:where);
			INFO_OBJECTS ios = m_infoStore.Query(query);
			// Fails the test unless the query returns exactly one object.
			Assert.AreEqual(1, ios.Count);
			return ios[0];
		}
		public bool HasInfoObject(IInfoObject obj)
		{
			int id = obj.ID;
			PROP system_prop = obj.Properties[Fields.SI_SYSTEM_OBJECT];
			INFO_OBJECTS ios;
			// Objects flagged with SI_SYSTEM_OBJECT are looked up in CI_SYSTEMOBJECTS. A missing
			// flag counts as not a system object.
			if (system_prop != null && (((bool)system_prop.Value) == true))
			{
				ios = m_infoStore.Query("SELECT * FROM CI_SYSTEMOBJECTS WHERE SI_ID=" + id);
			}
			else
			{
				ios = m_infoStore.Query("SELECT * FROM CI_INFOOBJECTS WHERE SI_ID=" + id);
			}
			return ios != null && ios.Count > 0;
		}
		protected static void  PrintIndent(StreamWriter sw, int indent)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// Writes indent spaces, and nothing when indent is zero or negative.
			for (int i = 0; i < indent; ++i)
				sb.Append(' ');
			sw.Write(sb);
		}
	}
}
