/*
 * Implements the PluginDistributionVer operations on the client side and routes each one through
 * the private call helper. Each public method passes call three lambdas: one writes its arguments,
 * one reads its result and one invokes a local servant directly. For a remote object, call writes
 * the shared version and Platform arguments first, then the operation's own arguments. When a
 * servant is local, call bypasses marshalling. Both paths retry inside one loop.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution {
  using BusinessObjects.ThirdParty.OMG.CORBA;
  using BusinessObjects.ThirdParty.OMG.CORBA.portable;
  // Client-side stub for PluginDistributionVer: the Ex and base operations come from _PluginDistributionExStub.
  internal class _PluginDistributionVerStub : _PluginDistributionExStub, PluginDistributionVer
  {
    /// <summary>
    /// Repository ids run from most-derived to base. _ids returns this array, so the object answers
    /// as Ver, Ex and plain PluginDistribution.
    /// </summary>
    private static readonly string[] __ids = {
  "IDL:OCA/OCAd/PluginDistributionVer:5.0",
  "IDL:OCA/OCAd/PluginDistributionEx:4.0",
  "IDL:OCA/OCAd/PluginDistribution:3.0"};
    /// <summary>
    /// The new modifier hides the base stub's _ob_opsClass. _servant_preinvoke therefore asks for a
    /// servant of the Ver operations.
    /// </summary>
    public static new readonly System.Type _ob_opsClass = typeof(PluginDistributionVerOperations);
    public override string[] _ids()
    {
      return __ids;
    }
    private delegate void Writer(OutputStream _output);
    private delegate object Reader(InputStream _input);
    private delegate object Local(PluginDistributionVerOperations _self);
    /// <summary>
    /// Loops until a path returns or throws. A remote request is rebuilt from scratch on each pass.
    /// </summary>
    private object call(string op, int version, PluginDistributionExPackage.Platform platform, Writer w, Reader r, Local l) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      // The true argument requests a reply from the server.
	      _output = _request(op, true);
	      // version and platform go first because every Ver operation takes them as its leading
	      // parameters. The Writer delegate writes the remaining arguments after them.
	      _output.write_long(version);
	      PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      w(_output);
	      _input = _invoke(_output);
	      return r(_input);
	    }
	    catch(RemarshalException) {
	      // A RemarshalException restarts the loop with a new request instead of failing the call.
	      continue;
	    }
	    catch(ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      // Only the oca_abuse user exception is decoded and rethrown. Any other id becomes
	      // UNKNOWN, with the id in the message.
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      // Runs on return and on every exception. _input is still null if _request or _invoke
	      // threw.
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke(op, _ob_opsClass);
	    // A null ServantObject means no local servant was obtained, so the loop tries again and
	    // checks _is_local afresh.
	    if (_so == null){
		continue;
		}
	    try {
	      return l((PluginDistributionVerOperations) _so.servant);
	    }
	    finally {
	      // Pairs with _servant_preinvoke on every local call, including one that throws.
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    public virtual string getPluginInfoVer(int version, PluginDistributionExPackage.Platform platform, string plugin) {
      // Sends plugin as a wstring and reads a wstring back.
      return (string) call("getPluginInfoVer", version, platform, _output => _output.write_wstring(plugin), _input => _input.read_wstring(), _self => _self.getPluginInfoVer(version, platform, plugin));
    }
    public virtual string getPluginInfoByTypeVer(int version, PluginDistributionExPackage.Platform platform, short plugin_type) {
      return (string) call("getPluginInfoByTypeVer", version, platform, _output => _output.write_short(plugin_type), _input => _input.read_wstring(), _self => _self.getPluginInfoByTypeVer(version, platform, plugin_type));
    }
    public virtual string[] getPluginInfosVer(int version, PluginDistributionExPackage.Platform platform, PluginDistributionPackage.plugin_category cat) {
      // The category goes out through Plugin_Cat_TypeHelper, and the string array comes back
      // through SeqNamesHelper.
      return (string[]) call("getPluginInfosVer", version, platform, _output => PluginDistributionPackage.Plugin_Cat_TypeHelper.write(_output, cat), _input => SeqNamesHelper.read(_input), _self => _self.getPluginInfosVer(version, platform, cat));
    }
    public virtual bool downloadPluginVer(int version, PluginDistributionExPackage.Platform platform, string plugin, PluginListener listener) {
      // Writes the plugin name, then the listener reference, in that order, and reads a boolean
      // back.
      return (bool) call("downloadPluginVer", version, platform, _output => { _output.write_wstring(plugin); PluginListenerHelper.write(_output, listener); }, _input => _input.read_boolean(), _self => _self.downloadPluginVer(version, platform, plugin, listener));
    }
    public virtual bool downloadPluginByTypeVer(int version, PluginDistributionExPackage.Platform platform, short plugin_type, PluginListener listener) {
      return (bool) call("downloadPluginByTypeVer", version, platform, _output => { _output.write_short(plugin_type); PluginListenerHelper.write(_output, listener); }, _input => _input.read_boolean(), _self => _self.downloadPluginByTypeVer(version, platform, plugin_type, listener));
    }
  }
}
