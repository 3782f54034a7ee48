/*
 * Acts as the client-side proxy for a CORBA listener object, making each of its three operations
 * run either remotely through the ORB or directly on an in-process servant. Every operation uses
 * the same loop: `_is_local` picks the path on each pass, and the loop repeats until a call
 * completes. On the remote path, arguments are written into a two-way request, and any user
 * exception in the reply is turned into `UNKNOWN`. On the local path, every successful
 * `_servant_preinvoke` is paired with a `_servant_postinvoke`, even if the servant throws.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Admin
{
    using System;
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;

    internal class _OCAListenerStub : ObjectImpl, OCAListener
    {
        /// <summary>
        /// These repository ids are what `_ids` reports as the interface this reference supports.
        /// `_ob_opsClass` is the type that `_servant_preinvoke` checks a local servant against.
        /// </summary>
        static readonly System.String[] __ids = {
            "IDL:img.galteto.com/OCA/OCAa/OCAListener:3.0"};
        /// <remarks>ops class corresponding to this interface</remarks>
        public static readonly System.Type _ob_opsClass = typeof (OCAListenerOperations);

        /// <summary>
        /// Returns the shared static array itself, so callers must not change its contents.
        /// </summary>
        public override System.String[] _ids()
        {
            return __ids;
        }

        #region OCAListener Members


        /// <summary>
        /// Sends the abort reason to the listener and returns once the call has completed. No
        /// result and no declared user exceptions come back.
        /// </summary>
        public virtual void connectionTerminated(abort_reason a0)
        {
            while (true)
            {
                if (!_is_local())
                {
                    OutputStream _output = null;
                    InputStream _input = null;
                    try
                    {
                        // Passing `true` marks the request as expecting a response, so `_invoke`
                        // below waits for the reply instead of returning at once.
                        _output = _request("connectionTerminated", true);
                        abort_reason_TYPEHelper.write(_output, a0);
                        _input = _invoke(_output);
                        return;
                    }
                    catch (RemarshalException)
                    {
                        // The ORB has asked for the request to be rebuilt, for example after the
                        // reference was forwarded. The loop starts again and also re-checks
                        // `_is_local`.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _aex)
                    {
                        System.String _id = _aex.Id;
                        _input = _aex.InputStream;
                        // The operation declares no user exceptions, so any exception id that
                        // arrives is reported as `UNKNOWN` with the id in the message. Its reply
                        // stream is first stored in `_input` so the `finally` block releases it.
                        throw new UNKNOWN("Unexpected User Exception: " + _id);
                    }
                    finally
                    {
                        // Runs on success, on retry and on failure, so each pass hands back the
                        // reply stream it received before the next pass builds a new request.
                        _releaseReply(_input);
                    }
                }
                else
                {
                    // Obtains the local servant for this operation, checked against the operations
                    // type.
                    ServantObject _so = _servant_preinvoke("connectionTerminated", _ob_opsClass);
                    if (_so == null)
                    {
                        // A null result means the servant cannot be used directly on this pass.
                        // The loop tries again and may switch to the remote path.
                        continue;
                    }
                    OCAListenerOperations _localServant = (OCAListenerOperations) _so.servant;
                    try
                    {
                        _localServant.connectionTerminated(a0);
                        return;
                    }
                    finally
                    {
                        // Pairs with the `_servant_preinvoke` above and runs even if the servant
                        // throws.
                        _servant_postinvoke(_so);
                    }
                }
            }
        }

        /// <summary>
        /// Delivers an event structure to the listener. On the wire, and to the local servant
        /// lookup, the operation is named "event" rather than after this method.
        /// </summary>
        public virtual void event_Renamed(
            BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.EventStruct a0)
        {
            while (true)
            {
                if (!_is_local())
                {
                    OutputStream _output = null;
                    InputStream _input = null;
                    try
                    {
                        _output = _request("event", true);
                        BusinessObjects.Enterprise.OcaFramework.Oca.Admin.OCAListenerPackage.Event_TYPEHelper.write(_output,
                                                                                                                    a0);
                        _input = _invoke(_output);
                        return;
                    }
                    catch (RemarshalException)
                    {
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _aex)
                    {
                        System.String _id = _aex.Id;
                        _input = _aex.InputStream;
                        throw new UNKNOWN("Unexpected User Exception: " + _id);
                    }
                    finally
                    {
                        _releaseReply(_input);
                    }
                }
                else
                {
                    ServantObject _so = _servant_preinvoke("event", _ob_opsClass);
                    if (_so == null)
                    {
                        continue;
                    }
                    OCAListenerOperations _localServant = (OCAListenerOperations) _so.servant;
                    try
                    {
                        _localServant.event_Renamed(a0);
                        return;
                    }
                    finally
                    {
                        _servant_postinvoke(_so);
                    }
                }
            }
        }

        /// <summary>
        /// Sends an argument-free "free" request to the listener. The request carries only the
        /// operation name, so nothing is written before `_invoke`.
        /// </summary>
        public virtual void free()
        {
            while (true)
            {
                if (!_is_local())
                {
                    OutputStream _output = null;
                    InputStream _input = null;
                    try
                    {
                        _output = _request("free", true);
                        _input = _invoke(_output);
                        return;
                    }
                    catch (RemarshalException)
                    {
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _aex)
                    {
                        System.String _id = _aex.Id;
                        _input = _aex.InputStream;
                        throw new UNKNOWN("Unexpected User Exception: " + _id);
                    }
                    finally
                    {
                        _releaseReply(_input);
                    }
                }
                else
                {
                    ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
                    if (_so == null)
                    {
                        continue;
                    }
                    OCAListenerOperations _localServant = (OCAListenerOperations) _so.servant;
                    try
                    {
                        _localServant.free();
                        return;
                    }
                    finally
                    {
                        _servant_postinvoke(_so);
                    }
                }
            }
        }

        #endregion
    }
}
