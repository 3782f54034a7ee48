/*
 * Client-side stub for IRObject. Each operation either marshals a request to a remote object and
 * decodes its reply, or, when the object is local, calls the servant directly through
 * IRObjectOperations. Both paths run inside a loop that retries until the call completes.
 * Application exceptions from the remote path are reported as UNKNOWN, carrying the exception id.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA {

using System;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;

class _IRObjectStub : ObjectImpl, IRObject
{
  public override String[] _ids()
  {
    return _ob_ids_;
  }

  public virtual DefinitionKind def_kind()
  {
    // A RemarshalException or a null servant sends control back to the top, where the remote or
    // local path is chosen again.
    while(true) {
      if (!_is_local()) {
        OutputStream _output = null;
        InputStream _input = null;
        try {
          _output = _request("_get_def_kind", true);
          _input = _invoke(_output);
          return DefinitionKindHelper.read(_input);
        } catch(RemarshalException) {
           continue;
        } catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
          String _ob_id = _ex.Id;
          throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
        } finally {
          // Runs even when the call throws, so _input may still be null here.
          _releaseReply(_input);
        }
      } else {
        ServantObject _so = _servant_preinvoke("def_kind", _ob_opsClass);
        if (_so == null)
           continue;
        IRObjectOperations _self = (IRObjectOperations) _so.servant;
        try {
          return _self.def_kind();
        } finally {
          _servant_postinvoke(_so);
        }
      }
    }
  }

  public virtual void destroy()
  {
    while(true) {
      if (!_is_local()) {
        OutputStream _output = null;
        InputStream _input = null;
        try {
          _output = _request("destroy", true);
          _input = _invoke(_output);
          return;
        } catch(RemarshalException) {
           continue;
        } catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
          String _ob_id = _ex.Id;
          // Takes the reply stream from the exception so the finally block can release it.
          _input = _ex.InputStream;
          throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
        } finally {
          _releaseReply(_input);
        }
      } else {
        ServantObject _so = _servant_preinvoke("destroy", _ob_opsClass);
        if (_so == null)
           continue;
        IRObjectOperations _self = (IRObjectOperations) _so.servant;
        try {
          _self.destroy();
        } finally {
          _servant_postinvoke(_so);
        }
      }
      // Reached only after a local call returns, because a remote success has already returned.
      break;
    }
  }

  // Type-specific CORBA::Object operations
  private static readonly String[] _ob_ids_ = {
    "IDL:omg.org/CORBA/IRObject:1.0"};

  /// <summary>
  /// Passed to _servant_preinvoke as the type the local servant must implement.
  /// </summary>
  public static readonly System.Type _ob_opsClass = typeof(IRObjectOperations);
}
}
