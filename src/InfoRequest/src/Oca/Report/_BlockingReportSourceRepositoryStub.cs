/*
 * Client-side proxy for the BlockingReportSourceRepository interface that turns each method call
 * into either a remote CORBA request or a direct call on a co-located servant. Every method runs
 * in a retry loop: remotely it marshals the arguments, invokes, reads the reply and releases it;
 * locally it obtains the servant through _servant_preinvoke, calls it through
 * BlockingReportSourceRepositoryOperations and ends with _servant_postinvoke. A RemarshalException
 * or a null servant restarts the loop, which may then take the other path. In the methods that
 * declare it, an oca_abuse user exception is rethrown as its own type.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class _BlockingReportSourceRepositoryStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, BlockingReportSourceRepository
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// Repository ids reported by _ids; listing the ReportSourceRepository id as well lets this
		/// stub answer as that base interface too.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAcr/BlockingReportSourceRepository:1.0", "IDL:OCA/OCAcr/ReportSourceRepository:3.0"};
		
		/// <summary>
		/// The result comes back through the holder: on the remote path its value_Renamed is set
		/// from the reply, and on the local path the servant fills the same holder.
		/// </summary>
		public virtual void  getBlockingReportSource(System.String _ob_a0, BlockingReportSourceHolder _ob_ah1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// The true argument marks a request that expects a reply, so _invoke
						// returns the reply stream that is decoded below.
						_output = this._request("getBlockingReportSource", true);
						_output.write_wstring(_ob_a0);
						_input = this._invoke(_output);
						_ob_ah1.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Report.BlockingReportSourceHelper.read(_input);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						// The ORB asked for the call to be marshalled again; continuing the loop
						// rebuilds the request from scratch and may switch to the local path.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						// Only oca_abuse is expected here: its body is read from the exception's
						// reply stream and thrown to the caller, while any other id becomes
						// UNKNOWN carrying that id.
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// Runs on success, retry and failure alike; _input is still null if the
						// request failed before any reply arrived.
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getBlockingReportSource", _ob_opsClass);
					// A null ServantObject means the local servant cannot be used for this call,
					// so the loop starts over and checks _is_local again.
					if (_so == null)
						continue ;
					BlockingReportSourceRepositoryOperations _self = (BlockingReportSourceRepositoryOperations) _so.servant;
					try
					{
						_self.getBlockingReportSource(_ob_a0, _ob_ah1);
					}
					finally
					{
						// Paired with the preinvoke above and run even when the servant throws.
						_servant_postinvoke(_so);
					}
				}  //if-else
				// Only the local path reaches this break; the remote path leaves through return.
				break;
			}
		}
		
		/// <summary>
		/// Two results come back through holders: the reply carries an unsigned long followed by a
		/// ReportSource, and they must be read in that order to match its layout.
		/// </summary>
		public virtual void  getReportSource(System.String _ob_a0, BusinessObjects.ThirdParty.OMG.CORBA.IntHolder _ob_ah1, BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceHolder _ob_ah2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("getReportSource", true);
						_output.write_wstring(_ob_a0);
						_input = this._invoke(_output);
						_ob_ah1.value_Renamed = _input.read_ulong();
						_ob_ah2.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceHelper.read(_input);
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
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getReportSource", _ob_opsClass);
					if (_so == null)
						continue ;
					BlockingReportSourceRepositoryOperations _self = (BlockingReportSourceRepositoryOperations) _so.servant;
					try
					{
						_self.getReportSource(_ob_a0, _ob_ah1, _ob_ah2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		public virtual BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSource getOpenReportSource(int _ob_a0)
		{
			// This method returns a value, so its loop has no break and ends only through a return
			// or a thrown exception.
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("getOpenReportSource", true);
						// The int is sent as a CORBA unsigned long with the same 32 bits, so a
						// negative value travels as its unsigned bit pattern.
						_output.write_ulong(_ob_a0);
						_input = this._invoke(_output);
						return BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportSourceHelper.read(_input);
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
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getOpenReportSource", _ob_opsClass);
					if (_so == null)
						continue ;
					BlockingReportSourceRepositoryOperations _self = (BlockingReportSourceRepositoryOperations) _so.servant;
					try
					{
						return _self.getOpenReportSource(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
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
						// free expects no user exception, so every application exception, whatever
						// its id, reaches the caller as UNKNOWN.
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
					BlockingReportSourceRepositoryOperations _self = (BlockingReportSourceRepositoryOperations) _so.servant;
					try
					{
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
		
		/// <summary>
		/// The servant type handed to _servant_preinvoke for every local call; the returned servant
		/// is then cast to this operations interface.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(BlockingReportSourceRepositoryOperations);
	}
}
