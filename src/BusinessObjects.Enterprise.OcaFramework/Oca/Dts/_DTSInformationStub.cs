/*
 * Client-side proxy for DTSInformation that, for each operation, either marshals a remote request
 * or calls a collocated servant directly. FetchInfo and free both loop until a call completes.
 * Remote calls retry on RemarshalException, and the local path retries when _servant_preinvoke
 * returns null, rechecking _is_local() each time round. _ids() reports the single repository ID in
 * _ob_ids_, and _ob_opsClass names the operations interface passed to _servant_preinvoke.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Dts
{
	internal class _DTSInformationStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, DTSInformation
	{
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		public virtual property[]  FetchInfo(System.String[] _ob_a0)
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("FetchInfo", true);
						// The names go out as a sequence through SeqNamesHelper, and the reply is
						// decoded as a property sequence through SeqPropertyHelper.
						BusinessObjects.Enterprise.OcaFramework.Oca.SeqNamesHelper.write(_output, _ob_a0);
						_input = _invoke(_output);
						property[] _result;
						_result = BusinessObjects.Enterprise.OcaFramework.Oca.SeqPropertyHelper.read(_input);
						return _result;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						// A remarshal request sends control back to the top of the loop, and the
						// finally block still releases the reply before the retry.
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						System.String _id = _ax.Id;
						_input = _ax.InputStream;
						// Only a user exception whose ID matches dts_information_abuseHelper's is
						// decoded and rethrown as that type; any other ID becomes CORBA UNKNOWN
						// carrying the ID.
						if (_id.Equals(BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage.dts_information_abuseHelper.id()))
							throw BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationPackage.dts_information_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// _input is still null when the call fails before a reply arrives; it is
						// passed to _releaseReply in every case.
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("FetchInfo", _ob_opsClass);
					// A null servant means the local call cannot proceed now, so the loop retries
					// and may take the remote path instead.
					if (_so == null)
						continue;
					DTSInformationOperations _self = (DTSInformationOperations) _so.servant;
					try
					{
						return _self.FetchInfo(_ob_a0);
					}
					finally
					{
						// Post-invoke runs even when the servant throws, pairing each successful
						// pre-invoke.
						_servant_postinvoke(_so);
					}
				}
			}
		}
		public virtual void  free()
		{
			while (true)
			{
				if (!_is_local())
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.OutputStream _output = null;
					BusinessObjects.ThirdParty.OMG.CORBA.portable.InputStream _input = null;
					try
					{
						_output = _request("free", true);
						_input = _invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ax)
					{
						System.String _id = _ax.Id;
						_input = _ax.InputStream;
						// free declares no user exceptions, so every ApplicationException is
						// turned into UNKNOWN.
						throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
						continue;
					DTSInformationOperations _self = (DTSInformationOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
					// break leaves the retry loop once the local call has returned; the remote
					// path leaves through return instead.
					break;
				}
			}
		}
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:img.galteto.com/OCA/OCAsa/DTSInformation:2.0"};
		public static readonly System.Type _ob_opsClass = typeof(BusinessObjects.Enterprise.OcaFramework.Oca.Dts.DTSInformationOperations);
	}
}
