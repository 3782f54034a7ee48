/*
 * Client proxy for BlockingReportSource that forwards post and free either to a remote object or
 * to a servant in the same process. Each method loops until one attempt finishes. On a remote
 * target it marshals the arguments, invokes the request and unmarshals the reply, starting over on
 * RemarshalException. On a local target it calls the servant between _servant_preinvoke and
 * _servant_postinvoke.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class _BlockingReportSourceStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, BlockingReportSource
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// _ids returns this repository id as the one interface the stub stands for.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAcr/BlockingReportSource:1.0"};
		
		/// <summary>
		/// Writes the int as an unsigned long and the string as a wide string, then fills the
		/// holders from the reply in that same order: a wide string, then an octet sequence. Both
		/// holders must be non-null because their value_Renamed is assigned directly.
		/// </summary>
		public virtual void  post(int _ob_a0, System.String _ob_a1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah2, BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHolder _ob_ah3)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = this._request("post", true);
						_output.write_ulong(_ob_a0);
						_output.write_wstring(_ob_a1);
						_input = this._invoke(_output);
						_ob_ah2.value_Renamed = _input.read_wstring();
						_ob_ah3.value_Renamed = BusinessObjects.Enterprise.OcaFramework.Oca.SeqOctetHelper.read(_input);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException ex)
					{
						// Rebuilds and resends the whole request on the next pass of the loop.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ex)
					{
						System.String _ob_id = _ex.Id;
						_input = _ex.InputStream;
						// oca_abuse is the only user exception post declares, so it is read from
						// the reply stream and rethrown; any other id becomes CORBA UNKNOWN.
						if (_ob_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// Runs after success and after every exception, so the reply stream, which
						// may still be null, is always handed back to the ORB.
						this._releaseReply(_input);
					}
				} // if
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("post", _ob_opsClass);
					// A null ServantObject means no usable local servant right now, so the loop
					// retries and may take the remote path instead.
					if (_so == null)
						continue ;
					BlockingReportSourceOperations _self = (BlockingReportSourceOperations) _so.servant;
					try
					{
						_self.post(_ob_a0, _ob_a1, _ob_ah2, _ob_ah3);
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
					BlockingReportSourceOperations _self = (BlockingReportSourceOperations) _so.servant;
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
		
		public static readonly System.Type _ob_opsClass = typeof(BlockingReportSourceOperations);
	}
}
