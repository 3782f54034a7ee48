/*
 * Client proxy for the Logon CORBA interface. Each operation either marshals its arguments into a
 * request, sends it and reads the status and out values from the reply, or, when the target is in
 * the same process, calls the servant's LogonOperations methods directly. Every method loops until
 * one of those paths finishes: a RemarshalException or a null servant from preinvoke starts the
 * loop again. A remote user exception whose id matches oca_abuse is rethrown as that type, and any
 * other id becomes CORBA UNKNOWN. Reply streams are released in finally blocks, and each servant
 * call is paired with postinvoke.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	using System;
	
	internal class _LogonStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, Logon
	{
		
		/// <summary>
		/// Repository id that _ids returns to the ORB to identify the interface this stub stands
		/// for.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:OCA/OCAs/Logon:3.0"};
		
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// Passed to _servant_preinvoke on the local path; the servant it yields is then cast to
		/// LogonOperations.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(LogonOperations);
		
		/// <summary>
		/// Operation GetParams
		/// </summary>
		
		public virtual void  GetParams(System.String _ob_a0, SeqPropertyHolder _ob_ah1)
		{
			
			// The loop exists only for retries; every successful path leaves it by return or
			// break.
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// The second argument asks for a response, so _invoke waits for a reply
						// stream.
						_ob_os = _request("GetParams", true);
						_ob_os.write_wstring(_ob_a0);
						_ob_is = _invoke(_ob_os);
						// The out parameter is delivered through the holder rather than a return
						// value.
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ob_is);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// The ORB asked for the request to be sent again, so the loop rebuilds it
						// from scratch with a new output stream.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						// For a user exception the reply body is taken from the exception, so the
						// finally block still releases it.
						System.String _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						
						// Only oca_abuse is a known user exception here; its helper reads the
						// typed exception from the reply body.
						if (_ob_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_ob_is);
						}
						else
						{
							// Any other user exception id is wrapped as a system exception, with
							// the id kept in the message.
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
						}
					}
					finally
					{
						// Runs on return and on throw. _ob_is is still null if the failure came
						// before any reply was obtained.
						_releaseReply(_ob_is);
					}
				}
				
				// Local path: the servant is called in process with no marshalling.
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("GetParams", _ob_opsClass);
				// A null result means the servant can't be used locally now, so the loop retries
				// and checks _is_local again.
				if (_ob_so == null)
				{
					continue;
				}
				LogonOperations _ob_self = (LogonOperations) _ob_so.servant;
				try
				{
					_ob_self.GetParams(_ob_a0, _ob_ah1);
				}
				finally
				{
					// Paired with preinvoke even if the servant throws.
					_servant_postinvoke(_ob_so);
				}
				// The void local call has no return, so break is what ends the loop.
				break;
			}
		}
		
		/// <summary>
		/// Operation UserLogon
		/// </summary>
		
		public virtual int UserLogon(byte[] _ob_a0, System.String _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3)
		{
			
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("UserLogon", true);
						// Encodes the byte array as an octet buffer, then the string follows as a
						// wide string; the server must read them in that order.
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						// Reply order is the status first, then the property sequence, then the
						// octet buffer. Reading in any other order would misparse the stream.
						int _ob_rv = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = SeqPropertyHelper.read(_ob_is);
						_ob_ah3.value_Renamed = BufferHelper.read(_ob_is);
						return _ob_rv;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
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
				
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("UserLogon", _ob_opsClass);
				if (_ob_so == null)
				{
					continue;
				}
				LogonOperations _ob_self = (LogonOperations) _ob_so.servant;
				try
				{
					// Returning inside the try still runs postinvoke before the value reaches the
					// caller.
					return _ob_self.UserLogon(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
				}
				finally
				{
					_servant_postinvoke(_ob_so);
				}
			}
		}
		
		/// <summary>
		/// Operation ContinueLogon
		/// </summary>
		
		public virtual int ContinueLogon(byte[] _ob_a0, System.String _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3)
		{
			
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						// Same wire layout and reply order as UserLogon; only the operation name
						// differs.
						_ob_os = _request("ContinueLogon", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ob_is = _invoke(_ob_os);
						int _ob_rv = STATUSHelper.read(_ob_is);
						_ob_ah2.value_Renamed = SeqPropertyHelper.read(_ob_is);
						_ob_ah3.value_Renamed = BufferHelper.read(_ob_is);
						return _ob_rv;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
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
				
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("ContinueLogon", _ob_opsClass);
				if (_ob_so == null)
				{
					continue;
				}
				LogonOperations _ob_self = (LogonOperations) _ob_so.servant;
				try
				{
					return _ob_self.ContinueLogon(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
				}
				finally
				{
					_servant_postinvoke(_ob_so);
				}
			}
		}
		
		/// <summary>
		/// Operation LogonWithToken
		/// </summary>
		
		public virtual int LogonWithToken(byte[] _ob_a0, SeqPropertyHolder _ob_ah1)
		{
			
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _ob_os = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _ob_is = null;
					try
					{
						_ob_os = _request("LogonWithToken", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_is = _invoke(_ob_os);
						// The reply holds only the status and one property sequence; there is no
						// buffer out value.
						int _ob_rv = STATUSHelper.read(_ob_is);
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ob_is);
						return _ob_rv;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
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
				
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("LogonWithToken", _ob_opsClass);
				if (_ob_so == null)
				{
					continue;
				}
				LogonOperations _ob_self = (LogonOperations) _ob_so.servant;
				try
				{
					return _ob_self.LogonWithToken(_ob_a0, _ob_ah1);
				}
				finally
				{
					_servant_postinvoke(_ob_so);
				}
			}
		}
		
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
						// free has no result, so the reply body is never read.
						_ob_is = _invoke(_ob_os);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						// free declares no user exceptions, so every id is reported as UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				
				BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _ob_so = _servant_preinvoke("free", _ob_opsClass);
				if (_ob_so == null)
				{
					continue;
				}
				LogonOperations _ob_self = (LogonOperations) _ob_so.servant;
				try
				{
					_ob_self.free();
				}
				finally
				{
					_servant_postinvoke(_ob_so);
				}
				// Ends the loop after the local void call, as in GetParams.
				break;
			}
		}
	}
}
