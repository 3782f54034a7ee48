// Tests of a call over IIOP on 127.0.0.1 between a stub and a servant on the root POA.
using System;
using System.Collections.Specialized;
using NUnit.Framework;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.PortableServer;

namespace BusinessObjects.Enterprise.Tests.Orb
{
	// IDL: exception DivideByZero { long dividend; };
	//      interface Calc { long divide(in long a, inout long b, out string text) raises (DivideByZero); void sleep(in long ms); };
	public interface CalcOperations
	{
		/// <summary>
		/// The caller gets two values back besides the return: b is inout, so its value goes out
		/// and the new value comes back in the same IntHolder. text is out only, so the
		/// StringHolder starts empty and is filled from the reply.
		/// </summary>
		int divide(int a, IntHolder b, StringHolder text);
		void sleep(int ms);
	}

	/// <summary>
	/// A user exception whose dividend travels in the reply body. Its repository id is passed to
	/// the base constructor, so the servant and the stub tell it apart by that id.
	/// </summary>
	public class DivideByZero : UserException
	{
		public int dividend;
		public DivideByZero(int dividend) : base(DivideByZeroHelper.id()) { this.dividend = dividend; }
	}

	public class DivideByZeroHelper
	{
		/// <summary>
		/// The stub compares this id with the reply's exception id. DivideByZeroHelper writes the
		/// same id ahead of the dividend, so both sides must use exactly this string.
		/// </summary>
		public static string id() { return "IDL:test/DivideByZero:1.0"; }

		/// <summary>
		/// The stream must sit at the start of the exception body: first the id string, then the
		/// long. If the id differs, MARSHAL is thrown instead of reading a wrong dividend.
		/// </summary>
		public static DivideByZero read(InputStream in_Renamed)
		{
			if (!id().Equals(in_Renamed.read_string()))
				throw new MARSHAL();
			return new DivideByZero(in_Renamed.read_long());
		}

		/// <summary>
		/// Writes in the same order that read expects: the id, then the dividend. Changing either
		/// side alone breaks the round trip.
		/// </summary>
		public static void write(OutputStream out_Renamed, DivideByZero val)
		{
			out_Renamed.write_string(id());
			out_Renamed.write_long(val.dividend);
		}
	}

	/// <summary>
	/// A client proxy with no connection of its own: calls work only after _set_delegate has given
	/// it a delegate, as StartServer does. _ids names Calc alone, so an _is_a answer for any other
	/// id has to come from the server.
	/// </summary>
	public class _CalcStub : ObjectImpl, CalcOperations
	{
		public override string[] _ids() { return new string[] {"IDL:test/Calc:1.0"}; }

		/// <summary>
		/// Arguments go out in the order a, b, and come back as result, new b, text.
		/// CalcServant._invoke reads and writes in exactly that order. The loop runs again only
		/// when the ORB raises RemarshalException.
		/// </summary>
		public int divide(int a, IntHolder b, StringHolder text)
		{
			while (true)
			{
				InputStream _input = null;
				try
				{
					OutputStream _output = _request("divide", true);
					_output.write_long(a);
					_output.write_long(b.value_Renamed);
					_input = _invoke(_output);
					int _result = _input.read_long();
					b.value_Renamed = _input.read_long();
					// The servant writes text with write_wstring, so it has to be read as a
					// wstring here. Mixing string and wstring would misread the reply.
					text.value_Renamed = _input.read_wstring();
					return _result;
				}
				catch (RemarshalException)
				{
					// The ORB asked for the request to be sent again, so the loop builds a fresh
					// request from the same arguments.
					continue;
				}
				catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
				{
					// A user exception arrives as an ApplicationException that carries its id.
					// DivideByZeroHelper.read then reads that id again from the stream before the
					// dividend.
					if (_ex.Id.Equals(DivideByZeroHelper.id()))
						throw DivideByZeroHelper.read(_ex.InputStream);
					// Any id outside this interface's raises clause has no helper here, so the
					// caller gets the UNKNOWN system exception instead.
					throw new UNKNOWN("Unexpected User Exception: " + _ex.Id);
				}
				finally
				{
					// Runs after a return, a retry or a throw alike, so every reply is released.
					// _input is still null if the failure came before _invoke returned.
					_releaseReply(_input);
				}
			}
		}

		/// <summary>
		/// There is no retry loop and no user-exception mapping here. The reply carries no values,
		/// so it is released at once.
		/// </summary>
		public void sleep(int ms)
		{
			OutputStream _output = _request("sleep", true);
			_output.write_long(ms);
			_releaseReply(_invoke(_output));
		}
	}

	/// <summary>
	/// The server side of Calc. The ORB dispatches to it through InvokeHandler._invoke.
	/// _all_interfaces also lists Base, and that is why _is_a for Base is true over the wire.
	/// </summary>
	public class CalcServant : Servant, InvokeHandler, CalcOperations
	{
		public override string[] _all_interfaces(POA poa, byte[] objectId) { return new string[] {"IDL:test/Calc:1.0", "IDL:test/Base:1.0"}; }

		/// <summary>
		/// The zero check comes first, so divide(-1, 0) raises DivideByZero, not BAD_PARAM.
		/// Example: a=17 and b=3 give text "17/3", b becomes 2, and the result is 5.
		/// </summary>
		public int divide(int a, IntHolder b, StringHolder text)
		{
			if (b.value_Renamed == 0)
				throw new DivideByZero(a);
			if (a < 0)
				throw new BAD_PARAM("negative dividend", 7, CompletionStatus.COMPLETED_NO);
			// text is built before b is overwritten with the remainder, so it shows the original
			// divisor.
			text.value_Renamed = a + "/" + b.value_Renamed;
			int q = a / b.value_Renamed;
			b.value_Renamed = a % b.value_Renamed;
			return q;
		}

		public void sleep(int ms)
		{
			System.Threading.Thread.Sleep(ms);
		}

		/// <summary>
		/// Dispatches by operation name and reads arguments in the order the stub wrote them. An
		/// unknown name falls out of the switch to BAD_OPERATION.
		/// </summary>
		public OutputStream _invoke(string method, InputStream in_Renamed, ResponseHandler handler)
		{
			OutputStream out_Renamed;
			switch (method)
			{
				case "divide":
					try
					{
						int a = in_Renamed.read_long();
						IntHolder b = new IntHolder(in_Renamed.read_long());
						StringHolder text = new StringHolder();
						// divide runs before createReply, so a DivideByZero can still become an
						// exception reply. BAD_PARAM is not caught and leaves _invoke, and the
						// test sees it arrive as BAD_PARAM at the client.
						int r = divide(a, b, text);
						out_Renamed = handler.createReply();
						out_Renamed.write_long(r);
						out_Renamed.write_long(b.value_Renamed);
						out_Renamed.write_wstring(text.value_Renamed);
					}
					catch (DivideByZero ex)
					{
						// The exception reply body is the id plus the dividend. This is what the
						// stub's ApplicationException stream holds.
						out_Renamed = handler.createExceptionReply();
						DivideByZeroHelper.write(out_Renamed, ex);
					}
					return out_Renamed;
				case "sleep":
					// The sleep finishes before the reply is created, so the caller waits the full
					// time. The timeout test relies on this.
					sleep(in_Renamed.read_long());
					return handler.createReply();
			}
			throw new BAD_OPERATION();
		}
	}

	/// <summary>
	/// One ORB, one root POA and one servant serve all the tests. The stub reaches the servant
	/// through a reference parsed from its IOR string.
	/// </summary>
	[TestFixture]
	public class IiopCallTest
	{
		private ORB orb;
		private POA poa;
		private CalcServant servant = new CalcServant();
		private _CalcStub stub = new _CalcStub();

		[OneTimeSetUp]
		public void StartServer()
		{
			orb = BusinessObjects.ThirdParty.BELRALIN.OBCORBA.ORB_impl.init(new string[0], new NameValueCollection(), null);
			poa = POAHelper.narrow(orb.resolve_initial_references("RootPOA"));
			// Until the POA manager is active it holds incoming requests, so no call would be
			// dispatched.
			poa.the_POAManager().activate();
			// the reference goes through its IOR string, as a client receives it
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = orb.string_to_object(orb.object_to_string(servant._this_object(orb)));
			// Only the delegate moves across. The stub then sends its calls through the parsed
			// reference's connection.
			stub._set_delegate(((ObjectImpl) obj)._get_delegate());
		}

		[OneTimeTearDown]
		public void StopServer()
		{
			orb.destroy();
		}

		[Test]
		public void InOutAndInoutArgumentsTravel()
		{
			IntHolder b = new IntHolder(3);
			StringHolder text = new StringHolder();
			// 17 divided by 3 gives 5 remainder 2, and the remainder comes back in b.
			Assert.AreEqual(5, stub.divide(17, b, text));
			Assert.AreEqual(2, b.value_Renamed);
			Assert.AreEqual("17/3", text.value_Renamed);
		}

		[Test]
		public void UserExceptionComesBack()
		{
			// The zero divisor raises the user exception, which brings the dividend 9 back with
			// it.
			DivideByZero e = Assert.Throws<DivideByZero>(() => stub.divide(9, new IntHolder(0), new StringHolder()));
			Assert.AreEqual(9, e.dividend);
		}

		[Test]
		public void SystemExceptionComesBack()
		{
			// a=-1 with b=1 passes the zero check and hits BAD_PARAM. Its minor code 7 and
			// COMPLETED_NO must come back unchanged.
			BAD_PARAM e = Assert.Throws<BAD_PARAM>(() => stub.divide(-1, new IntHolder(1), new StringHolder()));
			Assert.AreEqual(7, e.minor);
			Assert.AreEqual(CompletionStatus.COMPLETED_NO, e.completed);
		}

		[Test]
		public void IsAAsksTheServerForAnIdTheReferenceDoesNotName()
		{
			// The stub's _ids lists only Calc, so true for Base can come only from the servant's
			// _all_interfaces.
			Assert.IsTrue(stub._is_a("IDL:test/Base:1.0"));
			Assert.IsFalse(stub._is_a("IDL:test/Other:1.0"));
			Assert.IsFalse(stub._non_existent());
		}

		[Test]
		public void TimeoutPolicyBoundsTheWaitForAReply()
		{
			// The policy value is 100 as an unsigned long in an Any, and the policy type number is
			// used as it stands. _set_policy_override returns a new reference, and timed is built
			// from that reference's delegate.
			Any ms = orb.create_any();
			ms.insert_ulong(100);
			BusinessObjects.ThirdParty.OMG.CORBA.Object obj = stub._set_policy_override(new Policy[] {orb.create_policy(0x4F4F0005, ms)}, SetOverrideType.ADD_OVERRIDE);
			_CalcStub timed = new _CalcStub();
			timed._set_delegate(((ObjectImpl) obj)._get_delegate());
			// A 2000 ms sleep with the 100 limit gives NO_RESPONSE. The original stub then still
			// answers a short call.
			Assert.Throws<NO_RESPONSE>(() => timed.sleep(2000));
			stub.sleep(1);
		}

		[Test]
		public void DeactivatedObjectAndClosedPortAreReported()
		{
			// A second servant gets its own object id. The reference is taken before deactivation,
			// so it still parses afterwards.
			byte[] oid = poa.activate_object(new CalcServant());
			_CalcStub s = new _CalcStub();
			s._set_delegate(((ObjectImpl) poa.id_to_reference(oid))._get_delegate());
			// Once the object is deactivated, the server reports it gone: _non_existent turns true
			// and a call raises OBJECT_NOT_EXIST.
			poa.deactivate_object(oid);
			Assert.IsTrue(s._non_existent());
			Assert.Throws<OBJECT_NOT_EXIST>(() => s.divide(1, new IntHolder(1), new StringHolder()));

			// Port 0 lets the system choose a free port. The listener is then stopped, so nothing
			// listens there and a call to an IOR naming that port fails with TRANSIENT.
			System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			l.Start();
			int port = ((System.Net.IPEndPoint) l.LocalEndpoint).Port;
			l.Stop();
			s._set_delegate(((ObjectImpl) orb.string_to_object(CdrAnyIorTest.iorString("IDL:test/Calc:1.0", port)))._get_delegate());
			Assert.Throws<TRANSIENT>(() => s.divide(1, new IntHolder(1), new StringHolder()));
		}
	}
}
