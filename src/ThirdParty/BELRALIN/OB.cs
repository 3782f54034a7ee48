// The BELRALIN ORB core's utilities (assertions, minor codes, protocol policy, IIOP acceptor
// configuration, host names), as the FSSL plug-in uses them.
namespace BusinessObjects.ThirdParty.BELRALIN.OB
{
	using System.Collections.Specialized;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.BELRALIN.OCI;

	/// <summary>
	/// Gives the FSSL plug-in small ORB utilities: an assert that throws on false, text for
	/// communication and transient minor codes, a narrow for the protocol policy, parsing of IIOP
	/// acceptor properties into named OCI parameters, and the local host's name or IPv4 address.
	/// IIOPConfig.parseAll parses the shared belralin.iiop. defaults first and then the acceptor's
	/// own prefix. Both passes write into the same parameter list, so acceptor values replace the
	/// defaults. An invalid value is logged and thrown as INITIALIZE.
	/// </summary>
	public sealed class Assert
	{
		public static void assert(bool condition)
		{
			if (!condition)
				throw new System.ApplicationException("assertion failed");
		}
	}

	/// <summary>Descriptions of the ORB's vendor minor codes (0x4F4F0000 | n).</summary>
	public sealed class MinorCodes
	{
		public static string describeCommFailure(int minor)
		{
			// Only the low 16 bits select the text, so 0x4F4F0001 and 1 both give "recv() failed".
			// An unknown code is shown whole in the message.
			switch (minor & 0xFFFF)
			{
				case 1: return "recv() failed";
				case 2: return "send() failed";
				case 3: return "recv() returned zero";
				case 5: return "socket() failed";
				case 6: return "setsockopt() failed";
				case 11: return "accept() failed";
				case 14: return "gethostbyname() failed";
				case 26: return "setSoTimeout() failed";
			}
			return "unknown minor code " + minor;
		}

		public static string describeTransient(int minor)
		{
			if ((minor & 0xFFFF) == 1)
				return "connect() failed";
			return "unknown minor code " + minor;
		}
	}

	/// <summary>Policy 0x4F4F0002: the id of the OCI plug-in that requests must go through.</summary>
	public interface ProtocolPolicy : Policy
	{
		int value_Renamed();
	}

	public class ProtocolPolicyHelper
	{
		public static ProtocolPolicy narrow(BusinessObjects.ThirdParty.OMG.CORBA.Object val)
		{
			// null narrows to null. Any other object must already implement ProtocolPolicy, or
			// BAD_PARAM is thrown.
			if (val != null && !(val is ProtocolPolicy))
				throw new BAD_PARAM();
			return (ProtocolPolicy)val;
		}
	}

	/// <summary>The IIOP acceptor's parameters from the belralin.iiop.* properties.</summary>
	public class IIOPConfig
	{
		private NameValueCollection props_;
		private Logger logger_;
		private System.Collections.ArrayList params_ = new System.Collections.ArrayList();

		public IIOPConfig(NameValueCollection props, Logger logger)
		{
			props_ = props;
			logger_ = logger;
		}

		public Param[] Params
		{
			get
			{
				return (Param[])params_.ToArray(typeof(Param));
			}
		}

		/// <summary>
		/// Returns the existing Any for a name or appends a new empty one. A name set twice
		/// therefore keeps its first position and its last value.
		/// </summary>
		private Any param(string name)
		{
			foreach (Param p in params_)
				if (p.name.Equals(name))
					return p.value_Renamed;
			Param result = new Param(name, BusinessObjects.ThirdParty.OMG.CORBA.ORB.init().create_any());
			params_.Add(result);
			return result.value_Renamed;
		}

		private void parse(string prefix)
		{
			string value_Renamed = props_.Get(prefix + "host");
			if (value_Renamed != null)
			{
				// Example: "a, b" splits into a and b. A value made only of spaces and commas
				// yields no hosts and fails.
				string[] hosts = value_Renamed.Split(new char[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
				if (hosts.Length == 0)
					fail(prefix + "host: no hosts specified");
				StringSeqHelper.insert(param("host"), hosts);
			}
			if ((value_Renamed = props_.Get(prefix + "numeric")) != null)
				param("numeric").insert_boolean(value_Renamed.Equals("true"));
			parseUShort(prefix + "port", "port", 1);
			parseUShort(prefix + "backlog", "backlog", 0);
			if ((value_Renamed = props_.Get(prefix + "bind")) != null)
			{
				if (value_Renamed.Trim().Length == 0)
					fail(prefix + "bind: no address specified");
				param("bind").insert_string(value_Renamed.Trim());
			}
		}

		private void parseUShort(string prop, string name, int min)
		{
			string value_Renamed = props_.Get(prop);
			if (value_Renamed == null)
				return;
			// A non-numeric value throws FormatException from Parse before the range check,
			// without going through fail, so it is not logged.
			int n = System.Int32.Parse(value_Renamed);
			if (n < min || n > 65535)
				fail(prop + ": " + name + " must be between " + min + " and 65535");
			// The cast keeps the 16-bit pattern, so port 65535 is stored as short -1.
			param(name).insert_ushort((short)n);
		}

		private void fail(string msg)
		{
			logger_.error(msg);
			throw new INITIALIZE(msg);
		}

		// The defaults (belralin.iiop.*), then the POA manager's own (belralin.iiop.acceptor.<name>.*);
		// port and bind default only for the root POA manager.
		public void parseAll(string name)
		{
			NameValueCollection all = props_;
			// For any manager other than RootPOAManager, the defaults are parsed from a copy
			// without belralin.iiop.port and belralin.iiop.bind. For example, for manager "A" only
			// belralin.iiop.acceptor.A.port can set a port. props_ is put back before the acceptor
			// pass.
			if (!name.Equals("RootPOAManager"))
			{
				props_ = new NameValueCollection(all);
				props_.Remove("belralin.iiop.port");
				props_.Remove("belralin.iiop.bind");
			}
			parse("belralin.iiop.");
			props_ = all;
			parse("belralin.iiop.acceptor." + name + ".");
		}
	}

	public sealed class Net
	{
		// This host's canonical name, or its first IPv4 address when numeric.
		public static string getCanonicalHostname(bool numeric)
		{
			System.Net.IPHostEntry entry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
			if (!numeric)
				return entry.HostName;
			foreach (System.Net.IPAddress addr in entry.AddressList)
				if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					return addr.ToString();
			// This fallback is used when the host lists no IPv4 address.
			return "127.0.0.1";
		}
	}
}
