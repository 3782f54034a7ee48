/*
 * Client-side CORBA stub for the InfoStoreEx2 interface. Each method either marshals its arguments
 * into a request, sends it through the inherited ObjectImpl machinery and unmarshals the result
 * and out-holders from the reply, or, when _is_local reports a colocated target, calls the
 * servant's operations directly. Every method runs in a loop: a RemarshalException on the remote
 * path, or a null servant on the local path, sends control back to the top to choose local or
 * remote again and retry. Reply streams are released in finally blocks, and each local servant
 * obtained by _servant_preinvoke is paired with _servant_postinvoke. The repository ID list and
 * the operations type are static and shared by all instances.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
	using System;

	/// <summary>
	/// Callers use this type through the InfoStoreEx2 interface; the inherited ObjectImpl supplies
	/// the delegate that _request, _invoke and the servant calls rely on.
	/// </summary>
	internal class _InfoStoreEx2Stub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, InfoStoreEx2
	{
		/// <summary>
		/// Returns the shared static array itself, most-derived ID first, so a caller that writes
		/// into it changes the IDs seen by every stub instance.
		/// </summary>
		public override string[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// Sends arg0 as a CORBA long; the reply holds the int result followed by an ID list, read
		/// in that order into the return value and arg1.
		/// </summary>
		public virtual int  prepare_commitEx2(int arg0, InfoWireObjectIDExsHolder arg1)
		{
			while(true)
			{
				// Checked on every pass because a retry can find the target has become local or
				// remote in the meantime.
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// The true argument asks for a reply, so _invoke below waits for and
						// returns the reply stream.
						_output = _request("prepare_commitEx2", true);
						_output.write_long(arg0);
						_input = _invoke(_output);
						int __result = _input.read_long();
						// arg1 is only filled after the result reads succeed; if any earlier step
						// throws, the holder keeps whatever it held before.
						arg1.value_Renamed = InfoWireObjectIDExsHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						// The ORB asks for the request to be marshalled again; continue restarts
						// from the locality check with a fresh request.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						// oca_abuse is the only user exception this operation maps to its own
						// type; any other ID is wrapped in CORBA UNKNOWN carrying that ID in its
						// message.
						string _exception_id = _exception.Id;
						// Pointing _input at the exception's stream lets the finally block release
						// it like a normal reply.
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        // Runs on return, continue and throw alike, so every exit from the remote
                        // branch releases the reply.
                        _releaseReply(_input);
                    }
				}
				else
				{
					// A null result means the servant cannot be used locally right now, so the
					// loop retries and may take the remote path instead.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("prepare_commitEx2", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						// The same holder objects are passed through, so the local servant fills
						// arg1 directly with no marshalling.
						return _localServant.prepare_commitEx2(arg0, arg1);
					}
					finally
					{
						// Must pair with the successful preinvoke even when the servant throws, or
						// the ORB's hold on the servant is never released.
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Sends arg0 as a long and reads a UID list from the reply into arg1; there is no return
		/// value.
		/// </summary>
		public virtual void getUIDs(int arg0, UIDsHolder arg1)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("getUIDs", true);
						_output.write_long(arg0);
						_input = _invoke(_output);
						arg1.value_Renamed = UIDsHelper.read(_input);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getUIDs", _ob_opsClass);
					if (_so == null)
						continue;
					// The local call passes arg1 through unchanged and then falls through to the
					// break below.
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant; try { _localServant.getUIDs(arg0, arg1); } finally { _servant_postinvoke(_so); }
					
				}
				// The local branch of this void method has no return, so without this break the
				// loop would call the servant again indefinitely.
				break;
			}
		}

		/// <summary>
		/// Writes arg0 through hQUERYHelper and arg1 as a wide string; the reply yields the int
		/// result, then the objects into arg2, then an iterator into arg3.
		/// </summary>
		public virtual int  queryEx(int arg0, string arg1, InfoWireObjectsHolder arg2, InfoObjectWireIteratorHolder arg3)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("queryEx", true);
						// Write order must match the operation's parameter order, because the
						// receiver reads them back in sequence.
						hQUERYHelper.write(_output, arg0);
						_output.write_wstring(arg1);
						_input = _invoke(_output);
						int __result = _input.read_long();
						arg2.value_Renamed = InfoWireObjectsHelper.read(_input);
						// Read last because the iterator follows the object list in the reply.
						arg3.value_Renamed = InfoObjectWireIteratorHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("queryEx", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						return _localServant.queryEx(arg0, arg1, arg2, arg3);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Same request as queryEx, but the reply carries only the result and the object list, with
		/// no iterator.
		/// </summary>
		public virtual int  query(int arg0, string arg1, InfoWireObjectsHolder arg2)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("query", true);
						hQUERYHelper.write(_output, arg0);
						_output.write_wstring(arg1);
						_input = _invoke(_output);
						int __result = _input.read_long();
						arg2.value_Renamed = InfoWireObjectsHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						return _localServant.query(arg0, arg1, arg2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Writes a query handle, a wide string, an int and a listener reference, and returns the
		/// int read from the reply directly.
		/// </summary>
		public virtual int  register_query(int arg0, string arg1, int arg2, InfoCollectionListener arg3)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("register_query", true);
						hQUERYHelper.write(_output, arg0);
						_output.write_wstring(arg1);
						_output.write_long(arg2);
						// The listener is sent as an object reference through its helper, not by
						// value.
						InfoCollectionListenerHelper.write(_output, arg3);
						_input = _invoke(_output);
						return _input.read_long();
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("register_query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						return _localServant.register_query(arg0, arg1, arg2, arg3);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Sends only the query handle; the reply carries no data, so nothing is read from it.
		/// </summary>
		public virtual void unregister_query(int arg0)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("unregister_query", true);
						hQUERYHelper.write(_output, arg0);
						// The reply stream is kept only so the finally block can release it.
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("unregister_query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant; try { _localServant.unregister_query(arg0); } finally { _servant_postinvoke(_so); }
					
				}
				break;
			}
		}

		/// <summary>
		/// Unlike the query methods, arg0 is written through hREQUESTHelper; the object array
		/// follows, and the reply yields the result and an object list into arg2.
		/// </summary>
		public virtual int  commit(int arg0, info_wire_ob[] arg1, InfoWireObjectsHolder arg2)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("commit", true);
						hREQUESTHelper.write(_output, arg0);
						// The same helper type that reads the reply list here writes the outgoing
						// info_wire_ob array.
						InfoWireObjectsHelper.write(_output, arg1);
						_input = _invoke(_output);
						int __result = _input.read_long();
						arg2.value_Renamed = InfoWireObjectsHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("commit", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						return _localServant.commit(arg0, arg1, arg2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Matches prepare_commitEx2 on the wire except that the reply's ID list is read with
		/// InfoWireObjectIDsHelper into a different holder type.
		/// </summary>
		public virtual int  prepare_commit(int arg0, InfoWireObjectIDsHolder arg1)
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("prepare_commit", true);
						_output.write_long(arg0);
						_input = _invoke(_output);
						int __result = _input.read_long();
						arg1.value_Renamed = InfoWireObjectIDsHelper.read(_input);
						return __result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						if (_exception_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("prepare_commit", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant;
                    try
					{
						return _localServant.prepare_commit(arg0, arg1);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					
				}
			}
		}

		/// <summary>
		/// Takes no arguments and returns nothing; it only sends the operation name and waits for
		/// the reply.
		/// </summary>
		public virtual void free()
		{
			while(true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("free", true);
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException )
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _exception)
					{
						string _exception_id = _exception.Id;
						_input = _exception.InputStream;
						// Unlike the other operations, free checks for no specific user exception,
						// so any user exception becomes UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _exception_id);
					}
                    finally
                    {
                        _releaseReply(_input);
                    }
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreEx2Operations _localServant = (InfoStoreEx2Operations) _so.servant; try { _localServant.free(); } finally { _servant_postinvoke(_so); }
					
				}
				// Leaves the loop after a local call; the remote branch exits through its own
				// return.
				break;
			}
		}

		/// <summary>
		/// Repository IDs returned by _ids; the InfoStoreEx2 ID is listed first, then the other two
		/// IDs.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[] {"IDL:OCA/OCAi/InfoStoreEx2:3.0", "IDL:OCA/OCAi/InfoStoreEx:3.0", "IDL:OCA/OCAi/InfoStore:3.0"};
		
		/// <summary>
		/// Passed to each _servant_preinvoke call as the expected operations type, and each local
		/// call casts the returned servant to this type.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(InfoStoreEx2Operations);
	} // class _InfoStoreEx2Stub
}
