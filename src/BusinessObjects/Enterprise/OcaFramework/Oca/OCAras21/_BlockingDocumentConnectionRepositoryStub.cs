/*
 * Client-side proxy for BlockingDocumentConnectionRepository; each method loops until a call
 * completes by one of two paths. For a remote object it marshals the arguments into a request,
 * invokes it and unmarshals the results, retrying on RemarshalException. For a colocated servant
 * it calls the servant directly between _servant_preinvoke and _servant_postinvoke. _ob_opsClass,
 * set in the static constructor, tells preinvoke which operations interface the servant must
 * implement.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.OCAras21 {
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	
	class _BlockingDocumentConnectionRepositoryStub : BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, BlockingDocumentConnectionRepository
	{
		private static readonly System.String[] _ob_ids_;
		
		static _BlockingDocumentConnectionRepositoryStub()
		{
			System.String[] _ob_tmpids = new System.String[1];
			_ob_tmpids[0] = "IDL:OCA/OCAras21/BlockingDocumentConnectionRepository:1.0";
			_ob_ids_ = _ob_tmpids;
			_ob_opsClass = typeof(BlockingDocumentConnectionRepositoryOperations);
		}
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		public virtual void  getBlockingDocumentConnection(System.String _ob_a0, byte[] _ob_a1, BlockingDocumentConnectionHolder _ob_ah2)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						// true asks for a reply; the arguments are then written in the order the
						// servant's handler reads them.
						_output = this._request("getBlockingDocumentConnection", true);
						WireObjectStrHelper.write(_output, _ob_a0);
						SeqOctetHelper.write(_output, _ob_a1);
						_input = this._invoke(_output);
						// The connection is stored in the caller's holder rather than returned,
						// and the finally block still releases the reply when this return runs.
						_ob_ah2.value_Renamed = BlockingDocumentConnectionHelper.read(_input);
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
						// Only oca_abuse is rebuilt as its own type; any other id becomes UNKNOWN,
						// with that id in the message.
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
					BusinessObjects.ThirdParty.OMG.CORBA.portable.ServantObject _so = _servant_preinvoke("getBlockingDocumentConnection", _ob_opsClass);
					// A null servant object means the local call cannot go ahead, so the loop
					// starts over and rechecks _is_local, which may then choose the remote path.
					if (_so == null)
						continue;
					BlockingDocumentConnectionRepositoryOperations _self = (BlockingDocumentConnectionRepositoryOperations) _so.servant;
					try
					{
						_self.getBlockingDocumentConnection(_ob_a0, _ob_a1, _ob_ah2);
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
						// free handles no user exceptions, so any application exception surfaces
						// as UNKNOWN.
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
					BlockingDocumentConnectionRepositoryOperations _self = (BlockingDocumentConnectionRepositoryOperations) _so.servant;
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
