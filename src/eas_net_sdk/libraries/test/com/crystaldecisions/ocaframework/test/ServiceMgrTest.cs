/*
 * Tests the service manager against a live server whose machine, cluster, user name, password and
 * authentication type come from getParameter. Most tests log on through the security manager, then
 * ask ServiceMgrFactory.ServiceMgr for managed services and compare the stubs it returns to check
 * lookup by id, server spec and cluster. The helper classes at the end act as their own
 * IHelperFactory, so each one both narrows the CORBA object and hands itself out as the stub
 * helper. Only testServiceFactory stores its session in m_ss; the fixture teardown logs that
 * session off.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Test
{
	using System;
	using NUnit.Framework;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.Enterprise.Security.Internal;
	using BusinessObjects.Enterprise.Test;
	using BusinessObjects.Enterprise.OcaFramework.ImplServ;
	using BusinessObjects.Enterprise.OcaFramework.Oca.Session;
	using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
	using BusinessObjects.Enterprise.OcaFramework.Oca.FileStore;
	using BusinessObjects.Enterprise.OcaFramework.Oca.Report;
	
	/// <summary>
	/// This class verifies the functionalities provided by ServiceMgr.
	/// </summary>
	[TestFixture]
	public class ServiceMgrTest : CrystalTestCase
	{
        /// <summary>
        /// Set only by testServiceFactory, so the fixture teardown can log that session off after
        /// every test has run.
        /// </summary>
        private ISecuritySession m_ss = null;
	
		/// <summary>
		/// Instantiates a new ServiceMgrTest.
		/// </summary>

		public ServiceMgrTest()
		{
		}

		/// <summary>
		/// Creates all data used by all of these tests.
		/// </summary>
		[TestFixtureSetUp] 
		public override void  fixtureSetUp()
		{
			// The fixture adds no setup of its own beyond what the base class does.
			base.fixtureSetUp();
		}

		[TestFixtureTearDown] 
		override public void fixtureTearDown()
		{
            // Null when testServiceFactory was not run or failed before its logon returned.
            if (m_ss != null)
            {
                 m_ss.Logoff();
            }
			base.fixtureTearDown();
		}

		/// <summary>
		/// Walks the bootstrap path in order: factory, then a raw Logon object, then a narrowed
		/// Logon, then a user logon, then a service name list that needs that user's URI.
		/// </summary>
		[Test] public void testServiceFactory()
		{
			string machine = getParameter("MACHINE");
			Console.Out.WriteLine(machine);
			IServiceMgr sm = ServiceMgrFactory.ServiceMgr;
			// Both directories are set on the manager returned by the factory property; the later
			// tests fetch the manager again without setting them.
			sm.BootstrapDirectory = new RawSocketDirectory();
			sm.Directory = new RawAPSDirectory();
			ServerSpec spec = new ServerSpec("", "aps", machine, "");
			
			// get OSCAFactory, and verify it is not null
			OSCAFactory factory = sm.getOSCAFactory("", spec);
			Assert.IsNotNull(factory);
			
			// get a CORBA object, and verify that it is not null
			BusinessObjects.ThirdParty.OMG.CORBA.Object corbaObject = sm.getUnmanagedService("Logon", spec, "");
			Assert.IsNotNull(corbaObject);
			
			// narrow it to a Logon and verify that it is not null
			Logon logon = LogonHelper.narrow(corbaObject);
			Assert.IsNotNull(logon);

            // get a security session, as a principal for the ServiceMgr
            ISecurityMgr sMgr = SecurityFactory.Factory.makeSecurityMgr();

            // Kept in the field rather than a local so fixtureTearDown can call Logoff on it.
            m_ss = sMgr.userLogon(
                getParameter("USERNAME"),
                getParameter("PASSWORD"),
                machine, "", machine,
                getParameter("AUTHTYPE"));
			
			// get the actual services, verify that the list exists and that it's not empty
            string[] names = sm.getServiceNames(spec, m_ss.UserUri, false);
			Assert.IsTrue(names != null && names.Length > 0);		
		}
		
		/// <summary>
		/// Verifies that we can communicate using raw sockets.
		/// </summary>
		[Test] public void testRawSocket()
		{
			string machine = getParameter("MACHINE");
			RawSocketDirectory dir = new RawSocketDirectory();
			ServerSpec spec = new ServerSpec("", "aps", machine, "");
			// There is no assertion, so the test passes whenever find returns without throwing.
			dir.find(spec, "", null, IDirectory_Fields.EXACT_MODE);
		}
		
		/// <summary>
		/// Verifies that we can specify a cluster using APS and still balance service usage 
		/// over all servers in the cluster.  Defect 16704.
		/// </summary>
		[Test] public void testCluster()
		{
			string machine = getParameter("MACHINE");
			Console.Out.WriteLine(machine);
			IServiceMgr sm = ServiceMgrFactory.ServiceMgr;
			sm.BootstrapDirectory = new RawSocketDirectory();
			sm.Directory = new RawAPSDirectory();
			ServerSpec spec = new ServerSpec("", "aps", machine, "");
			
			// get OSCAFactory, and verify it is not null
			OSCAFactory factory = sm.getOSCAFactory("", spec);
			Assert.IsNotNull(factory);
			
			// get a CORBA object, and verify that it is not null
			BusinessObjects.ThirdParty.OMG.CORBA.Object corbaObject = sm.getUnmanagedService("Logon", spec, "");
			Assert.IsNotNull(corbaObject);
			
			// narrow it to a Logon and verify that it is not null
			Logon logon = LogonHelper.narrow(corbaObject);
			Assert.IsNotNull(logon);
			
			// get a security session, as a principal for the ServiceMgr
            ISecurityMgr sMgr = SecurityFactory.Factory.makeSecurityMgr();
			// Twenty logons, each logged off before the next, print the requested machine next to
			// the APS that answered, so balancing can be seen in the output; nothing asserts how
			// the sessions are spread.
			for (int i = 0; i < 20; i++)
			{
                ISecuritySession ss = sMgr.userLogon(
                    getParameter("USERNAME"),
                    getParameter("PASSWORD"),
                    machine, "", machine,
                    getParameter("AUTHTYPE"));
				Assert.IsNotNull(ss);
				Console.Out.Write("requested="+machine);
				Console.Out.WriteLine(",got="+ss.APSName);
				ss.Logoff();
			}
		}

		/// <summary>
		/// Verifies that specifying either an APS or cluster gets a valid result.
		/// </summary>
		[Test] public void getUsingAPSAndCluster()
		{
			// Each of the 10 rounds asks twice under the id NO_ID: once naming both an APS and a
			// cluster, then once naming only the cluster.
			for (int i = 0; i < 10; i++)
			{
				// specify an APS with a cluster
				IManagedService stub = ServiceMgrFactory.ServiceMgr.getManagedService(
					"NO_ID", 
					"Logon",
					new ServerSpec(getParameter("MACHINE"), "aps", getParameter("MACHINE"), getParameter("CLUSTER"), true),
					"",
					"",
					new LogonExHelperIHelperFactory());
				Assert.IsNotNull(stub);
				// A non-empty APS name shows that the manager resolved the request to an actual
				// server.
				Assert.IsTrue(stub.APS.Length > 0);
				Console.Out.WriteLine("request APS " +getParameter("MACHINE") + ",cluster " +getParameter("CLUSTER") + ", got APS " + stub.APS);

				// give a cluster without an aps
				stub = ServiceMgrFactory.ServiceMgr.getManagedService(
					"NO_ID", 
					"Logon",
					new ServerSpec("", "aps", "", getParameter("CLUSTER"), true),
					"",
					"",
					new LogonExHelperIHelperFactory());
				// With an empty APS in the spec, a non-empty APS on the stub means the server was
				// chosen from the cluster alone.
				Assert.IsNotNull(stub);
				Assert.IsTrue(stub.APS.Length > 0);
				string result = "request cluster " + getParameter("CLUSTER") + ",got APS " + stub.APS;
				Console.Out.WriteLine(result);
			}
		}
		
		[Ignore("Needs a cache server (PSReportFactory, kind cacheserver), which no stand-in serves.")]
		[Test] public void testRepeatedGetService()
		{
			ISecurityMgr sMgr = SecurityFactory.Factory.makeSecurityMgr();
            Assert.That(sMgr != null);
			ISecuritySession ss = sMgr.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			Assert.That(ss != null);

			// Same id, service name, kind and APS on each call, so the manager is expected to
			// return its existing stub rather than a new one.
			IManagedService first = ServiceMgrFactory.ServiceMgr.getManagedService(
					"1",
					"PSReportFactory",
					new ServerSpec("", "cacheserver", ss.APSName, ""),
					ss.UserUri,
					ss.LogonToken,
					new DoNothingHelperIHelperFactory());
			Assert.That(first != null);

			IManagedService second = ServiceMgrFactory.ServiceMgr.getManagedService(
					"1",
					"PSReportFactory",
					new ServerSpec("", "cacheserver", ss.APSName, ""),
					ss.UserUri,
					ss.LogonToken,
					new DoNothingHelperIHelperFactory());
			Assert.That(second != null);

			// This lookup passes the server spec taken from the first stub instead of a newly
			// built one, and still expects the same stub.
			IManagedService third = ServiceMgrFactory.ServiceMgr.getManagedService(
					"1",
					"PSReportFactory",
					first.getSvr(),
					ss.UserUri,
					ss.LogonToken,
					new DoNothingHelperIHelperFactory());

			// Reference comparison: all three calls must yield one object, not merely equal ones.
			Assert.That(first == second);
			Assert.That(second == third);
		}
		
		[Test] public void testSerialization()
		{
			ISecurityMgr sMgr = SecurityFactory.Factory.makeSecurityMgr();
			Assert.IsNotNull(sMgr);
			ISecuritySession ss = sMgr.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			// Checks only that a logon returns a session.
			Assert.IsNotNull(ss);
		}

		[Test] public void testServerGroup()
		{
			ISecurityMgr sMgr = SecurityFactory.Factory.makeSecurityMgr();
			Assert.IsNotNull(sMgr);
			ISecuritySession ss = sMgr.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			Assert.IsNotNull(ss);

			// Uses an empty id with an rptappserver server spec and checks only that a stub comes
			// back.
			IManagedService stub = ServiceMgrFactory.ServiceMgr.getManagedService(
				"", 
				"RASReportFactory",
				new ServerSpec("", "rptappserver", ss.APSName, ""),
				ss.UserUri,
                ss.LogonToken,
				new DoNothingHelperIHelperFactory());
			Assert.IsNotNull(stub);
		}

		[Test] public void testLoadBalanceID()
		{
			ISecurityMgr sm =SecurityFactory.Factory.makeSecurityMgr();
			ISecuritySession ss = sm.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			for(int i=0; i<10; i++)
			{
				// All 10 calls share the id LB_ID; the loop prints which APS serves each call and
				// asserts only that one was named.
				IManagedService stub = ServiceMgrFactory.ServiceMgr.getManagedService(
					"LB_ID",
					"InfoStore",
					new ServerSpec("", "aps", ss.APSName, true),
					ss.UserUri,
                    ss.LogonToken,
					new InfoStoreEx2HelperIHelperFactory());
				Assert.IsNotNull(stub);
				Assert.IsTrue(stub.getSvr().APS.Length > 0);
				Console.Out.WriteLine("Server Name " + i + ":" + stub.getSvr().APS);
			}
		}

		[Test] public void testNewID()
		{
			ISecurityMgr sm =SecurityFactory.Factory.makeSecurityMgr();
			ISecuritySession ss = sm.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			Assert.IsNotNull(ss);
			IManagedService prev = null;
			for(int i=0; i<10; i++)
			{
				// Under the id NEW_ID each of the 10 calls is expected to produce a different stub
				// object.
				IManagedService stub = ServiceMgrFactory.ServiceMgr.getManagedService(
					"NEW_ID",
					"InfoStore",
					new ServerSpec("", "aps", ss.APSName, true),
					ss.UserUri,
                    ss.LogonToken,
					new InfoStoreEx2HelperIHelperFactory());
				Assert.IsNotNull(stub);
				Console.Out.WriteLine("Server Name " + i + ":" + stub.getSvr().APS);
				Console.Out.WriteLine("id:" + stub.ID);
				if (prev != null)
				{
					// Compares references, so a reused stub between two consecutive calls fails
					// here.
					Assert.IsTrue(prev != stub);
				}
				prev = stub;
			}
		}

		[Test] public void testTerminate()
		{
			ISecurityMgr sm =SecurityFactory.Factory.makeSecurityMgr();
			ISecuritySession ss = sm.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			Assert.IsNotNull(ss);
			IServiceMgr servMgr = ServiceMgrFactory.ServiceMgr;
			ServerSpec spec = new ServerSpec(
				"", 
				"fileserver",
				ss.APSName,
				false);
			
			IManagedService stub = servMgr.getManagedService(
					"NO_ID",
					"FileStoreV2",
					spec, 
					ss.UserUri,
				    ss.LogonToken,
					new FileStoreHelperIHelperFactory());
			Assert.IsNotNull(stub);

			// Copies the cluster the first stub resolved to into the spec, so the second lookup
			// names the same cluster.
			spec.Cluster = stub.getSvr().Cluster;

			IManagedService stub2 = stub;

			stub = servMgr.getManagedService(
				"NO_ID",
				"FileStoreV2",
				spec, 
				ss.UserUri,
                ss.LogonToken,
				new FileStoreHelperIHelperFactory());

			Assert.IsTrue(stub2.Equals(stub));
			// Reference equality: the same id, service and cluster must return the cached stub.
			Assert.IsTrue(stub2 == stub);//should be the same object for same cluster

			//now terminate the object
			servMgr.flushServer(spec);
			stub.terminate(null);// terminate it          

			//now we should get a new object
			stub = servMgr.getManagedService(
					"NO_ID",
					"FileStoreV2",
					spec, 
					ss.UserUri,
                    ss.LogonToken,
					new FileStoreHelperIHelperFactory());

			// Here the stub from before termination must not equal the new one.
			Assert.IsFalse(stub2.Equals(stub));
		}

		[Test] public void testSetID()
		{
			ISecurityMgr sm =SecurityFactory.Factory.makeSecurityMgr();
			ISecuritySession ss = sm.userLogon( 
                getParameter("USERNAME"), 
                getParameter("PASSWORD"), 
                getParameter("MACHINE"),
                "", "",
                getParameter("AUTHTYPE"));
			Assert.IsNotNull(ss);
			IManagedService prev = null;
			for(int i=0; i<10; i++)
			{
				IManagedService stub = ServiceMgrFactory.ServiceMgr.getManagedService(
					"NEW_ID",
					"InfoStore",
					new ServerSpec("", "aps", ss.APSName, true),
					ss.UserUri,
                    ss.LogonToken,
					new InfoStoreEx2HelperIHelperFactory());
				Assert.IsNotNull(stub);
				Console.Out.WriteLine("Server Name " + i + ":" + stub.getSvr().APS);
				Console.Out.WriteLine("id:" + stub.ID);
				if (prev != null)
				{
					//should not be the same unless id is different
					Assert.IsTrue(prev != stub);
				}

				//now change id
				string new_id = "New_id:"+i;
				// After the id is changed, a lookup under the new id, with the APS now also named
				// first in the spec, must return this same stub.
				stub.ID = new_id;

				//this should return the same object!
				IManagedService stub2 = ServiceMgrFactory.ServiceMgr.getManagedService(
					new_id,
					"InfoStore",
					new ServerSpec(ss.APSName, "aps", ss.APSName, true),
					ss.UserUri,
                    ss.LogonToken,
					new InfoStoreEx2HelperIHelperFactory());
				// Reference equality shows the stub is now found under its new id.
				Assert.IsTrue(stub == stub2);

				prev = stub;
			}
		}

		[Test] public void testSSLSetting()
		{
			// Only prints the SSL option string; nothing is asserted.
			Console.Out.WriteLine("ssl commandline options:" + ServiceMgrFactory.ServiceMgr.SSLCommandLineOptions);
		}
			
		
		/// <summary>
		/// A stub helper that serves as its own IHelperFactory.
		/// </summary>
		private abstract class HelperFactory : AbstractStubHelper, IHelperFactory
		{
			public HelperFactory() : base()
			{
			}

			/// <summary>
			/// Returns this, so every helper asked of one factory instance is that same object,
			/// shared by every stub made with it.
			/// </summary>
			public IStubHelper makeHelper()
			{
				return this;
			}

			/// <summary>
			/// An empty release fills the abstract base method, so each subclass only has to supply
			/// narrow.
			/// </summary>
			public override void release(object obj)
			{
			}
		}// HelperFactory

		private class LogonExHelperIHelperFactory : HelperFactory
		{			
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
			{
				return LogonExHelper.narrow(obj);
			}
			
			/// <summary>
			/// Casts to LogonExOperations and calls free; an object of any other type makes the
			/// cast throw.
			/// </summary>
			public override void release(object obj)
			{
				((LogonExOperations)obj).free();
			}
		}
		
		private class BlockingReportSourceRepositoryHelperIHelperFactory: HelperFactory
		{			
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object  obj)
			{
				return BlockingReportSourceRepositoryHelper.narrow(obj);
			}			
		}

		
		private class DoNothingHelperIHelperFactory : HelperFactory
		{
			/// <summary>
			/// Hands back the CORBA object unchanged, for services the tests never call through a
			/// typed interface.
			/// </summary>
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
			{
				return obj;
			}
		}
		
		private class InfoStoreEx2HelperIHelperFactory : HelperFactory
		{			
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
			{
				// Narrows to the InfoStoreEx2 interface through its generated helper.
				return InfoStoreEx2Helper.narrow(obj);
			}
		}
		
		private class FileStoreHelperIHelperFactory : HelperFactory
		{			
			public override object narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object obj)
			{
				// Narrows to the FileStore interface through its generated helper.
				return FileStoreHelper.narrow(obj);
			}
		}
	}
}
