// Test helper of SDKTestBase: logs on once, creates info objects for the tests and deletes them in cleanUp().
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// Lets the caller set properties on each new object before it is committed; createObject
	/// passes as index a counter that every object made by the factory shares, temporary or not.
	/// </summary>
	public interface ITestObjectInitializer
	{
		void setDefaultProperties(IInfoObject obj, string progID, int index);
	}

	public class DefaultTestObjectInitializer : ITestObjectInitializer
	{
		public void setDefaultProperties(IInfoObject obj, string progID, int index)
		{
			// The counter starts at 0, so the third object the factory makes, for example, gets
			// the prog ID followed by " 2" as its title.
			obj.Title = progID + " " + index;
		}
	}

	public class TestObjectFactory
	{
		private static TestObjectFactory s_factory;
		public IInfoStore m_infoStore;
		public IInfoObjects m_objs;
		private IEnterpriseSession m_session;
		private ITestObjectInitializer m_initializer;
		private int m_count;

		public static TestObjectFactory getFactory()
		{
			// Locking on the type object keeps two threads from each building a factory; every
			// caller gets the same instance and so the same session and collection.
			lock (typeof(TestObjectFactory))
			{
				if (s_factory == null)
					s_factory = new TestObjectFactory();
				return s_factory;
			}
		}

		public void initialize(string user, string password, string aps, string auth, string frs, ITestObjectInitializer initializer)
		{
			// Logon happens only on the first call; later calls keep the session and store but
			// start a new temporary collection, so objects still in the previous one are no longer
			// deleted by cleanUp().
			if (m_session == null)
			{
				m_session = Factory.GetSessionMgr().Logon(user, password, aps, auth);
				m_infoStore = (IInfoStore) m_session.GetService("", "InfoStore");
			}
			m_objs = m_infoStore.NewInfoObjectCollection();
			m_initializer = initializer;
		}

		public IInfoStore InfoStore
		{
			get { return m_infoStore; }
		}

		public IInfoObjects InfoObjects
		{
			get { return m_objs; }
		}

		public IEnterpriseSession Session
		{
			get { return m_session; }
		}

		public IInfoObject createObject(string progID, bool temporary)
		{
			return createObject(progID, m_initializer, temporary);
		}

		/// <summary>Creates and commits an object; a temporary one is deleted by cleanUp(), others stay (the test folder).</summary>
		public IInfoObject createObject(string progID, ITestObjectInitializer initializer, bool temporary)
		{
			// Only temporary objects go into m_objs; others get a collection of their own that
			// nothing keeps, so they outlive cleanUp().
			IInfoObjects objs = temporary ? m_objs : m_infoStore.NewInfoObjectCollection();
			IInfoObject obj = objs.Add(progID);
			initializer.setDefaultProperties(obj, progID, m_count++);
			m_infoStore.Commit(objs);
			return obj;
		}

		public void cleanUp()
		{
			// initialize must have run first, or m_objs is null; deletions go last to first and
			// all reach the store in the one Commit below.
			for (int i = m_objs.Count - 1; i >= 0; i--)
				m_objs.Delete(m_objs[i]);
			m_infoStore.Commit(m_objs);
		}
	}
}
