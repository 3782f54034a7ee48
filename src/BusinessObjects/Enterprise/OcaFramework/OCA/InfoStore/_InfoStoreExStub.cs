/*
 * A client-side CORBA stub for the InfoStoreEx interface: each public method performs one
 * operation either remotely or, when the target servant is in the same process, by calling its
 * InfoStoreExOperations method directly. Every method runs in a retry loop. A RemarshalException,
 * or a null from _servant_preinvoke, restarts the call from the top and chooses the remote or
 * local path again. Remotely, arguments are written to a request stream and the return value and
 * out holders are read back in a fixed order. For every operation except free, the user exception
 * oca_abuse is rebuilt and rethrown; any other application exception becomes CORBA UNKNOWN.
 */
using System;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.InfoStorePackage;

using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;

using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
#pragma warning disable 1591
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{


	internal class _InfoStoreExStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, InfoStoreEx
	{
		/// <summary>
		/// The shared static array itself is returned, not a copy, so a caller that writes into it
		/// changes the IDs seen by every instance.
		/// </summary>
		override public System.String[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// Sends a query handle and a wide string. The server's reply is read as the long result,
		/// then the objects, then the iterator. That order must match the server's marshaling, or
		/// later fields are read from the wrong bytes.
		/// </summary>
		public virtual int queryEx(int _ob_a0, System.String _ob_a1, InfoWireObjectsHolder _ob_ah2, InfoObjectWireIteratorHolder _ob_ah3)
		{
			// Only a return or a throw leaves this loop; each continue rebuilds the whole call.
			while (true)
			{
				// Re-checked on every pass, so a retry can switch between the remote and the local
				// path.
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						// The true argument asks for a reply, which _invoke then waits for.
						_os = _request("queryEx", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.hQUERYHelper.write(_os,_ob_a0);
						_os.write_wstring(_ob_a1);
						// Sends the request and returns the reply stream; a declared user
						// exception from the server surfaces as ApplicationException instead.
						_is = _invoke(_os);
						int _ob_r = _is.read_long();
						_ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_is);
						_ob_ah3.value_Renamed = InfoObjectWireIteratorHelper.read(_is);
						return _ob_r;
					}
					catch(RemarshalException)
					{
						// The ORB asked for the request to be sent again. The finally block
						// releases any reply first, and the next pass marshals a fresh request.
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						// The exception's repository ID selects the decoder. Only oca_abuse is
						// declared here, so any other ID cannot be decoded and is reported as
						// UNKNOWN.
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						// Runs on return, continue and throw alike. _is is still null if the
						// failure came before any reply or exception stream was obtained.
						_releaseReply(_is);
					}
				}
				else
				{
					// Asks for the local servant, checked against _ob_opsClass; a null result
					// means it can't be used directly now.
					ServantObject _so = _servant_preinvoke("queryEx", _ob_opsClass);
					// Retries from the top, where _is_local may now send the call remotely.
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						// The servant fills the caller's holders directly; nothing is marshaled on
						// this path.
						return _ob_self.queryEx(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
					}
					finally
					{
						// Must pair with every successful _servant_preinvoke, including when the
						// servant throws.
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Same flow as queryEx, but without the iterator holder. The reply holds only the long
		/// result and then the objects.
		/// </summary>
		public virtual int query(int _ob_a0, System.String _ob_a1, InfoWireObjectsHolder _ob_ah2)
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("query", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.hQUERYHelper.write(_os,_ob_a0);
						_os.write_wstring(_ob_a1);
						_is = _invoke(_os);
						int _ob_r = _is.read_long();
						_ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_is);
						return _ob_r;
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						return _ob_self.query(_ob_a0, _ob_a1, _ob_ah2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Sends a query handle, a wide string, a long and a listener reference. The long in the
		/// reply is returned directly, with no out holders.
		/// </summary>
		public virtual int register_query(int _ob_a0, System.String _ob_a1, int _ob_a2, InfoCollectionListener _ob_a3)
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("register_query", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.hQUERYHelper.write(_os,_ob_a0);
						_os.write_wstring(_ob_a1);
						_os.write_long(_ob_a2);
						// The listener is marshaled through its helper as an object reference,
						// after the three plain arguments.
						InfoCollectionListenerHelper.write(_os,_ob_a3);
						_is = _invoke(_os);
						return _is.read_long();
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("register_query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						return _ob_self.register_query(_ob_a0, _ob_a1, _ob_a2, _ob_a3);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Sends only the query handle. A normal reply carries no data, so completing _invoke is
		/// success.
		/// </summary>
		public virtual void unregister_query(int _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("unregister_query", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.hQUERYHelper.write(_os,_ob_a0);
						_is = _invoke(_os);
						return;
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("unregister_query", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						_ob_self.unregister_query(_ob_a0);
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
		/// The first argument goes through hREQUESTHelper, not hQUERYHelper as in the query
		/// operations. The object array is sent, and the reply's array replaces the holder's value.
		/// </summary>
		public virtual int commit(int _ob_a0, info_wire_ob[] _ob_a1, InfoWireObjectsHolder _ob_ah2)
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("commit", true);
						BusinessObjects.Enterprise.OcaFramework.Oca.hREQUESTHelper.write(_os,_ob_a0);
						InfoWireObjectsHelper.write(_os,_ob_a1);
						_is = _invoke(_os);
						int _ob_r = _is.read_long();
						_ob_ah2.value_Renamed = InfoWireObjectsHelper.read(_is);
						return _ob_r;
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("commit", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						return _ob_self.commit(_ob_a0, _ob_a1, _ob_ah2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// The first argument is written as a plain long, with no handle helper. The reply gives
		/// the result and then the IDs for the holder.
		/// </summary>
		public virtual int prepare_commit(int _ob_a0, InfoWireObjectIDsHolder _ob_ah1)
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("prepare_commit", true);
						_os.write_long(_ob_a0);
						_is = _invoke(_os);
						int _ob_r = _is.read_long();
						_ob_ah1.value_Renamed = InfoWireObjectIDsHelper.read(_is);
						return _ob_r;
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_is);
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("prepare_commit", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						return _ob_self.prepare_commit(_ob_a0, _ob_ah1);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
			}
		}
		/// <summary>
		/// Takes no arguments and returns nothing. Success is simply _invoke completing.
		/// </summary>
		public virtual void free()
		{
			while (true)
			{
				if (!_is_local())
				{
					OutputStream _os = null;
					InputStream _is = null;

					try
					{
						_os = _request("free", true);
						_is = _invoke(_os);
						return;
					}
					catch(RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						String _ob_id = _ax.Id;
						_is = _ax.InputStream;
						// free declares no user exceptions, so every ApplicationException, even
						// oca_abuse, becomes UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: "+ _ob_id);
					}
					finally
					{
						_releaseReply(_is);
					}
				}
				else
				{
					ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					InfoStoreExOperations _ob_self = (InfoStoreExOperations) _so.servant;
					try
					{
						_ob_self.free();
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
		/// Lists the extended interface's ID first and the base InfoStore ID second, so this stub
		/// reports both types.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[] {"IDL:OCA/OCAi/InfoStoreEx:3.0", "IDL:OCA/OCAi/InfoStore:3.0"};
		/// <summary>
		/// Passed to _servant_preinvoke as the expected servant type; the local path casts the
		/// servant to it.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(InfoStoreExOperations);
	}
}
#pragma warning restore 1591
