/*
 * Proxy for the Batch interface. Each operation either sends a request to a remote object or, when
 * the object is local, calls the servant directly. Process sends an array of input chunks and
 * fills the caller's holder with the returned stream. free sends no arguments and reads nothing
 * back. Both operations loop until one path completes.
 */
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca.Session.BatchPackage;
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Session
{
	internal class _BatchStub : ObjectImpl, Batch, BatchOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, IDLEntity
	{
		/// <summary>
		/// The single repository id returned by _ids() for this stub.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[] { "IDL:OCA/OCAs/Batch:3.0" };
		public static readonly System.Type _ob_opsClass = typeof(BatchOperations);
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		public virtual void Process(BatchInChunk[] _ob_a0, BatchOutStreamHolder _ob_ah1)
		{
			// The loop restarts on RemarshalException, and also when _servant_preinvoke returns
			// null. Each pass checks again whether the object is local.
			while (true)
			{
				if (!(this._is_local()))
				{
					OutputStream output = null;
					InputStream input = null;
					try
					{
						// The true argument asks for a reply, whose stream _invoke returns and
						// BatchOutStreamHelper decodes into the holder.
						output = this._request("Process", true);
						BatchInStreamHelper.write(output, _ob_a0);
						input = this._invoke(output);
						_ob_ah1.value_Renamed = BatchOutStreamHelper.read(input);
						return;
					}
					catch (RemarshalException)
					{
						// The request is built and sent again from scratch on the next pass.
						continue;
					}
					catch (ApplicationException ex)
					{
						string _ob_id = ex.Id;
						input = ex.InputStream;
						// Only the oca_abuse user exception is decoded and rethrown; any other
						// user exception id is reported as UNKNOWN.
						bool flag = _ob_id.Equals(oca_abuseHelper.id());
						if (flag)
						{
							throw oca_abuseHelper.read(input);
						}
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// Runs on every exit, including exceptions, releasing whichever reply
						// stream input refers to, which may still be null.
						this._releaseReply(input);
					}
				}
				ServantObject servantObject = this._servant_preinvoke("Process", _ob_opsClass);
				BatchOperations batchOperations;
				// A null servant means the local call cannot go ahead now, so the loop retries
				// rather than returning.
				if (servantObject != null)
				{
					batchOperations = (BatchOperations)servantObject.servant;
					try
					{
						batchOperations.Process(_ob_a0, _ob_ah1);
					}
					finally
					{
						// Always paired with the preinvoke, even when the servant throws.
						this._servant_postinvoke(servantObject);
					}
					return;
				}
			}
		}
		public virtual void free()
		{
			while (true)
			{
				if (!(this._is_local()))
				{
					OutputStream output = null;
					InputStream input = null;
					try
					{
						output = this._request("free", true);
						input = this._invoke(output);
						return;
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException ex)
					{
						string _ob_id = ex.Id;
						input = ex.InputStream;
						// free declares no user exceptions, so every one received is reported as
						// UNKNOWN with its id.
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						this._releaseReply(input);
					}
				}
				ServantObject servantObject = this._servant_preinvoke("free", _ob_opsClass);
				BatchOperations batchOperations;
				if (servantObject != null)
				{
					batchOperations = (BatchOperations)servantObject.servant;
					try
					{
						batchOperations.free();
					}
					finally
					{
						this._servant_postinvoke(servantObject);
					}
					return;
				}
			}
		}
	}
}
