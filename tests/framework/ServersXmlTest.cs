// servers.xml as ServerController loads it: the handler of the kind it names, and the default handler for the others.
using System.Reflection;
using BusinessObjects.Enterprise.Lib.Properties;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.OcaFramework.Tests
{
	[TestFixture]
	public class ServersXmlTest
	{
		/// <summary>
		/// Calls the non-public instance method getServerHandler by reflection. If that method is
		/// renamed, GetMethod returns null and the call throws.
		/// </summary>
		private static IServerHandler handlerFor(ServerController controller, string kind)
		{
			MethodInfo getServerHandler = typeof(ServerController).GetMethod("getServerHandler", BindingFlags.NonPublic | BindingFlags.Instance);
			return (IServerHandler) getServerHandler.Invoke(controller, new object[] { kind });
		}

		[Test]
		public void FileServerKindGetsTheHandlerServersXmlNames()
		{
			ServerController controller = new ServerController(null);
			IServerHandler frs = handlerFor(controller, "FileServer");
			Assert.AreEqual("BusinessObjects.Enterprise.FileRepository.Internal.FRSHandler", frs.GetType().FullName);
			// The file-server handler answers this query with an empty result.
			Assert.AreEqual(0, frs.queryServer(new ServerSpec("Input.host", "fileserver", "host"), false).Count);
			// AreSame checks identity, so kinds that servers.xml does not name share one default
			// handler instance.
			Assert.AreSame(handlerFor(controller, ""), handlerFor(controller, "rptappserver"));
		}

		[Test]
		public void ServerSetTakesAServerWithAnEmptyProperty()
		{
			QBSet servers = new QBSet(new int[] { OcaPropertyIDs.SI_NAME, OcaPropertyIDs.SI_SERVER_KIND });
			PropertyBag server = new PropertyBag();
			server.addItem(OcaPropertyIDs.SI_NAME, "frs1");
			// A null value for the server kind is the empty property that the set must accept.
			server.addItem(OcaPropertyIDs.SI_SERVER_KIND, null);
			Assert.IsTrue(servers.add(server));
			Assert.IsTrue(servers.contains(server));
			// remove leaves the set empty, which shows that add stored exactly one entry.
			servers.remove(server);
			Assert.AreEqual(0, servers.Count);
		}
	}
}
