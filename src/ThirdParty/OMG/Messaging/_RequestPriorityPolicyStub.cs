/*
 * Client-side proxy for a Messaging RequestPriorityPolicy reference: each operation either
 * marshals a GIOP request to a remote object or, when the reference is collocated, calls the
 * servant in-process. Each operation runs inside a loop. A null ServantObject on the local path
 * sends control back to the locality test, and the value-returning operations also go around again
 * after a swallowed RemarshalException. These operations declare no user exceptions, so any
 * ApplicationException that arrives becomes CORBA UNKNOWN. Reply streams and servant slots are
 * released in finally blocks whatever the outcome.
 */
using System;

using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.TimeBase;
using BusinessObjects.ThirdParty.OMG.CORBA;

namespace BusinessObjects.ThirdParty.OMG.Messaging {
    internal class _RequestPriorityPolicyStub : ObjectImpl, 
    RequestPriorityPolicy, 
    RequestPriorityPolicyOperations, 
    BusinessObjects.ThirdParty.OMG.CORBA.Policy, 
    PolicyOperations, 
    BusinessObjects.ThirdParty.OMG.CORBA.Object, 
    IDLEntity
    {
        /// <summary>
        /// Returns the shared static id array itself, not a copy: this policy's repository id comes
        /// first and the base Policy id second.
        /// </summary>
        public override String[] _ids ()
        {
            return _ob_ids_;
        }
        /// <summary>
        /// Reads the priority_range attribute; on the remote path the getter travels under the IDL
        /// attribute name _get_priority_range, and PriorityRangeHelper decodes the reply.
        /// </summary>
        public virtual BusinessObjects.ThirdParty.OMG.Messaging.PriorityRange priority_range()
        {
        while( true ) {
            if( !_is_local () ) {
                OutputStream _output = null;
                InputStream _input = null;
                try {
                    // The second argument asks for a reply, and _invoke sends the request and
                    // hands back the reply stream. A RemarshalException from either call is
                    // swallowed, so the loop tries again.
                    _output = _request ("_get_priority_range", true);
                    _input = _invoke (_output);
                    return PriorityRangeHelper.read (_input);
                }
                catch (RemarshalException) {}
                catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception) {
                    String _exception_id = _exception.Id;
                    // The repository id of the unexpected user exception is kept in the UNKNOWN
                    // message, so the caller can tell which exception arrived.
                    throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN ("Unexpected User Exception: " + _exception_id);
                }
                finally {
                    // Runs on success, retry and exception alike; when _invoke did not return,
                    // _input is still null here.
                    _releaseReply (_input);
                }
            }
            else {
                // Asks the ORB for the collocated servant, checked against the operations
                // interface. A null result means the servant cannot be used now, and continue
                // repeats the locality test.
                ServantObject _so = _servant_preinvoke("priority_range", _ob_opsClass);
                if (_so == null)
                    continue;
            
                RequestPriorityPolicyOperations _localServant = (RequestPriorityPolicyOperations)_so.servant;
                try {
                    return _localServant.priority_range();
                }
                finally {
                    // Each successful preinvoke is paired with a postinvoke, even when the servant
                    // throws.
                    _servant_postinvoke(_so);
                }
            }
        }
        }
        public virtual int policy_type()
        {
        while( true ) {
            if( !_is_local () ) {
                OutputStream _output = null;
                InputStream _input = null;
                try {
                    _output = _request ("_get_policy_type", true);
                    _input = _invoke (_output);
                    // The policy type comes back as a plain int read by PolicyTypeHelper.
                    return PolicyTypeHelper.read (_input);
                }
                catch (RemarshalException) {}
                catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception) {
                    String _exception_id = _exception.Id;
                    throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN ("Unexpected User Exception: " + _exception_id);
                }
                finally {
                    _releaseReply (_input);
                }
            }
            else {
                ServantObject _so = _servant_preinvoke("policy_type", _ob_opsClass);
                if (_so == null)
                    continue;
            
                RequestPriorityPolicyOperations _localServant = (RequestPriorityPolicyOperations)_so.servant;
                try {
                    return _localServant.policy_type();
                }
                finally {
                    _servant_postinvoke(_so);
                }
            }
        }
        }
        public virtual BusinessObjects.ThirdParty.OMG.CORBA.Policy copy()
        {
        while( true ) {
            if( !_is_local () ) {
                OutputStream _output = null;
                InputStream _input = null;
                try {
                    _output = _request ("copy", true);
                    _input = _invoke (_output);
                    return BusinessObjects.ThirdParty.OMG.CORBA.PolicyHelper.read (_input);
                }
                catch (RemarshalException) {}
                catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception) {
                    String _exception_id = _exception.Id;
                    // Unlike the attribute getters, copy keeps the exception's reply stream in
                    // _input, so the finally block releases it.
                    _input = _exception.InputStream;
                    throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN ("Unexpected User Exception: " + _exception_id);
                }
                finally {
                    _releaseReply (_input);
                }
            }
            else {
                ServantObject _so = _servant_preinvoke("copy", _ob_opsClass);
                if (_so == null)
                    continue;
            
                RequestPriorityPolicyOperations _localServant = (RequestPriorityPolicyOperations)_so.servant;
                try {
                    return _localServant.copy();
                }
                finally {
                    _servant_postinvoke(_so);
                }
            }
        }
        }
        public virtual void destroy()
        {
        while( true ) {
            if( !_is_local () ) {
                OutputStream _output = null;
                InputStream _input = null;
                try {
                    _output = _request ("destroy", true);
                    _input = _invoke (_output);
                    return;
                }
                catch (RemarshalException) {}
                catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception) {
                    String _exception_id = _exception.Id;
                    _input = _exception.InputStream;
                    throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN ("Unexpected User Exception: " + _exception_id);
                }
                finally {
                    _releaseReply (_input);
                }
            }
            else {
                ServantObject _so = _servant_preinvoke("destroy", _ob_opsClass);
                if (_so == null)
                    continue;
            
                RequestPriorityPolicyOperations _localServant = (RequestPriorityPolicyOperations)_so.servant;
                try {
                    _localServant.destroy();
                }
                finally {
                    _servant_postinvoke(_so);
                }
            }
            // Reached after the local destroy returns, and also after a swallowed
            // RemarshalException on the remote path, since that catch falls through to here;
            // destroy leaves the loop in both cases.
            break;
        }
        }

        private static readonly String[] _ob_ids_ = new String[2]{ "IDL:omg.org/Messaging/RequestPriorityPolicy:1.0", "IDL:omg.org/CORBA/Policy:1.0"};
        /// <summary>
        /// Passed to _servant_preinvoke as the type the collocated servant must implement; the same
        /// Type object serves every call and every instance.
        /// </summary>
        public static readonly Type _ob_opsClass = typeof( RequestPriorityPolicyOperations );
    } // class _RequestPriorityPolicyStub
}
