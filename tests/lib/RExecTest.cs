/*
 * Runs RExecClient against a local daemon from the aliased stubs assembly, started once on port
 * 512 for one user and password and stopped after all tests. It checks command output, error
 * output kept apart from it, and a refused login.
 */
extern alias stubs;
using System;
using System.IO;
using System.Text;
using BusinessObjects.Enterprise.Lib.rexec;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Lib.Test
{
	/// <summary>RExecClient against the stand-in rexec daemon on this machine (rexec's port, 512).</summary>
	[TestFixture]
	public class RExecTest
	{
		private stubs::BusinessObjects.Enterprise.Stubs.RexecDaemon m_daemon;

		[OneTimeSetUp]
		public void StartDaemon()
		{
			m_daemon = new stubs::BusinessObjects.Enterprise.Stubs.RexecDaemon(512, "tester", "secret");
			m_daemon.Start();
		}

		[OneTimeTearDown]
		public void StopDaemon()
		{
			m_daemon.Stop();
		}

		[Test]
		public void RunsTheCommandAndReturnsItsOutputAndErrors()
		{
			RExecClient client = new RExecClient("127.0.0.1", "tester", "secret", "echo out; echo err 1>&2", 5000);
			Assert.AreEqual("out\n", Encoding.ASCII.GetString(client.exec()));
			Assert.AreEqual("err\n", client.ErrorMessage);

			// more on the error stream than the sockets hold: the output still comes back
			client = new RExecClient("127.0.0.1", "tester", "secret", "head -c 16000000 /dev/zero 1>&2; echo out", 5000);
			Assert.AreEqual("out\n", Encoding.ASCII.GetString(client.exec()));
			// All 16,000,000 error bytes are collected while the output still arrives.
			Assert.AreEqual(16000000, client.Error.Length);
		}

		[Test]
		public void RefusesAWrongPassword()
		{
			RExecClient client = new RExecClient("127.0.0.1", "tester", "wrong", "echo out", 5000);
			// A wrong password surfaces as an IOException carrying the daemon's refusal text.
			IOException e = Assert.Throws<IOException>(delegate { client.exec(); });
			StringAssert.Contains("Login incorrect", e.Message);
		}
	}
}
