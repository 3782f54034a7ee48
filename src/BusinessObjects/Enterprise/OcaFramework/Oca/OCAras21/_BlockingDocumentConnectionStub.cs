/*
 * Client-side proxy for BlockingDocumentConnection, using the same remote-or-local loop as the
 * repository stub. Remote calls are marshalled, sent and retried on RemarshalException, while
 * colocated calls go straight to the servant between preinvoke and postinvoke. post sends three
 * inputs and receives three results, which it stores in the caller's holders instead of returning
 * them.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class _BlockingDocumentConnectionStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, BlockingDocumentConnection
	{
		private static readonly System.String[] _ob_ids_;
		
		static _BlockingDocumentConnectionStub()
		{
			System.String[] _ob_tmpids = new System.String[1];
			_ob_tmpids[0] = "IDL:OCA/OCAras21/BlockingDocumentConnection:1.0";
			_ob_ids_ = _ob_tmpids;
			_ob_opsClass = typeof(BlockingDocumentConnectionOperations);
		}
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		public virtual void  post(System.String _ob_a0, System.String _ob_a1, byte[] _ob_a2, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah3, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder _ob_ah4, SeqOctetHolder _ob_ah5)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						// Inputs go out as a narrow string, a wide string and an octet sequence,
						// matching the order _OB_op_post reads them; changing the order on one
						// side only breaks the exchange.
						_output = this._request("post", true);
						WireObjectStrHelper.write(_output, _ob_a0);
						_output.write_wstring(_ob_a1);
						SeqOctetHelper.write(_output, _ob_a2);
						_input = this._invoke(_output);
						// Results come back in the same three encodings and order; each holder
						// must be non-null, or assigning its value throws.
						_ob_ah3.value_Renamed = WireObjectStrHelper.read(_input);
						_ob_ah4.value_Renamed = _input.read_wstring();
						_ob_ah5.value_Renamed = SeqOctetHelper.read(_input);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// Only oca_abuse is rethrown as its own type, read from the reply stream;
						// other user exception ids become UNKNOWN.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						_releaseReply(_input);
					}
				}
				else
				{
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("post", _ob_opsClass);
					if (_so == null)
						continue;
					BlockingDocumentConnectionOperations _self = (BlockingDocumentConnectionOperations) _so.servant;
					try
					{
						// On the local path the caller's holders go straight to the servant, which
						// fills them itself, and servant exceptions propagate without the id
						// mapping above.
						_self.post(_ob_a0, _ob_a1, _ob_a2, _ob_ah3, _ob_ah4, _ob_ah5);
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
		
		public virtual void  free()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("free", true);
						_input = this._invoke(_output);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// free declares no user exceptions, so any application exception is
						// reported as UNKNOWN carrying its id.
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
					BlockingDocumentConnectionOperations _self = (BlockingDocumentConnectionOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						_servant_postinvoke(_so);
					}
				}
				break;
			}
			return ;
		}
		public static readonly System.Type _ob_opsClass;
	}
}
