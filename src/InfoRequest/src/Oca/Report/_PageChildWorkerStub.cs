/*
 * Client proxy for PageChildWorker with a single operation, post. The call goes either over the
 * wire or straight to an in-process servant, and it retries until one attempt completes.
 */
using System;

namespace BusinessObjects.Enterprise.OcaFramework.Oca.Report
{
	
	internal class _PageChildWorkerStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, PageChildWorker
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAcr/PageChildWorker:1.0"};
		
		public virtual void  post(int _ob_a0, System.String _ob_a1, BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListener _ob_a2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						// The true flag asks for a reply, so _invoke waits for the server even
						// though post returns nothing, and a thrown oca_abuse can come back to the
						// caller.
						_output = this._request("post", true);
						_output.write_ulong(_ob_a0);
						_output.write_wstring(_ob_a1);
						// The listener is marshalled as an object reference after the int and the
						// string, in the order the server reads them.
						BusinessObjects.Enterprise.OcaFramework.Oca.Report.ReportPageListenerHelper.write(_output, _ob_a2);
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
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("post", _ob_opsClass);
					// Null means no local servant can be used at this moment; the loop goes round
					// again and re-checks _is_local.
					if (_so == null)
						continue ;
					PageChildWorkerOperations _self = (PageChildWorkerOperations) _so.servant;
					try
					{
						_self.post(_ob_a0, _ob_a1, _ob_a2);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}  //if-else
				break;
			}
		}
		
		public static readonly System.Type _ob_opsClass = typeof(PageChildWorkerOperations);
	}
}
