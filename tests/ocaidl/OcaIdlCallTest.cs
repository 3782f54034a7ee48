// OCA IDL calls over the project's ORB: InfoStoreEx3.queryEx3 from the first commit's helper and stub, FileStore.put and
// PluginDistributionVer from the added stubs, to servants on 127.0.0.1 and back.
using System.Collections.Generic;
using System.Collections.Specialized;
using NUnit.Framework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage;
using BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.PortableServer;

namespace BusinessObjects.Enterprise.Tests.OcaIdl
{
	// Answers queryEx3 (objects whose name starts with the query string, one in the reply, the rest through
	// its iterator, which is this servant too) and getNextBatchEx3, reading and writing with the project's helpers.
	public class InfoStoreEx3Servant : Servant, InvokeHandler
	{
		/// <summary>
		/// The arguments of the last queryEx3, read back by the tests.
		/// </summary>
		internal int version, hQuery;
		internal string query;
		/// <summary>
		/// Matches not yet delivered. Each queryEx3 replaces the list and next drains it from the
		/// front.
		/// </summary>
		private List<info_wire_ob3> pending = new List<info_wire_ob3>();
		/// <summary>
		/// Fixed records; exactly two names start with "Administ".
		/// </summary>
		private info_wire_ob3[] objects = {
			new info_wire_ob3(4, 0, "Cluster", 8, 0, 100, "<p/>", "", ""),
			new info_wire_ob3(12, 4, "Administrateur é", 19, 1, 101, "<p n=\"SI_ID\">12</p>", "s", "p"),
			new info_wire_ob3(13, 4, "Administrators", 20, 2, 102, "", "", "")};

		public override string[] _all_interfaces(POA poa, byte[] objectId)
		{
			// Both ids are listed, so this one object serves as store and as iterator, and
			// narrowing it to FileStore fails.
			return new string[] {InfoStoreEx3Helper.id(), InfoObjectWireIteratorEx3Helper.id()};
		}

		public OutputStream _invoke(string method, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			if (method == "queryEx3")
			{
				// Arguments are read in the order the stub writes them: long, hQUERY, wide string.
				version = in_Renamed.read_long();
				hQuery = hQUERYHelper.read(in_Renamed);
				query = in_Renamed.read_wstring();
				// Any version other than 3 gets an exception reply carrying oca_abuse with
				// ERR_BAD_QUERYSTRING, "version N" as details, no messages and an empty Any.
				if (version != 3)
				{
					out_Renamed = handler.createExceptionReply();
					Any none = BusinessObjects.ThirdParty.OMG.CORBA.ORB.init().create_any();
					oca_abuseHelper.write(out_Renamed, new oca_abuse(InfoStore_Fields.ERR_BAD_QUERYSTRING, new message_union[0], "version " + version, none));
					return out_Renamed;
				}
				// Prefix match: "Administ" leaves two records pending.
				pending = new List<info_wire_ob3>(System.Array.FindAll(objects, o => o.name.StartsWith(query)));
				out_Renamed = handler.createReply();
				// The reply writes the total match count, then a first batch of one record, then
				// this object as the iterator.
				out_Renamed.write_long(pending.Count);
				InfoWireObjects3Helper.write(out_Renamed, next(1));
				out_Renamed.write_Object(_this_object());
				return out_Renamed;
			}
			if (method == "getNextBatchEx3")
			{
				// The batch size comes from the caller. The more flag stays true while anything is
				// left; asking for 10 with one left returns 1 and false.
				info_wire_ob3[] batch = next(in_Renamed.read_long());
				out_Renamed = handler.createReply();
				out_Renamed.write_long(batch.Length);
				InfoWireObjects3Helper.write(out_Renamed, batch);
				out_Renamed.write_boolean(pending.Count > 0);
				return out_Renamed;
			}
			throw new BAD_OPERATION();
		}

		private info_wire_ob3[] next(int n)
		{
			// Takes up to n records from the front and removes them, so each record is delivered
			// at most once.
			info_wire_ob3[] batch = pending.GetRange(0, System.Math.Min(n, pending.Count)).ToArray();
			pending.RemoveRange(0, batch.Length);
			return batch;
		}
	}

	// Answers FileStore.put: the new file's FRS name comes back in the out argument, the writer is this servant.
	public class FileStoreServant : Servant, InvokeHandler
	{
		internal string name;
		internal double size;

		public override string[] _all_interfaces(POA poa, byte[] objectId)
		{
			return new string[] {BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreHelper.id(), BusinessObjects.Enterprise.OcaFramework.Oca.Ftp.FileSeqWriterHelper.id()};
		}

		public OutputStream _invoke(string method, InputStream in_Renamed, ResponseHandler handler)
		{
			if (method != "put")
				throw new BAD_OPERATION();
			name = in_Renamed.read_wstring();
			size = in_Renamed.read_double();
			OutputStream out_Renamed = handler.createReply();
			out_Renamed.write_Object(_this_object());
			out_Renamed.write_wstring("frs://Input/" + name);
			return out_Renamed;
		}
	}

	// Answers PluginDistributionVer.getPluginInfosVer and the base getPluginInfo with what it was asked.
	public class PluginDistributionServant : Servant, InvokeHandler
	{
		public override string[] _all_interfaces(POA poa, byte[] objectId)
		{
			return new string[] {PluginDistributionVerHelper.id()};
		}

		public OutputStream _invoke(string method, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			if (method == "getPluginInfosVer")
			{
				// Echoes the three arguments as "version/platform/category", with the enum values
				// as numbers.
				string answer = in_Renamed.read_long() + "/" + Platform_TypeHelper.read(in_Renamed).value_Renamed() + "/" + Plugin_Cat_TypeHelper.read(in_Renamed).value_Renamed();
				out_Renamed = handler.createReply();
				SeqNamesHelper.write(out_Renamed, new string[] {answer, "CrystalEnterprise.Folder"});
				return out_Renamed;
			}
			if (method != "getPluginInfo")
				throw new BAD_OPERATION();
			string plugin = in_Renamed.read_wstring();
			out_Renamed = handler.createReply();
			out_Renamed.write_wstring("<plugin name=\"" + plugin + "\"/>");
			return out_Renamed;
		}
	}

	[TestFixture]
	public class OcaIdlCallTest
	{
		private ORB orb;
		/// <summary>
		/// One servant serves every test in the fixture, so its pending list and stored arguments
		/// carry over from call to call.
		/// </summary>
		private InfoStoreEx3Servant servant = new InfoStoreEx3Servant();
		private BusinessObjects.ThirdParty.OMG.CORBA.Object reference;

		[OneTimeSetUp]
		public void StartServer()
		{
			orb = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(new string[0], new NameValueCollection(), null);
			// The root POA manager must be active before calls to servants are dispatched.
			POAHelper.narrow(orb.resolve_initial_references("RootPOA")).the_POAManager().activate();
			// The servant's reference is turned into a string and back, as a client would receive
			// it.
			reference = orb.string_to_object(orb.object_to_string(servant._this_object(orb)));
		}

		[OneTimeTearDown]
		public void StopServer()
		{
			orb.destroy();
		}

		[Test]
		public void QueryEx3ArgumentsAndResultsTravel()
		{
			InfoStoreEx3 store = InfoStoreEx3Helper.narrow(reference);
			InfoWireObjects3Holder objs = new InfoWireObjects3Holder();
			InfoObjectWireIteratorEx3Holder iter = new InfoObjectWireIteratorEx3Holder();
			// The return value is the full match count, 2, while objs holds only the first record.
			Assert.AreEqual(2, store.queryEx3(3, 77, "Administ", objs, iter));
			Assert.AreEqual(3, servant.version);
			Assert.AreEqual(77, servant.hQuery);
			Assert.AreEqual("Administ", servant.query);
			Assert.AreEqual(1, objs.value_Renamed.Length);
			info_wire_ob3 o = objs.value_Renamed[0];
			Assert.AreEqual(new object[] {12, 4, "Administrateur é", (short) 19, 1, 101, "<p n=\"SI_ID\">12</p>", "s", "p"},
				new object[] {o.uid, o.parentId, o.name, o.objType, o.options, o.lastTimeStamp, o.propBag, o.scheduleInfo, o.processingInfo});

			BooleanHolder more = new BooleanHolder();
			// Asking for 10 returns the single remaining record and sets more to false.
			Assert.AreEqual(1, iter.value_Renamed.getNextBatchEx3(10, objs, more));
			Assert.AreEqual("Administrators", objs.value_Renamed[0].name);
			Assert.IsFalse(more.value_Renamed);
		}

		[Test]
		public void OcaAbuseComesBackAsItself()
		{
			// Version 2 makes the servant send oca_abuse, which the client raises again as
			// oca_abuse with its error code and details.
			oca_abuse e = Assert.Throws<oca_abuse>(() => InfoStoreEx3Helper.narrow(reference).queryEx3(2, 1, "x", new InfoWireObjects3Holder(), new InfoObjectWireIteratorEx3Holder()));
			Assert.AreEqual(InfoStore_Fields.ERR_BAD_QUERYSTRING, e.errCode);
			Assert.AreEqual("version 2", e.details);
		}

		[Test]
		public void NarrowRefusesAnotherInterface()
		{
			// The servant does not list the FileStore id, so narrowing raises BAD_PARAM.
			Assert.Throws<BAD_PARAM>(() => BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreHelper.narrow(reference));
		}

		[Test]
		public void FileStorePutReturnsWriterAndOutName()
		{
			FileStoreServant fs = new FileStoreServant();
			BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStore store = BusinessObjects.Enterprise.OcaFramework.Oca.FileStore.FileStoreHelper.narrow(orb.string_to_object(orb.object_to_string(fs._this_object(orb))));
			StringHolder frsName = new StringHolder();
			// put returns the writer reference and fills frsName through the StringHolder out
			// argument.
			Assert.IsNotNull(store.put("a/b.rpt", 1234.0, frsName));
			Assert.AreEqual("frs://Input/a/b.rpt", frsName.value_Renamed);
			Assert.AreEqual(new object[] {"a/b.rpt", 1234.0}, new object[] {fs.name, fs.size});
		}
		[Test]
		public void PluginDistributionVerOperationsTravel()
		{
			PluginDistributionVer dist = PluginDistributionVerHelper.narrow(orb.string_to_object(orb.object_to_string(new PluginDistributionServant()._this_object(orb))));
			// The servant's echo "2/6/5" shows each argument arrived; its second name is fixed.
			Assert.AreEqual(new string[] {"2/6/5", "CrystalEnterprise.Folder"}, dist.getPluginInfosVer(2, Platform.PLATFORM_INDEPENDENT, plugin_category.Meta));
			Assert.AreEqual("<plugin name=\"CrystalEnterprise.Report\"/>", dist.getPluginInfo("CrystalEnterprise.Report"));
		}
	}
}
