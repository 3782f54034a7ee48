/*
 * Client-side proxy for the LogonEx3 remote interface. Each method either marshals its arguments
 * into a CORBA request, sends it, and unmarshals the status and out-values from the reply, or,
 * when the target object lives in the same process, hands the call straight to the local servant.
 * Every method runs the same retry loop, so a remarshal signal or an unavailable local servant
 * makes it start over and test locality again. On the remote path, out-values are written into
 * caller-supplied holders, which therefore must not be null. Besides the Ex3 operations, the stub
 * carries the inherited LogonEx and Logon operations, built the same way.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	using System;
	using Object = BusinessObjects.ThirdParty.OMG.CORBA.Object;
	using IDLEntity = BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity;
	using InputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream;
	using OutputStream = BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream;
	using UNKNOWN = BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN;
	using ObjectImpl = BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl;
	using ServantObject = BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject;
	using StringHolder = BusinessObjects.ThirdParty.OMG.CORBA.StringHolder;
	using ApplicationException = BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException;
	using RemarshalException = BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException;

	/// <summary>
	/// Implements the whole LogonEx3, LogonEx and Logon chain, so one object reference can be used
	/// through any of the three interfaces.
	/// </summary>
	[Serializable]
	internal class _LogonEx3Stub:ObjectImpl, LogonEx3, LogonEx3Operations, LogonEx, LogonExOperations, Logon, LogonOperations
	{
		/// <summary>
		/// Repository IDs this reference answers to, most-derived first. The base interface IDs
		/// must stay in the list so checks against LogonEx or Logon still match.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[] {"IDL:OCA/OCAs/LogonEx3:3.0", "IDL:OCA/OCAs/LogonEx:3.0", "IDL:OCA/OCAs/Logon:3.0"};

		public override string[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// GetParamsEx3 sends an int and a wide string. On success it fills the holder with one
		/// narrow string read from the reply and returns no status.
		/// </summary>
		public virtual void GetParamsEx3(int _ob_a0, System.String _ob_a1, StringHolder _ob_ah2)
		{
			// The loop exits only by return or throw. A continue restarts the whole call,
			// including the locality test, so a retried request is rebuilt from scratch.
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						// The true flag asks for a reply, which this call needs because the
						// out-value travels back in it.
						_ob_os = _request("GetParamsEx3", true);
						// Arguments are written in declaration order, and the server reads them
						// back in that same order, so reordering either side corrupts the call.
						_ob_os.write_long(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ib = _invoke(_ob_os);
						// The reply carries a narrow string even though the request sent a wide
						// one.
						_ob_ah2.value_Renamed = _ib.read_string();
						return ;
					}
					catch (RemarshalException)
					{
						// The ORB asked for the request to be sent again, so the loop builds a new
						// one rather than reusing the old stream.
						continue;
					}
					catch (ApplicationException _ex)
					{
						// A user exception declared by the operation arrives as an id plus an
						// encoded body in the exception's stream.
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						// Only oca_abuse is decoded and rethrown as its typed exception. Any other
						// id becomes a CORBA UNKNOWN that carries the id in its message.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Runs on every exit, including continue and throw, so each attempt's
						// reply is handed back before the next attempt.
						_releaseReply(_ib);
					}
				}

				// Collocated path: asks the ORB for a servant to call directly, naming through
				// _ob_opsClass the interface that servant is cast to.
				ServantObject _so = _servant_preinvoke("GetParamsEx3", _ob_opsClass);
				// A null result means no local servant could be used this time, so the loop starts
				// again and may take the remote path.
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					// The holder is passed through as is, so the servant writes the out-value
					// itself.
					_localServant.GetParamsEx3(_ob_a0, _ob_a1, _ob_ah2);
				}
				finally
				{
					// Pairs with the preinvoke above and runs even if the servant throws.
					_servant_postinvoke(_so);
				}
				// Reached only after a local call, since the remote branch always returns,
				// continues or throws.
				return ;
			}
		}

		/// <summary>
		/// UserLogonEx3 sends an int, a byte buffer and a wide string. It returns the status read
		/// from the reply and fills two holders: a narrow string and a byte buffer.
		/// </summary>
		public virtual int UserLogonEx3(int _ob_a0, byte[] _ob_a1, System.String _ob_a2, StringHolder _ob_ah3, SeqOctetHolder _ob_ah4)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("UserLogonEx3", true);
						_ob_os.write_long(_ob_a0);
						BufferHelper.write(_ob_os, _ob_a1);
						_ob_os.write_wstring(_ob_a2);
						_ib = _invoke(_ob_os);
						// Reply fields are read in the order the server wrote them: status first,
						// then the string, then the buffer.
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah3.value_Renamed = _ib.read_string();
						_ob_ah4.value_Renamed = BufferHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("UserLogonEx3", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					// The servant's status is returned directly, and postinvoke still runs in the
					// finally block.
					return _localServant.UserLogonEx3(_ob_a0, _ob_a1, _ob_a2, _ob_ah3, _ob_ah4);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// ContinueLogonEx3 has the same signature and wire layout as UserLogonEx3 and differs only
		/// in the operation name sent, so the server tells them apart by that name alone.
		/// </summary>
		public virtual int ContinueLogonEx3(int _ob_a0, byte[] _ob_a1, System.String _ob_a2, StringHolder _ob_ah3, SeqOctetHolder _ob_ah4)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("ContinueLogonEx3", true);
						_ob_os.write_long(_ob_a0);
						BufferHelper.write(_ob_os, _ob_a1);
						_ob_os.write_wstring(_ob_a2);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah3.value_Renamed = _ib.read_string();
						_ob_ah4.value_Renamed = BufferHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("ContinueLogonEx3", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.ContinueLogonEx3(_ob_a0, _ob_a1, _ob_a2, _ob_ah3, _ob_ah4);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// LogonWithTokenEx3 sends an int and a wide string. It gets back a status and one narrow
		/// string, which is written to the holder.
		/// </summary>
		public virtual int LogonWithTokenEx3(int _ob_a0, System.String _ob_a1, StringHolder _ob_ah2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("LogonWithTokenEx3", true);
						_ob_os.write_long(_ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah2.value_Renamed = _ib.read_string();
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("LogonWithTokenEx3", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.LogonWithTokenEx3(_ob_a0, _ob_a1, _ob_ah2);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// freeEx3 writes only the int and reads nothing from the reply. The call still waits in
		/// _invoke, because the request asks for a response.
		/// </summary>
		public virtual void freeEx3(int _ob_a0)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("freeEx3", true);
						_ob_os.write_long(_ob_a0);
						_ib = _invoke(_ob_os);
						return ;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						// No user exception is decoded here: any id, including oca_abuse, becomes
						// UNKNOWN.
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("freeEx3", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					_localServant.freeEx3(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				return ;
			}
		}

		/// <summary>
		/// The methods from here on repeat the LogonEx and Logon operations. The local servant is
		/// still cast to LogonEx3Operations, since that is the type named in _ob_opsClass.
		/// </summary>
		public virtual int LogonWithTokenEx(System.String _ob_a0, SeqPropertyHolder _ob_ah1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("LogonWithTokenEx", true);
						_ob_os.write_wstring(_ob_a0);
						_ib = _invoke(_ob_os);
						// The reply layout is a status, then a property sequence decoded by
						// SeqPropertyHelper.
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("LogonWithTokenEx", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.LogonWithTokenEx(_ob_a0, _ob_ah1);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// GetParams sends one wide string and returns the property sequence only through the
		/// holder, with no status.
		/// </summary>
		public virtual void GetParams(System.String _ob_a0, SeqPropertyHolder _ob_ah1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("GetParams", true);
						_ob_os.write_wstring(_ob_a0);
						_ib = _invoke(_ob_os);
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ib);
						return ;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("GetParams", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					_localServant.GetParams(_ob_a0, _ob_ah1);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				return ;
			}
		}

		/// <summary>
		/// UserLogon writes a byte buffer, then a wide string. It reads back a status, a property
		/// sequence and a byte buffer, in that order.
		/// </summary>
		public virtual int UserLogon(byte[] _ob_a0, System.String _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("UserLogon", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah2.value_Renamed = SeqPropertyHelper.read(_ib);
						_ob_ah3.value_Renamed = BufferHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("UserLogon", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.UserLogon(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// Same wire layout as UserLogon under a different operation name.
		/// </summary>
		public virtual int ContinueLogon(byte[] _ob_a0, System.String _ob_a1, SeqPropertyHolder _ob_ah2, SeqOctetHolder _ob_ah3)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("ContinueLogon", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ob_os.write_wstring(_ob_a1);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah2.value_Renamed = SeqPropertyHelper.read(_ib);
						_ob_ah3.value_Renamed = BufferHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("ContinueLogon", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.ContinueLogon(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// The token here is a byte buffer, unlike LogonWithTokenEx, which sends a wide string.
		/// </summary>
		public virtual int LogonWithToken(byte[] _ob_a0, SeqPropertyHolder _ob_ah1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("LogonWithToken", true);
						BufferHelper.write(_ob_os, _ob_a0);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("LogonWithToken", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					return _localServant.LogonWithToken(_ob_a0, _ob_ah1);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// free sends a request with no arguments and reads nothing back; only completion or an
		/// exception reaches the caller.
		/// </summary>
		public virtual void free()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ib = null;
					try
					{
						_ob_os = _request("free", true);
						_ib = _invoke(_ob_os);
						return ;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						// As in freeEx3, every user exception id maps to UNKNOWN.
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
				if (_so == null)
					continue;
				LogonEx3Operations _localServant = (LogonEx3Operations) _so.servant;

				try
				{
					_localServant.free();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				return ;
			}
		}

		/// <summary>
		/// Type handed to _servant_preinvoke in every method. The local servant is then cast to
		/// this interface, so a servant that does not implement it fails at the cast.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(LogonEx3Operations);
	}
}
