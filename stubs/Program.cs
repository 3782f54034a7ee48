// The stand-in servers' program: stands in for the CMS on 127.0.0.1 at the port on its command line
// (default 6400): the raw-socket bootstrap there, the CMS's remote objects on the project's ORB.
// Usage: Stubs.exe [port]   (runs until its input ends or it is killed)
using System;
using System.Collections.Specialized;
using System.Threading;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.PortableServer;

namespace BusinessObjects.Enterprise.Stubs
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 6400;
			Cms cms = Start(port);
			Console.WriteLine("stand-in CMS listening on 127.0.0.1:" + port + " as " + cms.Name);
			if (Console.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts the ORB, seeds the repository, registers the CMS server object and opens the bootstrap port.</summary>
		public static Cms Start(int port)
		{
			NameValueCollection props = new NameValueCollection();
			props["belralin.iiop.host"] = "127.0.0.1";
			Cms.Orb = ORBHelper.init(new string[0], props);
			POAHelper.narrow(Cms.Orb.resolve_initial_references("RootPOA")).the_POAManager().activate();
			// clients name the CMS "localhost" or "127.0.0.1" (with the port unless 6400): the server
			// object answers to both, as its SI_NAME and its SI_SERVER_NAME
			string suffix = port == 6400 ? "" : ":" + port;
			Repository repository = new Repository("127.0.0.1:" + port);
			RightsBatch.Seed(repository);
			Cms cms = new Cms("127.0.0.1" + suffix, repository);
			string ior = Cms.Orb.object_to_string(new OSCAFactoryServant(cms).Ref);
			repository.AddServer("aps", "127.0.0.1" + suffix, ior).Props["SI_NAME"] = "localhost" + suffix;
			new Bootstrap(port, ior, "127.0.0.1:" + port).Start();
			return cms;
		}
	}
}
