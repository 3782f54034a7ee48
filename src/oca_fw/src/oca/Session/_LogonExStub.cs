/*
 * Client-side proxy for the LogonEx interface. Each operation either marshals its arguments into a
 * request and unmarshals the status and out-values from the reply, or calls a collocated servant
 * directly. A remarshal signal or an unavailable local servant restarts the loop, which tests
 * locality afresh. User exceptions with the oca_abuse id are rethrown as that type, except in
 * free, where every id becomes UNKNOWN. On the remote path, out-values are written into
 * caller-supplied holders, which therefore must not be null.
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
	using ApplicationException = BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException;
	using RemarshalException = BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException;

	/// <summary>
	/// Implements LogonEx and its base Logon, so the reference serves callers of either interface.
	/// </summary>
	internal class _LogonExStub:ObjectImpl, LogonEx, LogonExOperations, Logon, LogonOperations
	{
		/// <summary>
		/// Repository IDs, most-derived first. Logon's ID is kept so the reference still matches
		/// checks against the base interface.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[] {"IDL:OCA/OCAs/LogonEx:3.0", "IDL:OCA/OCAs/Logon:3.0"};

		public override string[] _ids()
		{
			return _ob_ids_;
		}

		/// <summary>
		/// LogonWithTokenEx sends a wide-string token and reads back a status, then a property
		/// sequence, in the order the server wrote them.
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
						// The name string selects the operation on the server, so it must match
						// the interface definition exactly.
						_ob_os = _request("LogonWithTokenEx", true);
						_ob_os.write_wstring(_ob_a0);
						_ib = _invoke(_ob_os);
						int _ob_r = STATUSHelper.read(_ib);
						_ob_ah1.value_Renamed = SeqPropertyHelper.read(_ib);
						return _ob_r;
					}
					catch (RemarshalException)
					{
						// Restarts the call with a freshly built request.
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_ib = _ex.InputStream;
						// Decodes oca_abuse into its typed exception; any other id falls through
						// to UNKNOWN.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ib);
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Releases the reply on every exit, including a retry.
						_releaseReply(_ib);
					}
				}

				ServantObject _so = _servant_preinvoke("LogonWithTokenEx", _ob_opsClass);
				// Null means no usable local servant, so the loop retries and may go remote.
				if (_so == null)
					continue;
				// The cast target is LogonExOperations, matching _ob_opsClass in this stub.
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// GetParams returns nothing itself; the property sequence arrives only through the holder.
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
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// UserLogon writes a buffer, then a wide string. It reads back a status, a property
		/// sequence and a buffer, in that order, and both sides must agree on these orders.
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
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// Identical wire layout to UserLogon; only the operation name differs.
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
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// The token here is a byte buffer, unlike the wide string sent by LogonWithTokenEx.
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
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// free carries no arguments and no out-values; only completion or an exception reaches the
		/// caller.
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
						// No user exception is decoded for free, so any id becomes UNKNOWN.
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
				LogonExOperations _localServant = (LogonExOperations) _so.servant;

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
		/// Interface type given to _servant_preinvoke and used for the local cast in every method.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(LogonExOperations);
	}
}
