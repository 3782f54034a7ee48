/*
 * Client-side proxy for the base batch iterator, offering the query string, a batch fetch, a
 * more-data check and a release call. Each operation loops. A remote target gets a request that
 * expects a response; its results are read from the reply, and the reply is released in finally. A
 * local target is called directly between preinvoke and postinvoke. A RemarshalException or a null
 * servant restarts the loop, so the local or remote choice is made again on each pass. Except in
 * free, the oca_abuse user exception is rethrown in its typed form, and any other becomes UNKNOWN.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    
	internal class _InfoObjectWireIteratorStub : ObjectImpl, InfoObjectWireIterator
	{
		/// <summary>
		/// Single repository ID, returned by _ids() and set by the static constructor.
		/// </summary>
		private static readonly string[] _ob_ids_;
		public static readonly System.Type _ob_opsClass = typeof(InfoObjectWireIteratorOperations);
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		public virtual string getQueryString()
		{
			while (true)
			{
				if (!this._is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("getQueryString", true);
						_input = this._invoke(_output);
						// The string is read while _input is still held; finally releases the
						// reply only after that.
						return _input.read_wstring();
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						string _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_input);
						}
                        else
                        {
                            throw new UNKNOWN("Unexpected User Exception: " + _id);
                        }
							
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				else
				{
					ServantObject _so = this._servant_preinvoke("getQueryString", _ob_opsClass);
					if (_so == null)
					{
						continue;
					}
					InfoObjectWireIteratorOperations _self = (InfoObjectWireIteratorOperations) _so.servant;
					try
					{
						return _self.getQueryString();
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
				}
			}
		}
		public virtual int getNextBatch(InfoWireObjectsHolder _ob_ah0, BooleanHolder _ob_ah1)
		{
			while (true)
			{
				if (!this._is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("getNextBatch", true);
						_input = this._invoke(_output);
						// Reply order: the int result, then the batch decoded by
						// InfoWireObjectsHelper into the first holder, then a boolean into the
						// second holder. Any change here must keep the sender's order.
						int _result = _input.read_long();
						_ob_ah0.value_Renamed = InfoWireObjectsHelper.read(_input);
						_ob_ah1.value_Renamed = _input.read_boolean();
						return _result;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						string _id = _ex.Id;
						// Using the exception's stream as _input means finally releases it once
						// the typed exception has been read.
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_input);
						}
                        else
                        {
                            throw new UNKNOWN("Unexpected User Exception: " + _id);
                        }
							
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				else
				{
					ServantObject _so = this._servant_preinvoke("getNextBatch", _ob_opsClass);
					if (_so == null)
					{
						// No servant is available for in-place use, so the loop starts over and
						// re-evaluates _is_local.
						continue;
					}
					InfoObjectWireIteratorOperations _self = (InfoObjectWireIteratorOperations) _so.servant;
					try
					{
						// The caller's holders pass straight to the servant, which fills them
						// directly.
						return _self.getNextBatch(_ob_ah0, _ob_ah1);
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
				}
			}
		}
		public virtual bool moreData()
		{
			while (true)
			{
				if (!this._is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("moreData", true);
						_input = this._invoke(_output);
						return _input.read_boolean();
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						string _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
						{
							throw oca_abuseHelper.read(_input);
						}
                        else
                        {
                            throw new UNKNOWN("Unexpected User Exception: " + _id);
                        }
							
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				else
				{
					ServantObject _so = this._servant_preinvoke("moreData", _ob_opsClass);
					if (_so == null)
					{
						continue;
					}
					InfoObjectWireIteratorOperations _self = (InfoObjectWireIteratorOperations) _so.servant;
					try
					{
						return _self.moreData();
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
				}
			}
		}
		public virtual void free()
		{
			while (true)
			{
				if (!this._is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("free", true);
						_input = this._invoke(_output);
						return ;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						string _id = _ex.Id;
						_input = _ex.InputStream;
						// free has no declared user exceptions, so every ID, oca_abuse included,
						// ends as UNKNOWN.
						throw new UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				else
				{
					ServantObject _so = this._servant_preinvoke("free", _ob_opsClass);
					if (_so == null)
					{
						continue;
					}
					InfoObjectWireIteratorOperations _self = (InfoObjectWireIteratorOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
					// Reached only when the local call returns normally; an exception from free
					// propagates after postinvoke has run.
					return ;
				}
			}
		}
		static _InfoObjectWireIteratorStub()
		{
			string[] ids = new string[1];
			ids[0] = "IDL:OCA/OCAi/InfoObjectWireIterator:1.0";
			_ob_ids_ = ids;
		}
	}
}
