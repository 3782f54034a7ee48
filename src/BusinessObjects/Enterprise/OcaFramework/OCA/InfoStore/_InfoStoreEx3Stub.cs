/*
 * Forwards each InfoStore operation, across four generations of the interface, to a CORBA object,
 * either over the wire or straight to a servant in the same process. Every method runs the same
 * loop. It asks _is_local whether a colocated servant may be used; if not, it builds a request,
 * writes the arguments in a fixed order, invokes it, and reads the result and out values back in a
 * fixed order. A RemarshalException, or a null servant on the local path, sends the loop round
 * again. Reply streams and servant claims are released in finally blocks, and the only shared
 * state is two static fields.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    /// <summary>
    /// Client-side proxy that implements both the object and the Operations interface of every
    /// generation, so one reference serves callers of any of them. Request building, invocation,
    /// reply release and servant lookup all come from the ObjectImpl base; this class only decides
    /// what goes on the wire, in what order, and how replies and user exceptions are decoded.
    /// </summary>
    [System.Serializable()]
    internal class _InfoStoreEx3Stub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, InfoStoreEx3, 
		InfoStoreEx3Operations, InfoStoreEx2, InfoStoreEx2Operations, InfoStoreEx, InfoStoreExOperations, InfoStore, 
		InfoStoreOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
    {
        /// <summary>
        /// Repository ids of the interfaces this proxy stands for, ordered from the newest
        /// generation down to the base one, matching the chain in the class declaration. The array
        /// is static, so every instance shares it.
        /// </summary>
        private static readonly string[] _ob_ids_ = new string[] {
                "IDL:OCA/OCAi/InfoStoreEx3:3.0",
                "IDL:OCA/OCAi/InfoStoreEx2:3.0",
                "IDL:OCA/OCAi/InfoStoreEx:3.0",
                "IDL:OCA/OCAi/InfoStore:3.0"};
        
        /// <summary>
        /// Gives the ObjectImpl machinery the list of interfaces this reference supports, by
        /// returning the static list above.
        /// </summary>
        public override string[] _ids()
        {
            return _ob_ids_;
        }
        
        /// <summary>
        /// Expected type passed to _servant_preinvoke on every local call; the servant in the
        /// returned ServantObject is then cast to this interface. A colocated servant must
        /// therefore implement InfoStoreEx3Operations even for older-generation calls such as
        /// query, commit or free.
        /// </summary>
        public static readonly System.Type _ob_opsClass = typeof(InfoStoreEx3Operations);
        
        /// <summary>
        /// Runs an Ex3 query and returns its int result, filling _ob_ah3 with the wire objects and
        /// _ob_ah4 with the iterator reference from the reply. Both holders must be non-null: the
        /// remote path assigns their value_Renamed, which throws NullReferenceException on a null
        /// holder, and the local path hands them to the servant as they are.
        /// </summary>
        public virtual int queryEx3(int _ob_a0, int _ob_a1, string _ob_a2, InfoWireObjects3Holder _ob_ah3, InfoObjectWireIteratorEx3Holder _ob_ah4)
        {
            // The loop ends only through a return or a throw. Each new pass, after a
            // RemarshalException or a null servant, starts from scratch, so the arguments are
            // written again into a fresh request stream.
            while (true)
            {
                // _is_local chooses the path on each pass, so one call can start on the local
                // branch and end on the remote one.
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Passing true asks for a reply. The operation name must match the IDL
                        // operation exactly, because the server picks the operation by this
                        // string.
                        _ob_os = this._request("queryEx3", true);
                        // Marshalling is positional: the server reads a long, then the hQUERY
                        // value, then a wide string. Reordering these writes, or swapping a helper
                        // for write_long, breaks the call even though the C# still compiles.
                        _ob_os.write_long(_ob_a0);
                        hQUERYHelper.write(_ob_os, _ob_a1);
                        _ob_os.write_wstring(_ob_a2);
                        // Sends the request and returns the reply stream. A user exception raised
                        // by the server arrives here as an ApplicationException instead of a
                        // stream.
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The return value comes first in the reply, so it has to be read before
                        // either holder.
                        _ob_rt = _ob_is.read_long();
                        // The objects must be read before the iterator, because that is their
                        // order in the reply stream.
                        _ob_ah3.value_Renamed = InfoWireObjects3Helper.read(_ob_is);
                        _ob_ah4.value_Renamed = InfoObjectWireIteratorEx3Helper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // RemarshalException means the request must be marshalled and sent again,
                        // so the whole attempt is repeated from the top of the loop.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        // Storing the exception's stream in _ob_is lets the finally block release
                        // it the same way as a normal reply.
                        _ob_is = _ob_ax.InputStream;
                        // oca_abuse is the one user exception this operation decodes: its body is
                        // read from the stream and thrown as the typed exception. Any other id
                        // becomes UNKNOWN, with the id text in the message.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Runs on a normal return, on each catch and on continue, so every pass
                        // releases its reply before the next attempt starts.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // Claims the colocated servant for this call. A null result means it cannot be
                    // used now; the loop then goes back to _is_local, which may choose the remote
                    // path instead.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("queryEx3", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    // The cast depends on _ob_opsClass having been checked by _servant_preinvoke.
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // The arguments and holders go to the servant by reference, without
                        // marshalling, so the servant fills the caller's own holder objects.
                        return _ob_self.queryEx3(_ob_a0, _ob_a1, _ob_a2, _ob_ah3, _ob_ah4);
                    }
                    finally
                    {
                        // Releases the servant claim even when the servant throws. Exceptions from
                        // the servant pass through unchanged, without the id-to-type mapping used
                        // on the remote path.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Sends a batch of info_wire_ob3 objects to be committed and returns the int result;
        /// _ob_ah3 receives the objects from the reply. The request carries a long, then an
        /// hREQUEST value, then the whole array.
        /// </summary>
        public virtual int commitEx3(int _ob_a0, int _ob_a1, info_wire_ob3[] _ob_a2, InfoWireObjects3Holder _ob_ah3)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // The request is built anew on each pass, so a retried commit resends the
                        // full batch.
                        _ob_os = this._request("commitEx3", true);
                        _ob_os.write_long(_ob_a0);
                        // The second int goes through hREQUESTHelper, not write_long, because the
                        // server expects that IDL type at this position.
                        hREQUESTHelper.write(_ob_os, _ob_a1);
                        // InfoWireObjects3Helper writes the array's length followed by every
                        // element.
                        InfoWireObjects3Helper.write(_ob_os, _ob_a2);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The result is read first, then the object sequence, the same order the
                        // server writes them.
                        _ob_rt = _ob_is.read_long();
                        // The reply sequence replaces whatever value the caller left in the
                        // holder.
                        _ob_ah3.value_Renamed = InfoWireObjects3Helper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Same remarshal retry as in queryEx3; the batch is written again on the
                        // next pass.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is turned into a typed exception; any other user
                        // exception id becomes UNKNOWN.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases either the normal reply or the exception's stream, whichever
                        // _ob_is holds at this point.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // On a null servant the loop repeats, and _is_local may then pick the remote
                    // path for this commit.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("commitEx3", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Passes the caller's array and holder straight to the servant, with no
                        // copy made by this stub.
                        return _ob_self.commitEx3(_ob_a0, _ob_a1, _ob_a2, _ob_ah3);
                    }
                    finally
                    {
                        // Runs whether the servant returns or throws, so the claim from
                        // _servant_preinvoke is always released.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Ex3 form of prepare_commit. Both ints are written with plain write_long, unlike
        /// commitEx3, which sends its second int through hREQUESTHelper. The reply holds an int
        /// result followed by the extended ID list, which goes into _ob_ah2.
        /// </summary>
        public virtual int prepare_commitEx3(int _ob_a0, int _ob_a1, InfoWireObjectIDExsHolder _ob_ah2)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Like every method here, it builds a new request on each pass, so a
                        // remarshal resends both ints.
                        _ob_os = this._request("prepare_commitEx3", true);
                        _ob_os.write_long(_ob_a0);
                        // Two longs in this order are all the server reads for this operation.
                        _ob_os.write_long(_ob_a1);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // Read before the ID list, because the result comes first in the reply.
                        _ob_rt = _ob_is.read_long();
                        // Uses the extended ID helper, the same one as prepare_commitEx2, so both
                        // calls fill the same holder type.
                        _ob_ah2.value_Renamed = InfoWireObjectIDExsHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Retries the whole exchange from the top of the loop.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Any user exception other than oca_abuse is reported as UNKNOWN.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases whichever stream this pass received.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant sends control back to _is_local on the next pass.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("prepare_commitEx3", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Direct call; the servant fills _ob_ah2 itself.
                        return _ob_self.prepare_commitEx3(_ob_a0, _ob_a1, _ob_ah2);
                    }
                    finally
                    {
                        // Always releases the servant claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Ex3 form of free, keyed by one int; it returns nothing. Unlike most methods here, it
        /// decodes no user exception at all, and on the local path it leaves the loop through the
        /// break below instead of a return.
        /// </summary>
        public virtual void freeEx3(int _ob_a0)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // true still asks for a reply, so the call waits for the server to answer
                        // even though nothing is read from that answer.
                        _ob_os = this._request("freeEx3", true);
                        _ob_os.write_long(_ob_a0);
                        _ob_is = this._invoke(_ob_os);
                        // The reply carries no values, so success is simply a return once _invoke
                        // has come back without an exception.
                        return;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Resends the int on the next pass.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // No user exception is decoded here: every id, oca_abuse included, is
                        // reported as UNKNOWN.
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the empty reply, or the exception stream stored in the catch.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant repeats the loop, possibly switching to the remote path.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("freeEx3", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // This is a void call that does not leave the method, so control goes on
                        // to the finally block and then the break.
                        _ob_self.freeEx3(_ob_a0);
                    }
                    finally
                    {
                        // Releases the claim before control reaches the break below.
                        this._servant_postinvoke(_ob_so);
                    }
                }
                // Reached only after a local call succeeds; without it the loop would run freeEx3
                // again.
                break;
            }
        }
        
        /// <summary>
        /// Ex3 form of getUIDs: writes two ints and reads the UID list into _ob_ah2. There is no
        /// return value, so the list is the first and only thing in the reply.
        /// </summary>
        public virtual void getUIDsEx3(int _ob_a0, int _ob_a1, UIDsHolder _ob_ah2)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass of the loop.
                        _ob_os = this._request("getUIDsEx3", true);
                        _ob_os.write_long(_ob_a0);
                        _ob_os.write_long(_ob_a1);
                        _ob_is = this._invoke(_ob_os);
                        // With no return value to read first, the UID list starts at the head of
                        // the reply.
                        _ob_ah2.value_Renamed = UIDsHelper.read(_ob_is);
                        return;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry; both ints are written again.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // oca_abuse is decoded as a typed exception; other ids become UNKNOWN.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply whether the call succeeded or failed.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant sends the loop back to _is_local.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("getUIDsEx3", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // The servant fills the caller's holder directly.
                        _ob_self.getUIDsEx3(_ob_a0, _ob_a1, _ob_ah2);
                    }
                    finally
                    {
                        // Always releases the servant claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
                // Ends the loop after a local call, which does not return from the method by
                // itself.
                break;
            }
        }
        
        /// <summary>
        /// Ex2 form of prepare_commit, taking one int. Its reply has the same shape as
        /// prepare_commitEx3, an int followed by the extended ID list, so both generations share
        /// InfoWireObjectIDExsHelper.
        /// </summary>
        public virtual int prepare_commitEx2(int _ob_a0, InfoWireObjectIDExsHolder _ob_ah1)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // The request holds only the one int written below.
                        _ob_os = this._request("prepare_commitEx2", true);
                        _ob_os.write_long(_ob_a0);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The result comes first, then the ID list.
                        _ob_rt = _ob_is.read_long();
                        // Reads the extended ID list into the caller's holder, replacing any
                        // earlier value.
                        _ob_ah1.value_Renamed = InfoWireObjectIDExsHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Retries the exchange from scratch.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is mapped to a typed exception.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply on every exit from this pass.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // This older operation is still dispatched through the Ex3 operations type,
                    // since every local call checks against _ob_opsClass.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("prepare_commitEx2", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Direct call into the servant, without marshalling.
                        return _ob_self.prepare_commitEx2(_ob_a0, _ob_ah1);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Base-generation form of getUIDs: one int goes out, and the UID list comes back into
        /// _ob_ah1 with no return value.
        /// </summary>
        public virtual void getUIDs(int _ob_a0, UIDsHolder _ob_ah1)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // A new request is built on each pass.
                        _ob_os = this._request("getUIDs", true);
                        _ob_os.write_long(_ob_a0);
                        _ob_is = this._invoke(_ob_os);
                        // The UID list is the whole reply, so it is read straight into the holder.
                        _ob_ah1.value_Renamed = UIDsHelper.read(_ob_is);
                        return;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Retries after a remarshal.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // oca_abuse is decoded; other user exceptions become UNKNOWN.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply or the exception stream.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant causes another pass through the loop.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("getUIDs", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Void local call; control leaves the loop through the break below.
                        _ob_self.getUIDs(_ob_a0, _ob_ah1);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
                // Exits once the local call has finished.
                break;
            }
        }
        
        /// <summary>
        /// Ex generation query. Unlike queryEx3, it has no leading int and uses the non-3 object
        /// and iterator types. It returns an int and fills two holders from the reply.
        /// </summary>
        public virtual int queryEx(int _ob_a0, string _ob_a1, InfoWireObjectsHolder _ob_ah2, InfoObjectWireIteratorHolder _ob_ah3)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass of the loop.
                        _ob_os = this._request("queryEx", true);
                        // The hQUERY value is the first field here, whereas queryEx3 writes an
                        // extra long before it.
                        hQUERYHelper.write(_ob_os, _ob_a0);
                        _ob_os.write_wstring(_ob_a1);
                        // Sends the request and waits for the reply or an ApplicationException.
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // Order of reads: the result, then the objects, then the iterator.
                        _ob_rt = _ob_is.read_long();
                        _ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_ob_is);
                        // The iterator reference is read last, matching where it sits in the
                        // reply.
                        _ob_ah3.value_Renamed = InfoObjectWireIteratorHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is decoded.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply on every exit.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant repeats the loop.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("queryEx", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // The servant fills both of the caller's holders.
                        return _ob_self.queryEx(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Base query: the same request as queryEx, but the reply ends after the object list and
        /// has no iterator, so only _ob_ah2 is filled.
        /// </summary>
        public virtual int query(int _ob_a0, string _ob_a1, InfoWireObjectsHolder _ob_ah2)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass.
                        _ob_os = this._request("query", true);
                        hQUERYHelper.write(_ob_os, _ob_a0);
                        // The wide string follows the hQUERY value, the same order as in queryEx.
                        _ob_os.write_wstring(_ob_a1);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The result comes first in the reply.
                        _ob_rt = _ob_is.read_long();
                        // The object list is the last item in this reply.
                        _ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is decoded.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant sends the loop back to _is_local.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("query", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Direct call into the servant.
                        return _ob_self.query(_ob_a0, _ob_a1, _ob_ah2);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Registers a query together with a listener object and returns an int. Only the int comes
        /// back in the reply; nothing is written to any holder.
        /// </summary>
        public virtual int register_query(int _ob_a0, string _ob_a1, int _ob_a2, InfoCollectionListener _ob_a3)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass, so a retry re-marshals the listener reference
                        // as well.
                        _ob_os = this._request("register_query", true);
                        // Field order is hQUERY value, wide string, long, then the listener, and
                        // the server reads them in exactly that order.
                        hQUERYHelper.write(_ob_os, _ob_a0);
                        _ob_os.write_wstring(_ob_a1);
                        _ob_os.write_long(_ob_a2);
                        // The listener is written as an object reference by its helper; on the
                        // local path the same C# object is passed through unchanged.
                        InfoCollectionListenerHelper.write(_ob_os, _ob_a3);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The int result is the whole reply.
                        _ob_rt = _ob_is.read_long();
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is decoded.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant causes another pass.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("register_query", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // The servant receives the caller's listener object itself.
                        return _ob_self.register_query(_ob_a0, _ob_a1, _ob_a2, _ob_a3);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes the hQUERY value and returns nothing. Unlike free and freeEx3, it still decodes
        /// oca_abuse from the server.
        /// </summary>
        public virtual void unregister_query(int _ob_a0)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass.
                        _ob_os = this._request("unregister_query", true);
                        // The single field is written with the hQUERY helper, the same type
                        // register_query sends first.
                        hQUERYHelper.write(_ob_os, _ob_a0);
                        _ob_is = this._invoke(_ob_os);
                        // An empty reply means success.
                        return;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Among the void methods here, this one and the two getUIDs methods map
                        // oca_abuse to a typed exception.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant repeats the loop.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("unregister_query", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Void local call; control leaves through the break below.
                        _ob_self.unregister_query(_ob_a0);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
                // Exits after the local call has finished.
                break;
            }
        }
        
        /// <summary>
        /// Base-generation commit: an hREQUEST value and an array of info_wire_ob go out, and the
        /// reply gives an int and the object list for _ob_ah2.
        /// </summary>
        public virtual int commit(int _ob_a0, info_wire_ob[] _ob_a1, InfoWireObjectsHolder _ob_ah2)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass, so a retry resends the whole array.
                        _ob_os = this._request("commit", true);
                        // Unlike commitEx3, there is no leading long; the hREQUEST value comes
                        // first.
                        hREQUESTHelper.write(_ob_os, _ob_a0);
                        // The helper writes the array's length followed by each element.
                        InfoWireObjectsHelper.write(_ob_os, _ob_a1);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The result comes first, then the object list.
                        _ob_rt = _ob_is.read_long();
                        // Replaces whatever value the caller left in the holder.
                        _ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is decoded.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant sends the loop back to _is_local.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("commit", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // The servant receives the caller's array and holder directly.
                        return _ob_self.commit(_ob_a0, _ob_a1, _ob_ah2);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Base-generation prepare_commit: one int goes out, and the reply brings an int result and
        /// the plain (non-Ex) ID list into _ob_ah1.
        /// </summary>
        public virtual int prepare_commit(int _ob_a0, InfoWireObjectIDsHolder _ob_ah1)
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // Built fresh on each pass.
                        _ob_os = this._request("prepare_commit", true);
                        _ob_os.write_long(_ob_a0);
                        _ob_is = this._invoke(_ob_os);
                        int _ob_rt;
                        // The result is read before the ID list.
                        _ob_rt = _ob_is.read_long();
                        // Uses the non-Ex ID helper, so the holder type differs from
                        // prepare_commitEx2 and prepare_commitEx3.
                        _ob_ah1.value_Renamed = InfoWireObjectIDsHelper.read(_ob_is);
                        return _ob_rt;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Only oca_abuse is decoded.
                        if ((_ob_id.Equals(oca_abuseHelper.id()) == true))
                        {
                            throw oca_abuseHelper.read(_ob_is);
                        }
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant repeats the loop.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("prepare_commit", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Direct call into the servant.
                        return _ob_self.prepare_commit(_ob_a0, _ob_ah1);
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
            }
        }
        
        /// <summary>
        /// Base-generation free, with no arguments. Like freeEx3, it decodes no user exception, and
        /// on the local path it leaves the loop through the break below.
        /// </summary>
        public virtual void free()
        {
            while (true)
            {
                if (!(this._is_local()))
                {
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
                    try
                    {
                        // The request carries only the operation name, since no fields are
                        // written.
                        _ob_os = this._request("free", true);
                        // The call still waits for the reply, although that reply holds no values.
                        _ob_is = this._invoke(_ob_os);
                        return;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException _ob_rx)
                    {
                        // Remarshal retry.
                        continue;
                    }
                    catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
                    {
                        string _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
                        // Every user exception id, oca_abuse included, is reported as UNKNOWN.
                        throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN(("Unexpected User Exception: " + _ob_id));
                    }
                    finally
                    {
                        // Releases the reply or the exception stream.
                        this._releaseReply(_ob_is);
                    }
                }
                else
                {
                    // A null servant repeats the loop.
                    BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = this._servant_preinvoke("free", _ob_opsClass);
                    if ((_ob_so == null))
                    {
                        continue;
                    }
                    InfoStoreEx3Operations _ob_self = ((InfoStoreEx3Operations)(_ob_so.servant));
                    try
                    {
                        // Void local call; control goes on to the finally block and then the
                        // break.
                        _ob_self.free();
                    }
                    finally
                    {
                        // Always releases the claim.
                        this._servant_postinvoke(_ob_so);
                    }
                }
                // Reached only after a successful local call; without it free would run again.
                break;
            }
        }
    }
}
