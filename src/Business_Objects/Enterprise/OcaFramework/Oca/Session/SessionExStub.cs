/*
 * Client-side proxy for the SessionEx remote interface: each public method sends one named
 * operation through the CORBA portable stub machinery inherited from ObjectImpl, and all but free
 * return the server's status code. Every call loops until it completes. When the target is not in
 * this process, it writes the in-arguments into a request stream, invokes it, and reads the status
 * followed by any out values into the caller's holders. When the target is in process, it gets the
 * servant through _servant_preinvoke and calls the SessionExOperations method directly. Remarshal
 * requests restart the loop, and user exceptions other than the one oca_abuseHelper recognises
 * become UNKNOWN.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
/// <summary>
/// Callers hold this as SessionEx. The underlying object reference and delegate come from
/// ObjectImpl, and the class declares no constructor and no state beyond the two static tables at
/// its end.
/// </summary>
internal class _SessionExStub:ObjectImpl, SessionEx
		{
			/// <summary>
			/// Returns the shared static array itself, not a copy, so any change a caller makes to
			/// it would be seen by every instance.
			/// </summary>
			public override System.String[] _ids()
				{
					return _ob_ids_;
				}
			
			/// <summary>
			/// Sends a wide string and two ints, then reads the status and one wide string into the
			/// holder's value_Renamed field. The holder is written only after the status is read,
			/// so if the call throws, the holder keeps whatever value it had before.
			/// </summary>
			public virtual int GetLogonTokenEx(System.String _ob_a0, int _ob_a1, int _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
				{
					// The loop lets a remarshal, or a servant that is no longer usable locally,
					// retry the whole call from the top. Every successful path leaves through
					// return.
					while (true)
						{
							// _is_local is checked on each pass, so a single call can move between
							// the remote branch and the in-process branch across iterations.
							if (!(_is_local()))
								{
									// Declared outside the try so that the finally block can
									// release whichever reply stream was obtained, including the
									// one taken from an ApplicationException.
									InputStream _in = null;
									try
										{
											// The true argument asks for a reply. The arguments
											// must then be written in exactly the order and types
											// that the server's operation signature expects.
											OutputStream _out = _request("GetLogonTokenEx", true);
											_out.write_wstring(_ob_a0);
											_out.write_ulong(_ob_a1);
											_out.write_ulong(_ob_a2);
											// _invoke sends the request, waits for the reply, and
											// returns its body stream positioned at the first
											// result value.
											_in = _invoke(_out);
											// The status must be read before the out value because
											// the reply body puts the return value first.
											int _result = STATUSHelper.read(_in);
											_ob_ah3.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											// A RemarshalException means the request must be built
											// and sent again. The finally block still runs, with
											// _in possibly null, before the loop starts over.
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											// The id is the repository id of the user exception
											// the server raised, and it decides which helper may
											// decode the rest of the stream.
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											// Only the exception that oca_abuseHelper recognises
											// is rethrown in its typed form. Any other id becomes
											// an UNKNOWN system exception with the id in its
											// message, so callers never receive an undeclared user
											// exception.
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											// Hands the reply stream back to the ORB on every
											// outcome: success, remarshal, and both exception
											// branches.
											_releaseReply(_in);
										}
								}
							// In-process path: the ORB returns a servant object only if the
							// servant matches the type given by _ob_opsClass.
							ServantObject _so = _servant_preinvoke("GetLogonTokenEx", _ob_opsClass);
							// A null result means the servant can't be used locally right now. The
							// loop goes back and re-checks _is_local, which normally sends the
							// call down the remote path.
							if (_so == null)
								continue;
							// The cast depends on _ob_opsClass having been passed to preinvoke.
							// The servant receives the caller's own holder objects, so it fills
							// them directly.
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.GetLogonTokenEx(_ob_a0, _ob_a1, _ob_a2, _ob_ah3);
								}
							finally
								{
									// Each non-null preinvoke must be paired with a postinvoke,
									// even when the servant throws, which is why this call sits in
									// finally.
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Sends one wide string and gets back only the status, so the status is returned
			/// straight from the reply.
			/// </summary>
			public virtual int ReleaseTokenEx(System.String _ob_a0)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											// Only the string argument is written; the server's
											// status is the whole reply body.
											OutputStream _out = _request("ReleaseTokenEx", true);
											_out.write_wstring(_ob_a0);
											_in = _invoke(_out);
											return STATUSHelper.read(_in);
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											// User exceptions are sorted here the same way as in
											// every other status-returning operation in this
											// class.
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("ReleaseTokenEx", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.ReleaseTokenEx(_ob_a0);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Takes no arguments, so the request body is empty and the reply carries only the
			/// status.
			/// </summary>
			public virtual int UserLogoff()
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("UserLogoff", true);
											// With nothing to write, the request is sent as soon
											// as it has been created.
											_in = _invoke(_out);
											return STATUSHelper.read(_in);
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							// Same local fallback as the other operations: a null servant object
							// sends control back through the _is_local check.
							ServantObject _so = _servant_preinvoke("UserLogoff", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.UserLogoff();
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Uses the same request layout as GetLogonTokenEx (a wide string and two ints), but
			/// the out value is a byte sequence that BufferHelper decodes into the SeqOctetHolder
			/// instead of a wide string.
			/// </summary>
			public virtual int GetLogonToken(System.String _ob_a0, int _ob_a1, int _ob_a2, SeqOctetHolder _ob_ah3)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("GetLogonToken", true);
											_out.write_wstring(_ob_a0);
											_out.write_ulong(_ob_a1);
											_out.write_ulong(_ob_a2);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											// BufferHelper.read decodes the sequence from the
											// stream, and it must come after the status read so
											// that it starts at the right offset.
											_ob_ah3.value_Renamed = BufferHelper.read(_in);
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("GetLogonToken", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.GetLogonToken(_ob_a0, _ob_a1, _ob_a2, _ob_ah3);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Sends only a wide string and receives the status plus a byte sequence into the
			/// holder. The reply has the same shape as GetLogonToken's, but the two int arguments
			/// are absent.
			/// </summary>
			public virtual int GetV7LogonToken(System.String _ob_a0, SeqOctetHolder _ob_ah1)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											// The operation name passed to _request and to
											// _servant_preinvoke must match the name the server
											// dispatches on, in both branches.
											OutputStream _out = _request("GetV7LogonToken", true);
											_out.write_wstring(_ob_a0);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah1.value_Renamed = BufferHelper.read(_in);
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("GetV7LogonToken", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.GetV7LogonToken(_ob_a0, _ob_ah1);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Has no in-arguments. The reply holds the status followed by four wide strings, which
			/// are assigned to the four holders in argument order.
			/// </summary>
			public virtual int GetUserInfo(BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("GetUserInfo", true);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											// Worked order: the reply body is the status, then the
											// strings for _ob_ah0, _ob_ah1, _ob_ah2 and _ob_ah3.
											// The stream carries no field names, so reading them
											// in any other order would put each value in the wrong
											// holder.
											_ob_ah0.value_Renamed = _in.read_wstring();
											_ob_ah1.value_Renamed = _in.read_wstring();
											_ob_ah2.value_Renamed = _in.read_wstring();
											_ob_ah3.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("GetUserInfo", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									// On the local path the servant receives the caller's holders
									// and fills all four itself, without any marshalling.
									return _self.GetUserInfo(_ob_ah0, _ob_ah1, _ob_ah2, _ob_ah3);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Has no in-arguments. The status is followed by one CORBA unsigned long, which is
			/// read into the IntHolder.
			/// </summary>
			public virtual int GetPasswordExpiry(BusinessObjects.ThirdParty.OMG.CORBA.IntHolder _ob_ah0)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("GetPasswordExpiry", true);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											// read_ulong takes the next 32-bit value after the
											// status. If the status read fails, the holder is left
											// untouched.
											_ob_ah0.value_Renamed = _in.read_ulong();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("GetPasswordExpiry", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.GetPasswordExpiry(_ob_ah0);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Sends two wide strings in argument order and returns only the status. Swapping the
			/// two write calls would swap which value the server receives as its first and second
			/// argument.
			/// </summary>
			public virtual int ChangePassword(System.String _ob_a0, System.String _ob_a1)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("ChangePassword", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											return STATUSHelper.read(_in);
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("ChangePassword", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.ChangePassword(_ob_a0, _ob_a1);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Two wide strings go out and two come back. The reply is the status, then the value
			/// for _ob_ah2, then the value for _ob_ah3.
			/// </summary>
			public virtual int AdmGetUserId(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("AdmGetUserId", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah2.value_Renamed = _in.read_wstring();
											_ob_ah3.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("AdmGetUserId", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.AdmGetUserId(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Has the same wire shape as AdmGetUserId. The two operations differ only in the name
			/// passed to _request and to _servant_preinvoke.
			/// </summary>
			public virtual int AdmGetUserName(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("AdmGetUserName", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah2.value_Renamed = _in.read_wstring();
											_ob_ah3.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("AdmGetUserName", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.AdmGetUserName(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Sends one wide string and receives the status plus one wide string, which is stored
			/// in _ob_ah1.
			/// </summary>
			public virtual int GetSecondaryCredential(System.String _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("GetSecondaryCredential", true);
											_out.write_wstring(_ob_a0);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah1.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("GetSecondaryCredential", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.GetSecondaryCredential(_ob_a0, _ob_ah1);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Sends two wide strings and gets back only the status, the same layout as
			/// ChangePassword under a different operation name.
			/// </summary>
			public virtual int SetSecondaryCredential(System.String _ob_a0, System.String _ob_a1)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("SetSecondaryCredential", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											return STATUSHelper.read(_in);
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("SetSecondaryCredential", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.SetSecondaryCredential(_ob_a0, _ob_a1);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Writes the byte array through BufferHelper, the same helper that GetLogonToken and
			/// GetV7LogonToken use to read byte sequences, and returns only the status.
			/// </summary>
			public virtual int ReleaseToken(byte[] _ob_a0)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("ReleaseToken", true);
											BufferHelper.write(_out, _ob_a0);
											_in = _invoke(_out);
											return STATUSHelper.read(_in);
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("ReleaseToken", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.ReleaseToken(_ob_a0);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			
			/// <summary>
			/// Sends two wide strings. The reply is the status followed by one wide string, which
			/// is placed in _ob_ah2.
			/// </summary>
			public virtual int AdmValidateUser(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("AdmValidateUser", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah2.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("AdmValidateUser", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.AdmValidateUser(_ob_a0, _ob_a1, _ob_ah2);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// Has the same wire layout as AdmValidateUser, under its own operation name.
			/// </summary>
			public virtual int AdmValidateGroup(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("AdmValidateGroup", true);
											_out.write_wstring(_ob_a0);
											_out.write_wstring(_ob_a1);
											_in = _invoke(_out);
											int _result = STATUSHelper.read(_in);
											_ob_ah2.value_Renamed = _in.read_wstring();
											return _result;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											if (_id.Equals(oca_abuseHelper.id()))
												throw oca_abuseHelper.read(_in);
											else
												throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("AdmValidateGroup", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									return _self.AdmValidateGroup(_ob_a0, _ob_a1, _ob_ah2);
								}
							finally
								{
									_servant_postinvoke(_so);
								}
						}
				}
			
			/// <summary>
			/// The only operation in this class without a status result. It still asks for a reply,
			/// so a remote call waits until the server answers, and it recognises no user
			/// exception.
			/// </summary>
			public virtual void  free()
				{
					while (true)
						{
							if (!(_is_local()))
								{
									InputStream _in = null;
									try
										{
											OutputStream _out = _request("free", true);
											_in = _invoke(_out);
											// Nothing is read from the reply. Returning here still
											// runs the finally block that releases the reply
											// stream.
											return ;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
										{
											continue;
										}
									catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
										{
											System.String _id = _ex.Id;
											_in = _ex.InputStream;
											// Because there is no user exception to decode, every
											// ApplicationException becomes UNKNOWN, whatever its
											// id.
											throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
										}
									finally
										{
											_releaseReply(_in);
										}
								}
							ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
							if (_so == null)
								continue;
							SessionExOperations _self = (SessionExOperations) _so.servant;
							try
								{
									_self.free();
								}
							finally
								{
									_servant_postinvoke(_so);
								}
							// The local call returns nothing, so this break is what ends the loop
							// after a successful in-process call. Without it, while(true) would
							// repeat the operation.
							break;
						}
				}
			
			/// <summary>
			/// The extended interface id comes first, then the base Session id. This is the array
			/// that _ids returns.
			/// </summary>
			private static readonly string[] _ob_ids_ = new string[]{"IDL:OCA/OCAs/SessionEx:3.0", "IDL:OCA/OCAs/Session:3.0"};
			
			/// <summary>
			/// Passed to every _servant_preinvoke so that the servant handed back matches
			/// SessionExOperations, which the casts that follow depend on.
			/// </summary>
			public static readonly System.Type _ob_opsClass = typeof(SessionExOperations);
		}
}
