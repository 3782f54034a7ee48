/*
 * Client proxy for the probe listener, using the same loop as the diagnostics listener proxy.
 * Remote calls marshal their arguments and release the reply in finally. A RemarshalException or a
 * null servant restarts the loop, and colocated calls go straight to the servant between preinvoke
 * and postinvoke. Unlike the other operations, diagnosticMessage is sent without waiting for a
 * reply.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Diagnostics
{
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

internal class _OCADiagnosticsProbeListenerStub : ObjectImpl, OCADiagnosticsProbeListener, OCADiagnosticsProbeListenerOperations, Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
{
  public override string[] _ids() {
    return __ob_ids_;
  }
  public virtual void diagnosticMessage(string _ob_a0, short _ob_a1, string _ob_a2) {

    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "diagnosticMessage";
          // Passing false marks the request as needing no response, so the caller gets no
          // confirmation that the listener handled the message.
          _ob_os = _request(_ob_name, false);
          // The wire order follows the parameters: the first string, then the short, then the
          // second string.
          _ob_os.write_wstring(_ob_a0);
          _ob_os.write_short(_ob_a1);
          _ob_os.write_wstring(_ob_a2);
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
      ServantObject _ob_so = _servant_preinvoke("diagnosticMessage" , _ob_opsClass);
      if (_ob_so == null)
        continue;
      OCADiagnosticsProbeListenerOperations _ob_self = (OCADiagnosticsProbeListenerOperations) _ob_so.servant;
      try {
        _ob_self.diagnosticMessage(_ob_a0,_ob_a1,_ob_a2);
      } finally {
        _servant_postinvoke(_ob_so);
      }
      break;
    }
  }
  public virtual void topicalFilterUpdated(topic_verbosity[] _ob_a0) {
    
    while(true) {
      if (!_is_local()) {
        OutputStream _ob_os = null;
        InputStream _ob_is = null;
        try {
          string _ob_name = "topicalFilterUpdated";
          _ob_os = _request(_ob_name, true);
          // The array goes out as a length prefix followed by its elements. A null array throws
          // inside the helper when its Length is read.
          SeqTopicVerbosityHelper.write(_ob_os, _ob_a0);
          _ob_is = _invoke(_ob_os);
          return;
        } catch(RemarshalException _ob_rx) {
          continue;
        } catch(ApplicationException _ob_ax) {
          string _ob_id = _ob_ax.Id;
          _ob_is = _ob_ax.InputStream;
          // No user exceptions are declared, so any id in the reply becomes UNKNOWN.
          throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
        }
        finally {
          _releaseReply(_ob_is);
        }
      }
      ServantObject _ob_so = _servant_preinvoke("topicalFilterUpdated" , _ob_opsClass);
      // A null servant sends control back to the locality check rather than calling through a
      // missing object.
      if (_ob_so == null)
        continue;
      OCADiagnosticsProbeListenerOperations _ob_self = (OCADiagnosticsProbeListenerOperations) _ob_so.servant;
      try {
        // The local servant receives the caller's own array rather than a decoded copy, so any
        // changes it makes are visible to the caller.
        _ob_self.topicalFilterUpdated(_ob_a0);
      } finally {
        _servant_postinvoke(_ob_so);
      }
      // Ends the loop after a successful local call; the remote path leaves by return instead.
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
      OCADiagnosticsProbeListenerOperations _ob_self = (OCADiagnosticsProbeListenerOperations) _ob_so.servant;
      try {
        _ob_self.free();
      } finally {
        _servant_postinvoke(_ob_so);
      }
      break;
    }
  }
  /// <summary>
  /// Repository id returned by _ids for this proxy.
  /// </summary>
  private static readonly string[] __ob_ids_ = {
    "IDL:img.galteto.com/OCA/OCAdiag/OCADiagnosticsProbeListener:1.0"
    };
  public static readonly System.Type _ob_opsClass = typeof(OCADiagnosticsProbeListenerOperations);
} // class _OCADiagnosticsProbeListenerStub

}
