/*
 * Client stub for ReportSource that sends its operations either through the ORB or directly to a
 * servant in the same process. Every method follows one loop: when _is_local() is false it creates
 * a request that expects a reply, writes the arguments in their declared order, invokes and
 * decodes the results in matching order. A RemarshalException restarts the loop, and the reply
 * stream is always released in finally. When the object is local, it borrows the servant through
 * _servant_preinvoke, calls it, and frees it again through _servant_postinvoke. User exceptions
 * are rebuilt only for the oca_abuse id, and any other id becomes UNKNOWN.
 */
using System;
using BusinessObjects.ThirdParty;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA_2_3.portable;
// stubs and skeletons for version __JAVA_TOOLS_VERSION__ of GXERIDLJ
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
    internal class _ReportSourceStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, ReportSource, ReportSourceOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {

    /// <summary>
    /// This returns the static repository id list, which is how the stub identifies the interfaces
    /// it supports.
    /// </summary>
    public override string[] _ids()
      {
        return _ob_ids_;
      }

   // Type-specific CORBA::Object operations
  public virtual void   initializeSecure ( int _ob_a0, string _ob_a1, BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListener _ob_a2) 
  {
    // The loop is left only by return or by an exception, and continue repeats the call after
    // remarshalling or a failed local preinvoke.
    while(true) {
      if(!_is_local())
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
        BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
        try
          {
            _ob_os = _request("initializeSecure",true);
            // The order of arguments is the wire contract: first the ulong, then the wide string,
            // then the listener reference, and the servant side must read them in that order.
            _ob_os.write_ulong(_ob_a0);
            _ob_os.write_wstring(_ob_a1);
            // The listener is written as an object reference, so the server can call back into it
            // later.
            BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListenerHelper.write(_ob_os,_ob_a2);
            _ob_is = _invoke(_ob_os);
            return;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_ex)
          {
              // When the ORB asks for the request to be remarshalled, a new request is built and
              // sent from the start.
              continue;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_aex)
          {
            string _ob_id = _ob_aex.Id;
            _ob_is = _ob_aex.InputStream;
            // The exception's id from the reply selects the decoder; a matching id raises the
            // decoded oca_abuse exception, and otherwise UNKNOWN carries the id text.
            if(_ob_id.Equals(oca_abuseHelper.id()))
              throw oca_abuseHelper.read(_ob_is);
            throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        finally {
          // Runs after return, after a throw and before a continue alike, so the reply stream from
          // each attempt is handed back.
          _releaseReply(_ob_is);
        }
      }
      else
      {
        // The operations type lets preinvoke supply a servant that can be cast to
        // ReportSourceOperations; a null result sends the loop back to the top.
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("initializeSecure",_ob_opsClass);
        if(_ob_so == null)
          continue;
        BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations _ob_self = (BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations) _ob_so.servant;
        try {
          // In the local branch the arguments go to the servant as they are, with no copy through
          // a stream.
          _ob_self.initializeSecure(_ob_a0,_ob_a1,_ob_a2);
        }
        finally {
          // Postinvoke runs even when the servant throws, which balances the earlier preinvoke.
          _servant_postinvoke(_ob_so);
        }
        return;
      }
    }
  }

  public virtual void   initializeInsecure ( string _ob_a0, BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListener _ob_a1) 
  {
    while(true) {
      if(!_is_local())
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
        BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
        try
          {
            _ob_os = _request("initializeInsecure",true);
            _ob_os.write_wstring(_ob_a0);
            BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListenerHelper.write(_ob_os,_ob_a1);
            _ob_is = _invoke(_ob_os);
            return;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_ex)
          {
              continue;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_aex)
          {
            string _ob_id = _ob_aex.Id;
            _ob_is = _ob_aex.InputStream;
            if(_ob_id.Equals(oca_abuseHelper.id()))
              throw oca_abuseHelper.read(_ob_is);
            throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        finally {
          _releaseReply(_ob_is);
        }
      }
      else
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("initializeInsecure",_ob_opsClass);
        if(_ob_so == null)
          continue;
        BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations _ob_self = (BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations) _ob_so.servant;
        try {
          _ob_self.initializeInsecure(_ob_a0,_ob_a1);
        }
        finally {
          _servant_postinvoke(_ob_so);
        }
        return;
      }
    }
  }

  public virtual bool   post ( int _ob_a0, string _ob_a1) 
  {
    while(true) {
      if(!_is_local())
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
        BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
        try
          {
            _ob_os = _request("post",true);
            _ob_os.write_ulong(_ob_a0);
            _ob_os.write_wstring(_ob_a1);
            _ob_is = _invoke(_ob_os);
            // The reply body for post is a single boolean, which becomes the return value.
            return _ob_is.read_boolean();
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_ex)
          {
              continue;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_aex)
          {
            string _ob_id = _ob_aex.Id;
            _ob_is = _ob_aex.InputStream;
            if(_ob_id.Equals(oca_abuseHelper.id()))
              throw oca_abuseHelper.read(_ob_is);
            throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        finally {
          _releaseReply(_ob_is);
        }
      }
      else
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("post",_ob_opsClass);
        if(_ob_so == null)
          continue;
        BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations _ob_self = (BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations) _ob_so.servant;
        try {
          return _ob_self.post(_ob_a0,_ob_a1);
        }
        finally {
          _servant_postinvoke(_ob_so);
        }
      }
    }
  }

  public virtual bool   postSynchronous ( string _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1) 
  {
    while(true) {
      if(!_is_local())
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
        BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
        try
          {
            _ob_os = _request("postSynchronous",true);
            _ob_os.write_wstring(_ob_a0);
            _ob_is = _invoke(_ob_os);
            // The return value is read before the out string, because the reply carries the result
            // first and the out parameters after it.
            bool _ob__result = _ob_is.read_boolean();
            // The out value is placed in the caller's StringHolder, and that holder is the only
            // way the string reaches the caller.
            _ob_ah1.value_Renamed = _ob_is.read_wstring();
            return _ob__result;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_ex)
          {
              continue;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_aex)
          {
            string _ob_id = _ob_aex.Id;
            _ob_is = _ob_aex.InputStream;
            if(_ob_id.Equals(oca_abuseHelper.id()))
              throw oca_abuseHelper.read(_ob_is);
            throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        finally {
          _releaseReply(_ob_is);
        }
      }
      else
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("postSynchronous",_ob_opsClass);
        if(_ob_so == null)
          continue;
        BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations _ob_self = (BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations) _ob_so.servant;
        try {
          // The holder goes to the servant unchanged, so the servant sets the string that the
          // caller sees.
          return _ob_self.postSynchronous(_ob_a0,_ob_ah1);
        }
        finally {
          _servant_postinvoke(_ob_so);
        }
      }
    }
  }

  public virtual void   free () 
  {
    while(true) {
      if(!_is_local())
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
        BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
        try
          {
            _ob_os = _request("free",true);
            _ob_is = _invoke(_ob_os);
            return;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_ex)
          {
              continue;
          }
        catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_aex)
          {
            string _ob_id = _ob_aex.Id;
            _ob_is = _ob_aex.InputStream;
            // No user exception is decoded for free, so every ApplicationException from the server
            // is reported as UNKNOWN.
            throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
          }
        finally {
          _releaseReply(_ob_is);
        }
      }
      else
      {
        BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("free",_ob_opsClass);
        if(_ob_so == null)
          continue;
        BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations _ob_self = (BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations) _ob_so.servant;
        try {
          _ob_self.free();
        }
        finally {
          _servant_postinvoke(_ob_so);
        }
        return;
      }
    }
  }

/// <summary>
/// This holds the stub's one repository id, and _ids returns this array.
/// </summary>
private static readonly string[] _ob_ids_ = {
    "IDL:OCA/OCAcr/ReportSource:3.0"};

    /// <summary>
    /// The local branch of every method uses this type for _servant_preinvoke before it casts the
    /// servant to ReportSourceOperations.
    /// </summary>
    public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceOperations);
  }
}
