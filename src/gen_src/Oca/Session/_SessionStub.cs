/*
 * Client-side proxy for a remote Session object. Each public method either sends a remote request
 * or calls an in-process servant directly, and most return the int status that comes back. Every
 * method runs the same loop. If the target is not local, it marshals the in arguments in declared
 * order, invokes, reads the status and then fills any holder arguments from the reply. If the
 * target is local, it borrows the servant through _servant_preinvoke, calls the matching
 * SessionOperations method and always hands the servant back in a finally block. A
 * RemarshalException or a null servant restarts the loop, so a call ends only with a result or a
 * thrown exception.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	/// <summary>
	/// Gets request creation, invocation, reply release and collocation checks from the ObjectImpl
	/// base and implements Session; it declares no instance fields of its own.
	/// </summary>
	internal class _SessionStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, Session
	{
		#region Private Members
		/// <summary>
		/// Passed to every _servant_preinvoke call as the type the local servant is expected to
		/// implement, which is the type each local path casts the servant to.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(SessionOperations);
		#endregion

		#region Methods
		/// <summary>
		/// Returns the shared static _ob_ids_ array itself, not a copy, so writing into the result
		/// would change what every instance reports.
		/// </summary>
		public override string[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// Takes no arguments and fills no holders, so the request carries only the operation name
		/// and the reply body is only the status.
		/// </summary>
		public virtual int UserLogoff()
		{
			// The loop exists only for retries: each pass either returns, throws, or continues
			// after a RemarshalException or a null servant.
			while (true)
			{
				// Collocation is checked again on every pass, so a retry may switch between the
				// remote path and the local path.
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// The true flag marks the call as expecting a reply, and the status read
						// below depends on that reply.
						_ob_os = _request("UserLogoff", true);
						// Sends the request and waits for the reply. A user exception raised by
						// the server arrives here as ApplicationException, and a request to resend
						// arrives as RemarshalException.
						_ob_is = _invoke(_ob_os);
						// The reply body is just the STATUS value, which STATUSHelper decodes as
						// an int.
						return STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// The ORB asked for the request to be sent again. The finally block runs
						// before the next pass, with _ob_is still null here.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						// The exception carries the user exception's repository id and a stream
						// holding its body. _ob_is is pointed at that stream so that the finally
						// block releases it.
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						// Only an id equal to oca_abuseHelper.id() is decoded into a typed
						// exception. Its body is read before the finally block releases the
						// stream.
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							// Any other user exception id is not decoded here; it is reported as
							// CORBA UNKNOWN with the id appended to the message.
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						// Runs on every exit from the try, including return and rethrow. _ob_is
						// may still be null when _request or _invoke threw, or after a remarshal.
						_releaseReply(_ob_is);
					}
				}
				else
				{
					// Asks the ORB for the collocated servant. A null result means it cannot be
					// used directly right now, and the loop starts over and checks collocation
					// again.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("UserLogoff", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					// The servant is cast to the expected operations type and called with the
					// caller's own arguments and holders, with no marshaling.
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.UserLogoff();
					}
					finally
					{
						// Must follow every preinvoke that returned a servant, including when the
						// servant throws, so that the ORB can end the local call.
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// The string goes out as a wide string and the two ints as CORBA unsigned longs. The reply
		/// has the status first, then the token bytes, which are stored in the SeqOctetHolder.
		/// </summary>
		public virtual int GetLogonToken(string _ob_a0, int _ob_a1, int _ob_a2, SeqOctetHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetLogonToken", true);
						// Write order must match the server's parameter order. Swapping _ob_a1 and
						// _ob_a2 would deliver each value as the other, with no decoding error,
						// because both share one wire type.
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_ulong(_ob_a1);
						_ob_os.write_ulong(_ob_a2);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						// The holder is assigned only after the status has been read; if either
						// read throws, the caller's holder keeps its previous value.
						_ob_ah3.value_Renamed = BufferHelper.read(_ob_is);
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetLogonToken", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetLogonToken(_ob_a0, _ob_a1, _ob_a2, _ob_ah3);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Same shape as GetLogonToken but sends only the string. The reply is the status followed
		/// by the token bytes for the holder.
		/// </summary>
		public virtual int GetV7LogonToken(string _ob_a0, SeqOctetHolder _ob_ah1)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetV7LogonToken", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah1.value_Renamed = BufferHelper.read(_ob_is);
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetV7LogonToken", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetV7LogonToken(_ob_a0, _ob_ah1);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Sends no arguments. After the status, the reply carries four wide strings, which go into
		/// _ob_ah0 to _ob_ah3 in that order.
		/// </summary>
		public virtual int GetUserInfo(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetUserInfo", true);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						// If a read fails partway through, the holders already assigned keep their
						// new values and the later ones are left untouched.
						_ob_ah0.value_Renamed = _ob_is.read_wstring();
						_ob_ah1.value_Renamed = _ob_is.read_wstring();
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetUserInfo", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetUserInfo(_ob_ah0, _ob_ah1, _ob_ah2, _ob_ah3);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// After the status, the reply carries one unsigned long, which is assigned to the
		/// IntHolder's value.
		/// </summary>
		public virtual int GetPasswordExpiry(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder _ob_ah0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetPasswordExpiry", true);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah0.value_Renamed = _ob_is.read_ulong();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetPasswordExpiry", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetPasswordExpiry(_ob_ah0);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Sends two wide strings in argument order and reads back only the status.
		/// </summary>
		public virtual int ChangePassword(string _ob_a0, string _ob_a1)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("ChangePassword", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						return STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("ChangePassword", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.ChangePassword(_ob_a0, _ob_a1);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Two wide strings go in. The reply is the status, then two wide strings for _ob_ah2 and
		/// _ob_ah3. AdmGetUserName uses the same layout and differs only in the operation name
		/// sent.
		/// </summary>
		public virtual int AdmGetUserId(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("AdmGetUserId", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("AdmGetUserId", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.AdmGetUserId(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual int AdmGetUserName(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// The operation name string is what the request is dispatched on, so it
						// must match the server's operation name exactly.
						_ob_os = _request("AdmGetUserName", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("AdmGetUserName", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.AdmGetUserName(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Sends one wide string; the reply is the status, then one wide string for the holder.
		/// </summary>
		public virtual int GetSecondaryCredential(string _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetSecondaryCredential", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah1.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetSecondaryCredential", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetSecondaryCredential(_ob_a0, _ob_ah1);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Same layout as ChangePassword: two wide strings go out and only the status comes back.
		/// </summary>
		public virtual int SetSecondaryCredential(string _ob_a0, string _ob_a1)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("SetSecondaryCredential", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						return STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("SetSecondaryCredential", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.SetSecondaryCredential(_ob_a0, _ob_a1);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Sends the byte array through BufferHelper, the same sequence type the logon token
		/// methods read into their holders, and returns the status.
		/// </summary>
		public virtual int ReleaseToken(byte[] _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("ReleaseToken", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_is = _invoke(_ob_os);
						return STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("ReleaseToken", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.ReleaseToken(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Two wide strings go in; the reply is the status, then one wide string for _ob_ah2.
		/// AdmValidateGroup uses this same layout.
		/// </summary>
		public virtual int AdmValidateUser(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("AdmValidateUser", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("AdmValidateUser", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.AdmValidateUser(_ob_a0, _ob_a1, _ob_ah2);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual int AdmValidateGroup(string _ob_a0, string _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("AdmValidateGroup", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("AdmValidateGroup", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						return _ob_self.AdmValidateGroup(_ob_a0, _ob_a1, _ob_ah2);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Has no return value, so a successful reply is never read. The finally block still
		/// releases it.
		/// </summary>
		public virtual void  free()
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("free", true);
						_ob_is = _invoke(_ob_os);
						// _ob_is is assigned before returning only so that the finally block
						// releases this reply.
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						// No user exception is decoded for this operation, so every
						// ApplicationException becomes UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("free", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionOperations _ob_self = (SessionOperations) _ob_so.servant;
					try
					{
						_ob_self.free();
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
					// The return comes after the finally block because there is no value to pass
					// back; the loop ends here once the servant call completes.
					return;
				}
			}
		}

		#endregion

		#region Private Members
		/// <summary>
		/// The single repository id that _ids reports for this proxy.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:OCA/OCAs/Session:3.0"};
		#endregion
	}
}
