// The stand-in servers' program: stands in for the CMS on 127.0.0.1 at the port on its command line
// (default 6400): the raw-socket bootstrap there, the CMS's remote objects on the project's ORB.
// Usage: Stubs.exe [port [key.p12 passphrase]] [folder]   (runs until its input ends or it is killed; with a PKCS#12
// key and certificate, the remote objects are reached only over SSL: IIOP's server side is off; the file
// repository servers keep their files in the folder, else in a new temp folder)
//        Stubs.exe rexec port user password   (the rexec daemon of RexecDaemon.cs instead)
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using BusinessObjects.Enterprise.OcaFramework.Helper;
using BusinessObjects.ThirdParty.OMG.PortableServer;
using BusinessObjects.ThirdParty.BELRALIN.FSSL;

namespace BusinessObjects.Enterprise.Stubs
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 4 && args[0] == "rexec")
			{
				new RexecDaemon(int.Parse(args[1]), args[2], args[3]).Start();
				Console.WriteLine("stand-in rexec daemon listening on 127.0.0.1:" + args[1]);
			}
			else
			{
				int port = args.Length > 0 ? int.Parse(args[0]) : 6400;
				Cms cms = Start(port, args.Length > 2 ? args[1] : null, args.Length > 2 ? args[2] : null);
				FileServer.Register(cms, args.Length % 2 == 0 ? args[args.Length - 1] : Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
				Console.WriteLine("stand-in CMS listening on 127.0.0.1:" + port + " as " + cms.Name + (args.Length > 2 ? ", its objects over SSL only" : ""));
			}
			if (Console.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts the ORB, seeds the repository, registers the CMS server object and opens the bootstrap port.</summary>
		public static Cms Start(int port, string sslKey = null, string passphrase = null)
		{
			NameValueCollection props = new NameValueCollection();
			props["belralin.iiop.host"] = "127.0.0.1";
			if (sslKey != null)
			{
				props["belralin.orb.init_iiop"] = "none";
				props["belralin.fssl.host"] = props["belralin.fssl.bind"] = "127.0.0.1";
			}
			Cms.Orb = ORBHelper.init(new string[0], props);
			if (sslKey != null)
			{
				// the FSSL plug-in's acceptor; its SSL context, showing the key's certificate, is the ORB's too
				Manager_impl manager = (Manager_impl) FSSL.init(Cms.Orb, new string[0], new FSSLImpl(), null);
				int context = manager.create_context(new Certificate[0], File.ReadAllBytes(sslKey), FSSL.string_to_PassPhrase(passphrase), null, FSSL.get_RSA_ciphers());
				manager.set_context(context);
				FSSL.create_poa_manager("RootPOAManager", Cms.Orb, manager, context, false, null);
			}
			POAHelper.narrow(Cms.Orb.resolve_initial_references("RootPOA")).the_POAManager().activate();
			// clients name the CMS "localhost" or "127.0.0.1" (with the port unless 6400): the server
			// object answers to both, as its SI_NAME and its SI_SERVER_NAME
			string suffix = port == 6400 ? "" : ":" + port;
			Repository repository = new Repository("127.0.0.1:" + port);
			RightsBatch.Seed(repository);
			Cms cms = new Cms("127.0.0.1" + suffix, repository);
			OSCAFactoryServant factory = new OSCAFactoryServant(cms);
			string ior = Cms.Orb.object_to_string(factory.Ref);
			repository.AddServer("aps", "127.0.0.1" + suffix, ior).Props["SI_NAME"] = "localhost" + suffix;
			ReportAppServer.Start(cms);
			factory.Search = SearchServant.Start(cms, ior, "127.0.0.1" + suffix, "localhost" + suffix);
			new Bootstrap(port, ior, "127.0.0.1:" + port).Start();
			return cms;
		}
	}
}
