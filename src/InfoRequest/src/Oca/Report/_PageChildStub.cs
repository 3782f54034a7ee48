/*
 * Client-side proxy for the PageChild interface: each method loops until it completes either a
 * remote request or a call on a co-located servant reached through PageChildOperations. Remote
 * calls send integer arguments as unsigned longs, wait for a reply and decode results with
 * read_boolean or PageChildWorkerHelper, and the reply is released in a finally block. A
 * RemarshalException or a null ServantObject restarts the loop. getPageChildWorker and
 * stopWorkerThread rethrow an oca_abuse user exception as its own type, while stop and
 * parentIsAlive turn any user exception into UNKNOWN.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class _PageChildStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, PageChild
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// Only one repository id is reported, so through _ids this stub answers only as PageChild.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAcr/PageChild:1.0"};
		
		public virtual void  stop()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("stop", true);
						// No reply data is read, but because the request expects a reply the call
						// still waits for it before returning.
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						// The ORB asked for the call to be marshalled again, so the loop builds a
						// fresh request and may now take the local path.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						// stop expects no user exception, so any application exception, whatever
						// its id, becomes UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// Releases the reply on every exit; _input is still null when no reply was
						// received.
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("stop", _ob_opsClass);
					// A null ServantObject means the local servant cannot serve this call, so
					// _is_local is checked again.
					if (_so == null)
						continue ;
					PageChildOperations _self = (PageChildOperations) _so.servant;
					try
					{
						_self.stop();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				// Only the local path reaches this break; the remote path has already returned.
				break;
			}
		}
		
		public virtual BusinessObjects.Enterprise.OcaFramework.Oca.Report.PageChildWorker getPageChildWorker(int _ob_a0)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("getPageChildWorker", true);
						_output.write_ulong(_ob_a0);
						_input = this._invoke(_output);
						// The reply holds an object reference, which PageChildWorkerHelper turns
						// into a PageChildWorker.
						return BusinessObjects.Enterprise.OcaFramework.Oca.Report.PageChildWorkerHelper.read(_input);
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						// An oca_abuse id makes the exception body be read from the reply and
						// thrown; any other id becomes UNKNOWN with that id in its message.
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getPageChildWorker", _ob_opsClass);
					if (_so == null)
						continue ;
					PageChildOperations _self = (PageChildOperations) _so.servant;
					try
					{
						return _self.getPageChildWorker(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
			}
		}
		
		/// <summary>
		/// Both ints go out as unsigned longs in argument order, and the boolean result comes
		/// straight from the reply or from the local servant.
		/// </summary>
		public virtual bool stopWorkerThread(int _ob_a0, int _ob_a1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("stopWorkerThread", true);
						_output.write_ulong(_ob_a0);
						_output.write_ulong(_ob_a1);
						_input = this._invoke(_output);
						return _input.read_boolean();
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("stopWorkerThread", _ob_opsClass);
					if (_so == null)
						continue ;
					PageChildOperations _self = (PageChildOperations) _so.servant;
					try
					{
						// The servant's result is returned only after the finally block has run
						// _servant_postinvoke, so the servant is released on return and on
						// exceptions alike.
						return _self.stopWorkerThread(_ob_a0, _ob_a1);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
			}
		}
		
		public virtual void  parentIsAlive()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("parentIsAlive", true);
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
						// Like stop, parentIsAlive expects no user exception, so every application
						// exception surfaces as UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("parentIsAlive", _ob_opsClass);
					if (_so == null)
						continue ;
					PageChildOperations _self = (PageChildOperations) _so.servant;
					try
					{
						_self.parentIsAlive();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		/// <summary>
		/// The servant type handed to _servant_preinvoke by each local call before the servant is
		/// cast to PageChildOperations.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(PageChildOperations);
	}
}
