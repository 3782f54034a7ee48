/*
 * Client-side CORBA proxy for the diagnostics interface. Each method either marshals its arguments
 * into a request, sends it and decodes the reply, or, when the reference is co-located, calls the
 * servant directly. Every operation repeats one pattern inside a retry loop: a remarshal signal or
 * a missing local servant restarts the loop, which checks locality again. A user exception whose
 * id matches oca_abuseHelper is rethrown as its typed exception, except in free; any other user
 * exception becomes UNKNOWN. Reply streams and servant slots are released in finally blocks, so
 * cleanup runs on every path.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using ApplicationException = BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics {
	
	/// <summary>
	/// Takes its request, invoke, locality and servant hooks from ObjectImpl and implements
	/// OCADiagnostics by forwarding each call. It keeps no instance fields, only the two statics
	/// below.
	/// </summary>
	internal class _OCADiagnosticsStub : ObjectImpl, OCADiagnostics {

    #region AbstractDataType
    // Type-specific CORBA::Object operations
    private static readonly String[] _ob_ids_ = {"IDL:img.galteto.com/OCA/OCAdiag/OCADiagnostics:1.0"};

    /// <summary>
    /// Expected operations type passed to _servant_preinvoke for every local call; each local
    /// branch casts _so.servant to this type.
    /// </summary>
    public static readonly Type _ob_opsClass = typeof(OCADiagnosticsOperations);
	
    /// <summary>
    /// Returns the shared static array itself on each call, so callers must not modify it.
    /// </summary>
    public override String[] _ids() { return _ob_ids_; }
#endregion
	
    #region AbstractMethod
    /// <summary>
    /// Takes no arguments and reads one wide string from the reply. The same loop, branches and
    /// cleanup recur in every method below; they differ only in the operation name, the arguments
    /// written and the result read.
    /// </summary>
    public virtual String versionInfo() {
      // Left only by a return or a throw (or the break in the void methods); a remarshal or a null
      // servant object starts another pass.
      while (true) {
        // Chooses between a marshalled request and a direct servant call. It is checked again on
        // every pass, so a retry can switch branches.
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            // The name must match the IDL operation name exactly, since it is what the server
            // dispatches on; true requests a reply, which the read below needs.
            _output = this._request("versionInfo",true);
            // Sends the request and returns the reply stream. A user exception arrives instead as
            // ApplicationException, which carries its own stream.
            _input = this._invoke(_output);
            return _input.read_wstring();
          }
          catch(RemarshalException _remarshal) {
            // Signals that the request must be marshalled again; the loop rebuilds it from scratch
            // with new streams.
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            // Storing the exception's stream in _input lets the finally block release it as well.
            _input = _ax.InputStream;
            // oca_abuse is the only user exception decoded here; its helper reads the body from
            // the stream into the typed exception that is thrown.
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            // Any other id is a user exception this proxy cannot decode, so it is reported as the
            // system exception UNKNOWN, with the id in the message.
            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            // Runs on success, retry and throw; _input is still null if the failure came before
            // any reply existed, for example inside _request.
            this._releaseReply(_input);
          }
        }
        else {
          // Asks for the co-located servant under this operation name; null means it cannot be
          // used now, so the loop starts over and checks _is_local again.
          ServantObject _so = this._servant_preinvoke("versionInfo", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          // The cast relies on the servant having been looked up against _ob_opsClass.
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.versionInfo();
          }
          finally {
            // Pairs with the preinvoke above and runs even if the servant throws. Exceptions from
            // the servant reach the caller unchanged, unlike the remote branch, which maps user
            // exceptions.
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Same shape as versionInfo under the operation name getVersion: no arguments and a
    /// wide-string result.
    /// </summary>
    public virtual String getVersion() {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("getVersion",true);
            _input = this._invoke(_output);
            return _input.read_wstring();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("getVersion", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.getVersion();
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Marshals the listener reference and reads a boolean reply; in the local branch the same
    /// reference object is passed straight to the servant.
    /// </summary>
    public virtual bool registerConnectionListener(OCADiagnosticsListener _ob_a0) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("registerConnectionListener",true);
            // Arguments must be written after _request and before _invoke, in IDL parameter order.
            OCADiagnosticsListenerHelper.write(_output,_ob_a0);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("registerConnectionListener", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.registerConnectionListener(_ob_a0);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Mirrors registerConnectionListener under the name unregisterConnectionListener: the same
    /// argument encoding and a boolean reply.
    /// </summary>
    public virtual bool unregisterConnectionListener(OCADiagnosticsListener _ob_a0) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("unregisterConnectionListener",true);
            OCADiagnosticsListenerHelper.write(_output,_ob_a0);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("unregisterConnectionListener", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.unregisterConnectionListener(_ob_a0);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    public virtual topic_verbosity[] getTopics() {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("getTopics",true);
            _input = this._invoke(_output);
            // The reply body is a topic_verbosity sequence; SeqTopicVerbosityHelper must decode
            // the same layout the server encodes.
            return SeqTopicVerbosityHelper.read(_input);
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("getTopics", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.getTopics();
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Writes two arguments, the listener and then the topic sequence; swapping the writes would
    /// misalign the server's reading of the request.
    /// </summary>
    public virtual bool registerDiagnosticsProbeListener(OCADiagnosticsProbeListener _ob_a0, topic_verbosity[] _ob_a1) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("registerDiagnosticsProbeListener",true);
            OCADiagnosticsProbeListenerHelper.write(_output,_ob_a0);
            SeqTopicVerbosityHelper.write(_output,_ob_a1);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("registerDiagnosticsProbeListener", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.registerDiagnosticsProbeListener(_ob_a0,_ob_a1);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Sends only the probe listener, with no topic sequence, and reads a boolean.
    /// </summary>
    public virtual bool unregisterDiagnosticsProbeListener(OCADiagnosticsProbeListener _ob_a0) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("unregisterDiagnosticsProbeListener",true);
            OCADiagnosticsProbeListenerHelper.write(_output,_ob_a0);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("unregisterDiagnosticsProbeListener", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.unregisterDiagnosticsProbeListener(_ob_a0);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Sends only a topic sequence; unlike setProbeListenerTopicalFilter, no listener is named.
    /// </summary>
    public virtual bool setDiagnosticsTopicalFilter(topic_verbosity[] _ob_a0)  {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("setDiagnosticsTopicalFilter",true);
            SeqTopicVerbosityHelper.write(_output,_ob_a0);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("setDiagnosticsTopicalFilter", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.setDiagnosticsTopicalFilter(_ob_a0);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Same argument layout as registerDiagnosticsProbeListener: the listener first, then the topic
    /// sequence.
    /// </summary>
    public virtual bool setProbeListenerTopicalFilter(OCADiagnosticsProbeListener _ob_a0, topic_verbosity[] _ob_a1)  {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("setProbeListenerTopicalFilter",true);
            OCADiagnosticsProbeListenerHelper.write(_output,_ob_a0);
            SeqTopicVerbosityHelper.write(_output,_ob_a1);
            _input = this._invoke(_output);
            return _input.read_boolean();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("setProbeListenerTopicalFilter", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.setProbeListenerTopicalFilter(_ob_a0,_ob_a1);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Sends one wide string and reads one wide string back.
    /// </summary>
    public virtual String getNextMessage(String _ob_a0) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("getNextMessage",true);
            _output.write_wstring(_ob_a0);
            _input = this._invoke(_output);
            return _input.read_wstring();
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("getNextMessage", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            return _localServant.getNextMessage(_ob_a0);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
      }
    }
		

    /// <summary>
    /// Has no result value. Both branches finish without returning a result, so this loop needs the
    /// explicit exit at its end.
    /// </summary>
    public virtual void sendMessage(String _ob_a0, String _ob_a1) {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("sendMessage",true);
            _output.write_wstring(_ob_a0);
            _output.write_wstring(_ob_a1);
            // The reply stream is kept in _input even though nothing is read from it, so the
            // finally block can release it.
            _input = this._invoke(_output);
            // The remote branch leaves the method here; the local branch falls through to the
            // break below.
            return;
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            if (_id.Equals(oca_abuseHelper.id())) {
              throw oca_abuseHelper.read(_input);
            }

            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("sendMessage", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            _localServant.sendMessage(_ob_a0,_ob_a1);
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
        // Reached only after the local call completes; without it the loop would call the servant
        // again.
        break;
      }
    }
		
    /// <summary>
    /// Same void pattern as sendMessage, with no arguments.
    /// </summary>
    public virtual void free() {
      while (true) {
        if (!this._is_local()) {
          OutputStream _output = null;
          InputStream _input = null;
          try {
            _output = this._request("free",true);
            _input = this._invoke(_output);
            return;
          }
          catch(RemarshalException _remarshal) {
            continue;
          }
          catch(ApplicationException _ax) {
            String _id = _ax.Id;
            _input = _ax.InputStream;
            // Has no oca_abuseHelper check, so every user exception here, oca_abuse included,
            // becomes UNKNOWN.
            throw new UNKNOWN("Unexpected User Exception: " + _id);
          }
          finally {
            this._releaseReply(_input);
          }
        }
        else {
          ServantObject _so = this._servant_preinvoke("free", _ob_opsClass);
          if (_so == null) {
            continue;
          }
          OCADiagnosticsOperations _localServant = (OCADiagnosticsOperations) _so.servant;
          try {
            _localServant.free();
          }
          finally {
            this._servant_postinvoke(_so);
          }
        }
        // As in sendMessage, ends the loop after a completed local call.
        break;
      }
    }
	
  #endregion
}
}
