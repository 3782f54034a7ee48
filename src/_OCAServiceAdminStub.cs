/*
 * Carries out the OCAServiceAdmin operations for a caller by sending each one either as an ORB
 * request to a remote object or as a direct call to a servant in the same process. Every method
 * runs a loop that checks _is_local on each pass. On the remote branch it writes the arguments
 * into a request stream, invokes it, and reads the typed result from the reply. On the local
 * branch it asks _servant_preinvoke for the servant, calls it through the operations interface,
 * and pairs that call with _servant_postinvoke. A RemarshalException or a null servant restarts
 * the loop, and user exceptions are mapped to oca_abuse or UNKNOWN.
 */
using System;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.ThirdParty.OMG.CORBA;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
	/// <summary>
	/// Client stub for the service administration interface: it keeps no state of its own beyond
	/// two static fields, and the object reference it is bound to comes from ObjectImpl, so one
	/// instance can serve any number of sequential calls.
	/// </summary>
	internal class _OCAServiceAdminStub:ObjectImpl, OCAServiceAdmin,  OCAServiceAdminOperations,  BusinessObjects.ThirdParty.OMG.CORBA.Object, IDLEntity {
        /// <summary>
        /// Returns the shared static repository id array, so callers that modify the returned array
        /// would change it for every instance.
        /// </summary>
        override public string[] _ids()
		{
	    	return _ob_ids_;
		}
		/// <summary>
		/// Fetches the service name; with a remote target the result is whatever wide string the
		/// reply carries, and with a local target it is the servant's own getName value.
		/// </summary>
		public virtual System.String getName()
		{
			// The loop only ends by return or throw; each pass re-evaluates locality, so a
			// reference that changes between local and remote is retried on the matching branch.
			while(true) {
				// Remote branch: the call goes through request and reply streams rather than a
				// direct method call.
				if (!_is_local()) {
					// Declared outside the try so the finally block can release whichever reply
					// stream was obtained, normal or exceptional; it stays null if _request or
					// _invoke throws first.
					InputStream _input = null;
					try {
						// The second argument true asks for a reply, which this operation needs
						// because it returns a value.
						OutputStream _output = _request("getName", true);
						_input = _invoke(_output);
						// The value is read before the finally block releases the reply, so the
						// stream is still valid at this point.
						return _input.read_wstring();
					} catch (RemarshalException) {
						// RemarshalException from the portable API means the request must be built
						// again, so the whole operation is retried from the top rather than
						// reusing the old stream.
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						// A user exception arrives as a repository id plus a stream positioned at
						// its body; the id picks the decoder.
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// Only the oca_abuse exception is recognised; its body is unmarshalled
						// from the exception's stream and thrown as the typed exception.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						// Any other user exception id is turned into a CORBA UNKNOWN system
						// exception carrying that id in its message.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						// Runs on success, on user exception and on remarshal, so the reply stream
						// is handed back before the method returns, throws or loops.
						_releaseReply(_input);
					}
				}  else {
					// Local branch: the operations type is passed so the servant is checked
					// against OCAServiceAdminOperations before it is used.
					ServantObject _so = _servant_preinvoke("getName", _ob_opsClass);
					// A null servant means a direct call is not possible now, so the loop starts
					// again and re-checks locality.
					if (_so == null)
						continue;
					// The cast relies on the servant implementing the operations interface named
					// by _ob_opsClass.
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getName();
					} finally {
						// Postinvoke is in a finally so it is paired with every successful
						// preinvoke even if the servant throws.
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Returns the metric names as a sequence decoded by SeqNamesHelper; the request carries no
		/// arguments, only the operation name.
		/// </summary>
		public virtual System.String[] getAvailableMetrics()
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getAvailableMetrics", true);
						_input = _invoke(_output);
						// The reply body is exactly one names sequence, so SeqNamesHelper.read
						// consumes the whole result.
						return SeqNamesHelper.read(_input);
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getAvailableMetrics", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getAvailableMetrics();
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Sends a sequence of metric names and gets back a property sequence; each argument is
		/// written in the order the remote operation declares them.
		/// </summary>
		public virtual property[] getNVMetrics(System.String[] a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getNVMetrics", true);
						// The names must be written after _request and before _invoke, because
						// _invoke sends whatever the stream holds at that moment.
						SeqNamesHelper.write(_output, a0);
						_input = _invoke(_output);
						// The result is decoded with SeqPropertyHelper, the same helper
						// setNVParams uses to encode its argument.
						return SeqPropertyHelper.read(_input);
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getNVMetrics", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getNVMetrics(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Fetches one metric by name as an Any, so the caller has to extract the concrete value
		/// type from it.
		/// </summary>
		public virtual Any getMetric(System.String a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getMetric", true);
						// The name is marshalled as a wide string, matching how getName reads its
						// result.
						_output.write_wstring(a0);
						_input = _invoke(_output);
						return _input.read_any();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getMetric", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getMetric(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Registers a listener for the named metrics; the boolean result comes from the reply or
		/// the servant.
		/// </summary>
		public virtual bool registerMetricsListener(OCAListener a0, System.String[] a1)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("registerMetricsListener", true);
						// The listener is written first and the names second; swapping these
						// writes would mismatch the receiving side's argument order.
						OCAListenerHelper.write(_output, a0);
						SeqNamesHelper.write(_output, a1);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("registerMetricsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.registerMetricsListener(a0, a1);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Removes a listener; only the listener reference is sent, no names list.
		/// </summary>
		public virtual bool unregisterMetricsListener(OCAListener a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("unregisterMetricsListener", true);
						OCAListenerHelper.write(_output, a0);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("unregisterMetricsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.unregisterMetricsListener(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Same wire layout as registerMetricsListener, listener then names, but invokes the
		/// reregister operation.
		/// </summary>
		public virtual bool reregisterMetricsListener(OCAListener a0, System.String[] a1)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("reregisterMetricsListener", true);
						OCAListenerHelper.write(_output, a0);
						SeqNamesHelper.write(_output, a1);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("reregisterMetricsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.reregisterMetricsListener(a0, a1);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Lists parameter names with the same empty request and names-sequence reply as
		/// getAvailableMetrics.
		/// </summary>
		public virtual System.String[] getAvailableParameters()
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getAvailableParameters", true);
						_input = _invoke(_output);
						return SeqNamesHelper.read(_input);
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getAvailableParameters", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getAvailableParameters();
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Reads one parameter value by name as an Any, mirroring getMetric.
		/// </summary>
		public virtual Any getParam(System.String a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getParam", true);
						_output.write_wstring(a0);
						_input = _invoke(_output);
						return _input.read_any();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getParam", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getParam(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Bulk read of parameters: names in, property sequence out, matching getNVMetrics.
		/// </summary>
		public virtual property[] getNVParams(System.String[] a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getNVParams", true);
						SeqNamesHelper.write(_output, a0);
						_input = _invoke(_output);
						return SeqPropertyHelper.read(_input);
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getNVParams", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getNVParams(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Writes a batch of parameters; there is no return value, but a reply is still requested
		/// so user exceptions can be reported.
		/// </summary>
		public virtual void setNVParams(property[] a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("setNVParams", true);
						// The property sequence is the only argument.
						SeqPropertyHelper.write(_output, a0);
						_input = _invoke(_output);
					    // The reply stream is kept in _input only so the finally block can release
					    // it; nothing is read from it.
					    return;
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("setNVParams", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						// The servant call returns nothing, so the return happens after the
						// finally block instead of inside the try.
						_self.setNVParams(a0);
					} finally {
						_servant_postinvoke(_so);
					}
					// Without this return the loop would call the servant again on the next pass.
					return;
				}
			}
		}
		/// <summary>
		/// Sets a single parameter; the name is written before the Any value, so both writes have
		/// to stay in this order.
		/// </summary>
		public virtual void setParam(System.String a0, Any a1)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("setParam", true);
						_output.write_wstring(a0);
						// write_any puts both the Any's type and its value on the stream, so the
						// receiver can decode it without knowing the type beforehand.
						_output.write_any(a1);
						_input = _invoke(_output);
					    return;
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("setParam", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						_self.setParam(a0, a1);
					} finally {
						_servant_postinvoke(_so);
					}
					// Ends the local path after the servant call; otherwise the loop would repeat
					// it.
					return;
				}
			}
		}
		/// <summary>
		/// Lists the names accepted by getParamObj.
		/// </summary>
		public virtual System.String[] getAvailableParamObjs()
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getAvailableParamObjs", true);
						_input = _invoke(_output);
						return SeqNamesHelper.read(_input);
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getAvailableParamObjs", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getAvailableParamObjs();
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Returns an object reference for a named parameter object, read with read_Object as a
		/// general CORBA object that the caller narrows itself.
		/// </summary>
		public virtual BusinessObjects.ThirdParty.OMG.CORBA.Object getParamObj(System.String a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("getParamObj", true);
						_output.write_wstring(a0);
						_input = _invoke(_output);
						return _input.read_Object();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("getParamObj", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.getParamObj(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Listener registration for parameter changes, with the same listener-then-names layout as
		/// registerMetricsListener.
		/// </summary>
		public virtual bool registerParamsListener(OCAListener a0, System.String[] a1)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("registerParamsListener", true);
						OCAListenerHelper.write(_output, a0);
						SeqNamesHelper.write(_output, a1);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("registerParamsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.registerParamsListener(a0, a1);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Removes a parameter listener; only the listener is marshalled.
		/// </summary>
		public virtual bool unregisterParamsListener(OCAListener a0)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("unregisterParamsListener", true);
						OCAListenerHelper.write(_output, a0);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("unregisterParamsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.unregisterParamsListener(a0);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Re-registers a parameter listener with a new names list; argument order matches
		/// registerParamsListener.
		/// </summary>
		public virtual bool reregisterParamsListener(OCAListener a0, System.String[] a1)
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("reregisterParamsListener", true);
						OCAListenerHelper.write(_output, a0);
						SeqNamesHelper.write(_output, a1);
						_input = _invoke(_output);
						return _input.read_boolean();
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("reregisterParamsListener", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						return _self.reregisterParamsListener(a0, a1);
					} finally {
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Sends free with no arguments and no result; unlike the other methods it checks for no
		/// user exception type.
		/// </summary>
		public virtual void free()
		{
			while(true) {
				if (!_is_local()) {
					InputStream _input = null;
					try {
						OutputStream _output = _request("free", true);
						_input = _invoke(_output);
					    return;
					} catch (RemarshalException) {
						continue;
					} catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex) {
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// Every user exception id, oca_abuse included, is reported as UNKNOWN
						// here.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					} finally {
						_releaseReply(_input);
					}
				}  else {
					ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					OCAServiceAdminOperations _self = (OCAServiceAdminOperations) _so.servant;
					try {
						_self.free();
					} finally {
						_servant_postinvoke(_so);
					}
					// Returns after the local free call so it runs only once.
					return;
				}
			}
		}
		/// <summary>
		/// Single repository id returned by _ids; it names the interface version that this stub
		/// claims to support.
		/// </summary>
		private static readonly string[] _ob_ids_ = { "IDL:img.galteto.com/OCA/OCAa/OCAServiceAdmin:3.0" };

        /// <summary>
        /// Operations type given to _servant_preinvoke; the servant cast in every local branch
        /// depends on it.
        /// </summary>
        public static readonly Type _ob_opsClass = typeof(OCAServiceAdminOperations);
	}
}
