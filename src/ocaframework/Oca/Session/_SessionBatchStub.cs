/*
 * Forwards each Session, SessionEx and SessionBatch operation either over the wire or straight to
 * a servant in the same process. Every operation runs in a retry loop. When the object is remote,
 * the loop marshals the arguments into a request from ObjectImpl, invokes it, reads a status code
 * followed by any out values, and releases the reply. When the object is local, it asks ObjectImpl
 * for the servant and calls the same operation on it directly. A remarshal request or a missing
 * local servant restarts the loop, and user exceptions are mapped back from their repository id,
 * with unrecognised ids turned into UNKNOWN.
 */
using System;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	
	/**
	 *	Generated from IDL interface "SessionBatch"
	 */
	
	internal class _SessionBatchStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionBatch, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionBatchOperations, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionEx, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionExOperations, BusinessObjects.Enterprise.OcaFramework.Oca.Session.Session, BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionOperations
	{
		/// <summary>
		/// Reports the repository ids this stub stands for, taken from the static list near the end
		/// of the class, most derived interface first.
		/// </summary>
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		
		// IDL operations
		public virtual void Process(BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInChunk[] _ob_a0, BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHolder _ob_ah1)
		{
			// Sends the batch of input chunks and fills _ob_ah1 with the output stream. The loop
			// ends only through a return or a throw, so every path that cannot finish the call
			// jumps back here and the local-or-remote test is made again.
			while (true)
			{
				// _is_local is asked again on every pass, so a retry can move a call from the
				// remote branch to the local one or back.
				if (!_is_local())
				{
					// Both streams are declared outside the try so the finally block can reach
					// them. If _request or _invoke throws, _ob_is is still null when the finally
					// block runs.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// The operation name has to match the IDL operation exactly. The true flag
						// asks for a reply, which this method needs in order to fill its holder.
						_ob_os = _request("Process", true);
						// The whole chunk array is written through the BatchInStream helper, and
						// it is the only request body this operation sends.
						BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchInStreamHelper.write(_ob_os, _ob_a0);
						// _invoke sends the request and hands back the reply stream, or raises one
						// of the exceptions caught below.
						_ob_is = _invoke(_ob_os);
						// The caller sees the result only through _ob_ah1, because the method
						// itself returns void.
						_ob_ah1.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage.BatchOutStreamHelper.read(_ob_is);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// A RemarshalException means the request has to be built and sent again,
						// so the loop starts over at the local check. The finally block still runs
						// before the next pass.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						// The repository id carried by the user exception decides which exception
						// is rethrown.
						String _ob_id = __ex.Id;
						// Pointing _ob_is at the exception's stream lets the finally block release
						// that stream after the exception body has been read from it.
						_ob_is = __ex.InputStream;
						// oca_abuse is the one user exception this operation recognises, and its
						// body is read from the reply and thrown as a typed exception. Any other
						// id becomes a CORBA UNKNOWN whose message ends with that id text.
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// This runs on success, on retry and on throw alike, so each pass hands
						// its reply back before the loop continues or the method exits.
						_releaseReply(_ob_is);
					}
				}
				else
				{
					// On the local path, ObjectImpl returns the servant for this operation, and
					// _ob_opsClass gives the operations type that the servant is expected to
					// implement.
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("Process", _ob_opsClass);
					// A null result means no servant is available for this call, so the loop
					// retries, and the fresh _is_local test may send the call remotely instead.
					if (_ob_so == null)
					{
						continue;
					}
					// Every operation in this stub reaches the local servant through
					// SessionBatchOperations, including the session and logon calls.
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
					try
					{
						// The servant receives the caller's own array and holder references, so it
						// writes its result straight into _ob_ah1 with no marshalling.
						_ob_self.Process(_ob_a0, _ob_ah1);
					}
					finally
					{
						// _servant_postinvoke pairs with the _servant_preinvoke that succeeded
						// above. It sits in finally so that it also runs when the servant throws.
						_servant_postinvoke(_ob_so);
					}
					// The return sits after the try block, so post-invoke has already finished
					// when control leaves the method.
					return;
				}
			}
		}

		/// <summary>
		/// Sends one wide string and two 32-bit values, and returns a status code while putting a
		/// string token into _ob_ah3. The remote and local paths follow the same retry and
		/// exception rules as Process.
		/// </summary>
		public virtual int GetLogonTokenEx(System.String _ob_a0, int _ob_a1, int _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("GetLogonTokenEx", true);
						// The arguments go out in declaration order. The two ints are written as
						// IDL unsigned longs, so their 32 bits are sent unchanged and no range
						// check is made here.
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_ulong(_ob_a1);
						_ob_os.write_ulong(_ob_a2);
						_ob_is = _invoke(_ob_os);
						// The status always comes first in the reply, ahead of any out value.
						// Reading the token before it would misparse the stream.
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						// The token string is read only after the status, so the holder is filled
						// even when the status reports a failure.
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						// Same mapping as in Process: oca_abuse is rethrown as a typed exception,
						// and any other id becomes UNKNOWN.
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetLogonTokenEx", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					// The servant's own status value is returned unchanged, and the servant fills
					// _ob_ah3 itself.
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
					try
					{
						return _ob_self.GetLogonTokenEx(_ob_a0, _ob_a1, _ob_a2, _ob_ah3);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Sends a single wide string and returns only the status code, with no out values to read
		/// from the reply.
		/// </summary>
		public virtual int ReleaseTokenEx(System.String _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("ReleaseTokenEx", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_is = _invoke(_ob_os);
						// The status is both the whole reply body and the return value.
						return BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("ReleaseTokenEx", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
					try
					{
						return _ob_self.ReleaseTokenEx(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Takes no arguments, so the request carries only the operation name and the reply holds
		/// just the status.
		/// </summary>
		public virtual int UserLogoff()
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// Nothing is written between _request and _invoke because the operation
						// has no parameters.
						_ob_os = _request("UserLogoff", true);
						_ob_is = _invoke(_ob_os);
						return BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("UserLogoff", _ob_opsClass);
					if (_ob_so == null)
					{
						continue;
					}
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
					try
					{
						return _ob_self.UserLogoff();
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		/// <summary>
		/// Takes the same three inputs as GetLogonTokenEx, but the token comes back as an octet
		/// sequence read by BufferHelper into a SeqOctetHolder rather than as a string.
		/// </summary>
		public virtual int GetLogonToken(System.String _ob_a0, int _ob_a1, int _ob_a2, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder _ob_ah3)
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
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_ulong(_ob_a1);
						_ob_os.write_ulong(_ob_a2);
						_ob_is = _invoke(_ob_os);
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						// BufferHelper reads the byte sequence that follows the status, and the
						// same helper encodes the buffer that ReleaseToken sends.
						_ob_ah3.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BufferHelper.read(_ob_is);
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends one wide string and gets back a status plus a byte buffer, read in the same order
		/// as GetLogonToken.
		/// </summary>
		public virtual int GetV7LogonToken(System.String _ob_a0, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder _ob_ah1)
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
						// The status comes first, then the buffer fills _ob_ah1.
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah1.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Session.BufferHelper.read(_ob_is);
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Takes no arguments and returns a status followed by four wide strings, which fill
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
						// The four strings must be read in holder order right after the status.
						// Swapping two reads would put each value into the wrong holder.
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah0.value_Renamed = _ob_is.read_wstring();
						_ob_ah1.value_Renamed = _ob_is.read_wstring();
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Takes no arguments, returns a status, and puts one unsigned long from the reply into
		/// _ob_ah0.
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
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						// The unsigned long is read after the status and stored in the int holder.
						_ob_ah0.value_Renamed = _ob_is.read_ulong();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends two wide strings in declaration order and returns only the status code.
		/// </summary>
		public virtual int ChangePassword(System.String _ob_a0, System.String _ob_a1)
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
						return BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends two wide strings and gets back a status plus two strings, which fill _ob_ah2 and
		/// then _ob_ah3.
		/// </summary>
		public virtual int AdmGetUserId(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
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
						// The status is read first, then the two out strings in parameter order.
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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

		/// <summary>
		/// Has the same wire shape as AdmGetUserId, with two strings in and a status plus two
		/// strings out. Only the operation name sent in _request differs.
		/// </summary>
		public virtual int AdmGetUserName(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("AdmGetUserName", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						_ob_ah3.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends one wide string and returns a status plus one string in _ob_ah1.
		/// </summary>
		public virtual int GetSecondaryCredential(System.String _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah1)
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
						int _ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah1.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends two wide strings and returns only the status code.
		/// </summary>
		public virtual int SetSecondaryCredential(System.String _ob_a0, System.String _ob_a1)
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
						return BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends a byte array encoded by BufferHelper, which is also used to read the buffers
		/// returned by GetLogonToken and GetV7LogonToken. It returns only the status.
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
						// The array goes through BufferHelper rather than a plain string write, so
						// it travels as a length-prefixed octet sequence.
						BusinessObjects.Enterprise.OcaFramework.Oca.Session.BufferHelper.write(_ob_os, _ob_a0);
						_ob_is = _invoke(_ob_os);
						int _ob_rt;
						_ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						return _ob_rt;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						System.String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends two wide strings and returns a status plus one string in _ob_ah2.
		/// </summary>
		public virtual int AdmValidateUser(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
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
						int _ob_rt;
						// The status is read before the out string, in the same order as the other
						// operations.
						_ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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

		/// <summary>
		/// Has the same wire shape as AdmValidateUser, with two strings in and a status plus one
		/// string out, under a different operation name.
		/// </summary>
		public virtual int AdmValidateGroup(System.String _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2)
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
						int _ob_rt;
						// The status is read first, then the string for _ob_ah2.
						_ob_rt = BusinessObjects.Enterprise.OcaFramework.Oca.Session.STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = _ob_is.read_wstring();
						return _ob_rt;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch(BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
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
		/// Sends no arguments and reads no results. Even so, the request still asks for a reply, so
		/// the call returns only after the reply arrives.
		/// </summary>
		public virtual void free()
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
						// The reply stream is kept only so the finally block can release it,
						// because nothing is read from it.
						_ob_is = _invoke(_ob_os);
						return;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException __ex)
					{
						// Unlike the other operations, no user exception id is checked here, so
						// every user exception reaches the caller as UNKNOWN.
						String _ob_id = __ex.Id;
						_ob_is = __ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// The reply is released on every pass, including the empty successful one.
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
					SessionBatchOperations _ob_self = (SessionBatchOperations) _ob_so.servant;
					try
					{
						// The servant's free is called directly and has no result to pass back.
						_ob_self.free();
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
					// The return follows the finally block, so post-invoke has already run.
					return;
				}
			}
		}
                #region Constructors
        /// <summary>
        /// The repository ids that _ids reports, ordered from SessionBatch down to Session to
        /// mirror the interfaces this stub implements.
        /// </summary>
        private static readonly string[] _ob_ids_ = {"IDL:OCA/OCAs/SessionBatch:3.0", "IDL:OCA/OCAs/SessionEx:3.0", "IDL:OCA/OCAs/Session:3.0"};
	
		/// <summary>
		/// Passed to every _servant_preinvoke call as the type the local servant is expected to
		/// implement. It is the same SessionBatchOperations type the local branches cast to.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Session.SessionBatchOperations);
	
		/// <summary>
		/// The constructor does nothing. Every request, invoke and servant lookup the methods make
		/// goes through members inherited from ObjectImpl.
		/// </summary>
		public _SessionBatchStub()
		{
		}
		#endregion
		
	}
}
