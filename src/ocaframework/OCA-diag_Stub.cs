/*
 * Client proxy for a diagnostics listener object, where every operation runs the same loop. For a
 * remote target it marshals the arguments, sends a request that expects a reply and unmarshals any
 * result. For a colocated target it gets the servant through _servant_preinvoke, calls it directly
 * and releases it with _servant_postinvoke. A RemarshalException or a null servant restarts the
 * loop, which tests locality again.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class _OCADiagnosticsListenerStub : ObjectImpl, OCADiagnosticsListener, OCADiagnosticsListenerOperations, Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
  public override string[] _ids() {
    return __ob_ids_;
  }
  public virtual void connectionTerminated(abort_reason _ob_a0, string _ob_a1) {
    
    // The loop ends only by return, break or exception, and each continue starts again with a
    // fresh locality check.
    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "connectionTerminated";
          // Passing true asks for a reply, so _invoke hands back the reply stream.
          _ob_os = _request(_ob_name, true);
          // Arguments go on the wire in parameter order: first the abort reason, then the message
          // as a wide string.
          abort_reason_TYPEHelper.write(_ob_os, _ob_a0);
          _ob_os.write_wstring(_ob_a1);
          _ob_is = _invoke(_ob_os);
          return;
        } catch(RemarshalException _ob_rx) {
          continue;
        } catch(ApplicationException _ob_ax) {
          // This operation declares no user exceptions, so any user exception id in the reply is
          // reported as a CORBA UNKNOWN carrying that id.
          string _ob_id = _ob_ax.Id;
          _ob_is = _ob_ax.InputStream;
          throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
        }
        finally {
          // This runs on every exit path, including return and continue, so the reply stream is
          // handed back even while it is still null.
          _releaseReply(_ob_is);
        }
      }
      ServantObject _ob_so = _servant_preinvoke("connectionTerminated" , _ob_opsClass);
      // With no servant available, looping re-tests _is_local and may take the remote path
      // instead.
      if (_ob_so == null)
        continue;
      OCADiagnosticsListenerOperations _ob_self = (OCADiagnosticsListenerOperations) _ob_so.servant;
      try {
        _ob_self.connectionTerminated(_ob_a0,_ob_a1);
      } finally {
        // Paired with the successful preinvoke, and it still runs if the servant throws.
        _servant_postinvoke(_ob_so);
      }
      // Needed because the local path has no return; without it the operation would run again.
      break;
    }
  }
  public virtual bool msgBroadcast(string _ob_a0) {
    
    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "msgBroadcast";
          _ob_os = _request(_ob_name, true);
          _ob_os.write_wstring(_ob_a0);
          _ob_is = _invoke(_ob_os);
          return _ob_is.read_boolean();
        } catch(RemarshalException _ob_rx) {
          continue;
        } catch(ApplicationException _ob_ax) {
          string _ob_id = _ob_ax.Id;
          _ob_is = _ob_ax.InputStream;
          // oca_abuse is decoded from the reply and rethrown as its own type, while any other id
          // becomes UNKNOWN.
          if (_ob_id.Equals(oca_abuseHelper.id())) {
            throw oca_abuseHelper.read(_ob_is);
          } else {
            throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        }
        finally {
          _releaseReply(_ob_is);
        }
      }
      ServantObject _ob_so = _servant_preinvoke("msgBroadcast" , _ob_opsClass);
      if (_ob_so == null)
        continue;
      OCADiagnosticsListenerOperations _ob_self = (OCADiagnosticsListenerOperations) _ob_so.servant;
      try {
        // Returning inside try still runs postinvoke before the value reaches the caller.
        return _ob_self.msgBroadcast(_ob_a0);
      } finally {
        _servant_postinvoke(_ob_so);
      }
    }
  }
  public virtual void msgWaiting(string _ob_a0) {
    
    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "msgWaiting";
          _ob_os = _request(_ob_name, true);
          _ob_os.write_wstring(_ob_a0);
          _ob_is = _invoke(_ob_os);
          return;
        } catch(RemarshalException _ob_rx) {
          continue;
        } catch(ApplicationException _ob_ax) {
          string _ob_id = _ob_ax.Id;
          _ob_is = _ob_ax.InputStream;
          if (_ob_id.Equals(oca_abuseHelper.id())) {
            throw oca_abuseHelper.read(_ob_is);
          } else {
            throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        }
        finally {
          _releaseReply(_ob_is);
        }
      }
      ServantObject _ob_so = _servant_preinvoke("msgWaiting" , _ob_opsClass);
      if (_ob_so == null)
        continue;
      OCADiagnosticsListenerOperations _ob_self = (OCADiagnosticsListenerOperations) _ob_so.servant;
      try {
        _ob_self.msgWaiting(_ob_a0);
      } finally {
        _servant_postinvoke(_ob_so);
      }
      break;
    }
  }
  public virtual void free() {
    
    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "free";
          _ob_os = _request(_ob_name, true);
          _ob_is = _invoke(_ob_os);
          return;
        } catch(RemarshalException _ob_rx) {
          continue;
        } catch(ApplicationException _ob_ax) {
          string _ob_id = _ob_ax.Id;
          _ob_is = _ob_ax.InputStream;
          throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
        }
        finally {
          _releaseReply(_ob_is);
        }
      }
      ServantObject _ob_so = _servant_preinvoke("free" , _ob_opsClass);
      if (_ob_so == null)
        continue;
      OCADiagnosticsListenerOperations _ob_self = (OCADiagnosticsListenerOperations) _ob_so.servant;
      try {
        _ob_self.free();
      } finally {
        _servant_postinvoke(_ob_so);
      }
      break;
    }
  }
  private static readonly string[] __ob_ids_ = {
    "IDL:img.galteto.com/OCA/OCAdiag/OCADiagnosticsListener:1.0"
    };
  /// <summary>
  /// Operations interface type passed to _servant_preinvoke; the returned servant is cast to it.
  /// </summary>
  public static readonly System.Type _ob_opsClass = typeof(OCADiagnosticsListenerOperations);
} // class _OCADiagnosticsListenerStub

}
