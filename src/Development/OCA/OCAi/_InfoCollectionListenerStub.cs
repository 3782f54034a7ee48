/*
 * Client-side proxy for a listener object that receives pushed batches and is later freed. Each
 * operation loops until it completes. When the target is remote, the operation marshals its
 * arguments into a request, invokes it and turns declared user exceptions into typed ones. When
 * the target is in the same process, it calls the servant directly between preinvoke and
 * postinvoke. Both paths go back to the top of the loop when the ORB asks for another attempt.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore
{
    using BusinessObjects.ThirdParty.OMG.CORBA;
    using BusinessObjects.ThirdParty.OMG.CORBA.portable;
    
	internal class _InfoCollectionListenerStub : ObjectImpl, InfoCollectionListener
	{
		/// <summary>
		/// Repository ID list returned by _ids(), filled once by the static constructor.
		/// </summary>
		private static readonly string[] _ob_ids_;
		public static readonly System.Type _ob_opsClass = typeof(InfoCollectionListenerOperations);
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		public virtual void push(int _ob_a0, info_wire_ob[] _ob_a1)
		{
			while (true)
			{
				if (!this._is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("push", true);
						// Arguments go out in the operation's declared order, the hQUERY value
						// first and the wire object array second.
						hQUERYHelper.write(_output, _ob_a0);
						InfoWireObjectsHelper.write(_output, _ob_a1);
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
						// Taking the exception's stream lets the finally block release it after
						// the exception body has been read.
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
					ServantObject _so = this._servant_preinvoke("push", _ob_opsClass);
					// A null result means the servant cannot be used in place. The loop starts
					// over and checks _is_local again, so it may take the remote path.
					if (_so == null)
					{
						continue;
					}
					InfoCollectionListenerOperations _self = (InfoCollectionListenerOperations) _so.servant;
					try
					{
						_self.push(_ob_a0, _ob_a1);
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
					return ;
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
						// free declares no user exceptions, so every user exception ID here
						// becomes UNKNOWN.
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
					InfoCollectionListenerOperations _self = (InfoCollectionListenerOperations) _so.servant;
					try
					{
						_self.free();
					}
					finally
					{
						this._servant_postinvoke(_so);
					}
					return ;
				}
			}
		}
		static _InfoCollectionListenerStub()
		{
			string[] ids = new string[1];
			ids[0] = "IDL:OCA/OCAi/InfoCollectionListener:3.0";
			_ob_ids_ = ids;
		}
	}
}
