/*
 * Client-side proxies that call the plugin-distribution operations on a CORBA object, either by
 * sending a request to a remote server or by calling a collocated servant directly. Each stub
 * method runs a retry loop. When the object is not local, it writes the operation name and
 * arguments to an output stream, invokes it and reads the reply. When the object is local, it gets
 * the servant through _servant_preinvoke, casts it to the operations interface held in
 * _ob_opsClass and calls it, always followed by _servant_postinvoke. A remarshal request or a
 * missing servant restarts the loop; a server user exception is rethrown as the oca_abuseHelper
 * type when its id matches, and as CORBA UNKNOWN otherwise.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Distribution {
  using System;
  using BusinessObjects.ThirdParty.OMG.CORBA.portable;
  /// <summary>
  /// Streamable wrapper around one PluginListener reference, so the ORB can read or write it
  /// through the generic Streamable interface and a callee can replace value in place; all encoding
  /// is delegated to PluginListenerHelper.
  /// </summary>
  internal class PluginListenerHolder : Streamable
  {
    /// <summary>
    /// Stays null after the parameterless constructor until _read runs or a caller assigns it.
    /// </summary>
    public PluginListener value;
    public PluginListenerHolder()
    {
    }
    public PluginListenerHolder(PluginListener initial) {
      value = initial;
    }
    /// <summary>
    /// Replaces value with whatever reference the helper decodes from input; the previous value is
    /// dropped, not merged.
    /// </summary>
    public void _read(InputStream input) {
      value = PluginListenerHelper.read(input);
    }
    /// <summary>
    /// Writes value as it currently stands, in the same helper encoding that _read expects, so a
    /// write followed by a read round-trips.
    /// </summary>
    public void _write(OutputStream output) {
      PluginListenerHelper.write(output, value);
    }
    /// <summary>
    /// Reports the TypeCode supplied by the helper, letting the ORB describe the held value without
    /// inspecting it.
    /// </summary>
    public BusinessObjects.ThirdParty.OMG.CORBA.TypeCode _type() {
      return PluginListenerHelper.type();
    }
  }
  /// <summary>
  /// Proxy for the extended interface; it serves both the extended and the base operations, and
  /// when collocated it dispatches every one of them through PluginDistributionExOperations.
  /// </summary>
  internal class _PluginDistributionExStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, PluginDistributionEx, PluginDistribution, PluginDistributionExOperations, PluginDistributionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
  {
    /// <summary>
    /// The ORB consults these repository ids for type checks; the shared static array itself is
    /// returned, so callers must not modify it.
    /// </summary>
    public override string[] _ids()
    {
      return __ids;
    }
    /// <summary>
    /// Looks up information for one named plugin on a given platform and returns the server's
    /// answer as a wide string.
    /// </summary>
    public virtual string getPluginInfoEx(PluginDistributionExPackage.Platform platform, string plugin) {
      // The loop exists only for retries: every path either returns or throws, and continue
      // restarts the whole choice between remote and local dispatch.
      while (true) {
	  // _is_local is evaluated again on every pass, so a retry can move from the local path to the
	  // remote path or back.
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      // Passing true asks for a reply, so _invoke waits until the server answers or the call
	      // fails.
	      _output = _request("getPluginInfoEx", true);
	      // Arguments go on the wire in declaration order, the platform first and then the plugin
	      // name; the server decodes them in that same order, so reordering these writes breaks
	      // the call.
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      _output.write_wstring(plugin);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      // RemarshalException asks for the request to be sent again, for example after a location
	      // forward; the loop rebuilds the request from scratch with the same arguments.
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      // The repository id of the user exception decides how the rest of the reply stream is
	      // decoded.
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      // Only the exception known to oca_abuseHelper is handled as a declared exception here;
	      // its body is decoded from the reply stream and thrown to the caller as that type.
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		// Any other id cannot be decoded by this stub, so it surfaces as the system exception
		// UNKNOWN with the id in its message.
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      // Runs on every exit, including throws and continue, and hands the reply stream back to
	      // the ORB; _input is still null when the failure came before any reply.
	      _releaseReply(_input);
	    }
	  }
	  else {
	    // Asks the ORB for the collocated servant and requires it to implement the type held in
	    // _ob_opsClass.
	    ServantObject _so = _servant_preinvoke("getPluginInfoEx", _ob_opsClass);
	    // Null means local dispatch is not possible on this pass; continuing re-checks _is_local,
	    // which may now send the call down the remote path.
	    if (_so == null){
		continue;
		}
	    // The cast relies on _servant_preinvoke having matched the servant against _ob_opsClass.
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfoEx(platform, plugin);
	    }
	    finally {
	      // Must follow every preinvoke that returned a servant, even when the servant throws, so
	      // the ORB can release what it set up for the call.
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Same flow as getPluginInfoEx, but the plugin is chosen by a numeric type code instead of by
    /// name.
    /// </summary>
    public virtual string getPluginInfoByTypeEx(PluginDistributionExPackage.Platform platform, short plugin_type) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfoByTypeEx", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      // The type code travels as a CORBA short, 16 bits, so any value from -32768 to 32767
	      // reaches the server unchanged.
	      _output.write_short(plugin_type);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfoByTypeEx", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfoByTypeEx(platform, plugin_type);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Returns several entries: the request carries a platform and a plugin category, and the reply
    /// is a sequence of names.
    /// </summary>
    public virtual string[] getPluginInfosEx(PluginDistributionExPackage.Platform platform, PluginDistributionPackage.plugin_category cat) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfosEx", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      // The category goes after the platform, in parameter order, and uses its own helper for
	      // the encoding.
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.Plugin_Cat_TypeHelper.write(_output, cat);
	      _input = _invoke(_output);
	      // SeqNamesHelper builds the array from the reply, so its length is whatever the server
	      // sent.
	      return BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(_input);
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfosEx", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfosEx(platform, cat);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Sends the platform, the plugin name and a PluginListener reference; the reply holds only a
    /// boolean.
    /// </summary>
    public virtual bool downloadPluginEx(PluginDistributionExPackage.Platform platform, string plugin, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPluginEx", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      _output.write_wstring(plugin);
	      // The listener is written last, after the name, matching the parameter order the server
	      // reads.
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPluginEx", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      // On the collocated path the caller's listener object goes straight to the servant
	      // without any stream encoding.
	      return _self.downloadPluginEx(platform, plugin, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Like downloadPluginEx, but the plugin is chosen by its short type code; the three arguments
    /// are written as platform, type code and listener.
    /// </summary>
    public virtual bool downloadPluginByTypeEx(PluginDistributionExPackage.Platform platform, short plugin_type, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPluginByTypeEx", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExPackage.Platform_TypeHelper.write(_output, platform);
	      _output.write_short(plugin_type);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPluginByTypeEx", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.downloadPluginByTypeEx(platform, plugin_type, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Base operation with no platform argument; this stub sends the base operation name, so the
    /// server runs the base variant.
    /// </summary>
    public virtual string getPluginInfo(string plugin) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfo", true);
	      _output.write_wstring(plugin);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfo", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    // Base operations also cast to the extended operations interface, because this stub's
	    // _ob_opsClass names that interface.
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfo(plugin);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Base lookup by numeric type code; the only argument is the short, and the reply is one wide
    /// string.
    /// </summary>
    public virtual string getPluginInfoByType(short plugin_type) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfoByType", true);
	      _output.write_short(plugin_type);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfoByType", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfoByType(plugin_type);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Base listing by category alone; the request carries just the category, and the reply is
    /// decoded by SeqNamesHelper as in getPluginInfosEx.
    /// </summary>
    public virtual string[] getPluginInfos(BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_category cat) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfos", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.Plugin_Cat_TypeHelper.write(_output, cat);
	      _input = _invoke(_output);
	      return BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(_input);
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfos", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.getPluginInfos(cat);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Base download by name; the arguments on the wire are the plugin name followed by the
    /// listener, with no platform.
    /// </summary>
    public virtual bool downloadPlugin(string plugin, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPlugin", true);
	      _output.write_wstring(plugin);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPlugin", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.downloadPlugin(plugin, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Base download by type code; the short is written before the listener.
    /// </summary>
    public virtual bool downloadPluginByType(short plugin_type, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPluginByType", true);
	      _output.write_short(plugin_type);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPluginByType", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      return _self.downloadPluginByType(plugin_type, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Takes no arguments and returns nothing, so the request holds only the operation name, and
    /// the reply is awaited only to learn whether the call failed.
    /// </summary>
    public virtual void free() {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("free", true);
	      _input = _invoke(_output);
	      // The reply has no body; _input is kept only so the finally block can release it.
	      return ;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      // free declares no user exceptions, so unlike the other operations every
	      // ApplicationException becomes UNKNOWN.
	      throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionExOperations _self = (PluginDistributionExOperations) _so.servant;
	    try {
	      _self.free();
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	    // The void local call needs an explicit return after postinvoke; without it control would
	    // fall back into the loop and call free again.
	    return ;
	  }
      }
    }
    /// <summary>
    /// Repository ids with the most derived first: this proxy claims the extended interface and the
    /// base interface it extends.
    /// </summary>
    private static readonly string[] __ids = {
  "IDL:OCA/OCAd/PluginDistributionEx:4.0", 
  "IDL:OCA/OCAd/PluginDistribution:3.0"};
    /// <summary>
    /// The type a collocated servant must implement for _servant_preinvoke to return it to this
    /// stub.
    /// </summary>
    public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionExOperations);
  }
  /// <summary>
  /// Proxy for the base interface only; its operations use the same wire encoding as the matching
  /// methods of the extended stub, but collocated servants are cast to
  /// PluginDistributionOperations.
  /// </summary>
  internal class _PluginDistributionStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, PluginDistribution, PluginDistributionOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
  {
    public override string[] _ids()
    {
      return __ids;
    }
    /// <summary>
    /// Named plugin lookup; the plugin name is the only argument, and the reply is one wide string.
    /// </summary>
    public virtual string getPluginInfo(string plugin) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfo", true);
	      _output.write_wstring(plugin);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    // Local dispatch only needs the servant to implement the base operations interface.
	    ServantObject _so = _servant_preinvoke("getPluginInfo", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      return _self.getPluginInfo(plugin);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// The plugin type code is sent as a 16-bit short, and the reply is read as one wide string.
    /// </summary>
    public virtual string getPluginInfoByType(short plugin_type) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfoByType", true);
	      _output.write_short(plugin_type);
	      _input = _invoke(_output);
	      return _input.read_wstring();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfoByType", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      return _self.getPluginInfoByType(plugin_type);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// The category alone is marshalled; the reply array is whatever SeqNamesHelper decodes.
    /// </summary>
    public virtual string[] getPluginInfos(BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.plugin_category cat) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("getPluginInfos", true);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionPackage.Plugin_Cat_TypeHelper.write(_output, cat);
	      _input = _invoke(_output);
	      return BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.read(_input);
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("getPluginInfos", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      return _self.getPluginInfos(cat);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// The name is written before the listener, and the boolean reply is the whole result.
    /// </summary>
    public virtual bool downloadPlugin(string plugin, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPlugin", true);
	      _output.write_wstring(plugin);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPlugin", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      return _self.downloadPlugin(plugin, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// The short type code goes first, then the listener reference.
    /// </summary>
    public virtual bool downloadPluginByType(short plugin_type, BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListener listener) {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("downloadPluginByType", true);
	      _output.write_short(plugin_type);
	      BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginListenerHelper.write(_output, listener);
	      _input = _invoke(_output);
	      return _input.read_boolean();
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      if (_id.Equals(oca_abuseHelper.id())) {
		throw oca_abuseHelper.read(_input);
	      }
	      else {
		throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	      }
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("downloadPluginByType", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      return _self.downloadPluginByType(plugin_type, listener);
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	  }
      }
    }
    /// <summary>
    /// Same empty request as the extended stub's free; any user exception id the server sends is
    /// reported as UNKNOWN.
    /// </summary>
    public virtual void free() {
      while (true) {
	  if (!( _is_local() ) ) {
	    OutputStream _output = null;
	    InputStream _input = null;
	    try {
	      _output = _request("free", true);
	      _input = _invoke(_output);
	      return ;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException) {
	      continue;
	    }
	    catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax) {
	      string _id = _ax.Id;
	      _input = _ax.InputStream;
	      throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
	    }
	    finally {
	      _releaseReply(_input);
	    }
	  }
	  else {
	    ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
	    if (_so == null){
		continue;
		}
	    PluginDistributionOperations _self = (PluginDistributionOperations) _so.servant;
	    try {
	      _self.free();
	    }
	    finally {
	      _servant_postinvoke(_so);
	    }
	    // Explicit return so that a completed local free does not loop and run again.
	    return ;
	  }
      }
    }
    /// <summary>
    /// Only the base repository id, so this proxy does not claim the extended interface.
    /// </summary>
    private static readonly string[] __ids = {
  "IDL:OCA/OCAd/PluginDistribution:3.0"};
    /// <summary>
    /// Base operations interface expected of a collocated servant.
    /// </summary>
    public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Distribution.PluginDistributionOperations);
  }

}
