/*
 * Client proxy for ReportPageListener that forwards pushData, timeout and free to a remote object
 * or to a local servant. All three methods share one loop. On a remote target it builds a request,
 * invokes it and releases the reply, retrying on RemarshalException. On a local target it calls
 * the servant between _servant_preinvoke and _servant_postinvoke, and retries when no servant is
 * handed back. None of these operations declares a user exception, so any ApplicationException
 * surfaces as CORBA UNKNOWN carrying the received repository id.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class _ReportPageListenerStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, ReportPageListener
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// _ids reports this version 3.0 repository id as the only interface the stub supports.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAcr/ReportPageListener:3.0"};
		
		public virtual void  pushData(int _ob_a0, System.String _ob_a1, byte[] _ob_a2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("pushData", true);
						// The int goes out as a signed long, where the post stubs above write an
						// unsigned long. The page string follows as a wide string, then the byte
						// array as an octet sequence.
						_output.write_long(_ob_a0);
						_output.write_wstring(_ob_a1);
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHelper.write(_output, _ob_a2);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						// Keeping the exception's stream lets the finally block release it before
						// UNKNOWN propagates.
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("pushData", _ob_opsClass);
					// No local servant is available at this moment, so the next pass re-checks
					// _is_local.
					if (_so == null)
						continue ;
					ReportPageListenerOperations _self = (ReportPageListenerOperations) _so.servant;
					try
					{
						_self.pushData(_ob_a0, _ob_a1, _ob_a2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		public virtual void  timeout()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// timeout carries no arguments, so the request holds only the operation
						// name, and _invoke still waits for the reply.
						_output = this._request("timeout", true);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("timeout", _ob_opsClass);
					if (_so == null)
						continue ;
					ReportPageListenerOperations _self = (ReportPageListenerOperations) _so.servant;
					try
					{
						_self.timeout();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		public virtual void  free()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("free", true);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue ;
					ReportPageListenerOperations _self = (ReportPageListenerOperations) _so.servant;
					try
					{
						// The local call is a direct method call in the caller's thread. Any
						// exception it throws passes on to the caller after _servant_postinvoke
						// runs.
						_self.free();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		public static readonly System.Type _ob_opsClass = typeof(ReportPageListenerOperations);
	}
}
