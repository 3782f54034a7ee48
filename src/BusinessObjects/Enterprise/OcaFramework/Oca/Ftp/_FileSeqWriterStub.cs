/*
 * Client-side proxy for a remote sequential file writer, built on the same pattern as the reader
 * stub. Each method either marshals an ORB request or calls a colocated FileSeqWriterOperations
 * servant directly. The loop in each method retries after a RemarshalException or when
 * _servant_preinvoke yields no servant. The oca_abuse user exception is unmarshalled and rethrown,
 * and any other user exception id becomes a CORBA UNKNOWN. All six operations are void and read no
 * reply data, so returning without an exception is the only sign of success.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp 
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using ApplicationException = BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException;
	using oca_abuseHelper = BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper;
	
	

    internal class _FileSeqWriterStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, FileSeqWriter
	{
		
		/// <summary>
		/// Returns the shared static array itself rather than a copy.
		/// </summary>
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		// Constructors
		public _FileSeqWriterStub()
		{
		}

		#region FileSeqWriter Members

		/// <summary>
		/// The operation travels as "lock" and is looked up under that name for a colocated
		/// servant; its int argument is written as one IDL long.
		/// </summary>
		public virtual void lock_Renamed(int _ob_a0)
		{
			// Repeats only when a RemarshalException occurs or no colocated servant is available;
			// each pass checks locality again.
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("lock", true);
						_output.write_long(_ob_a0);
						_input = this._invoke(_output);
						// _input is kept only so the finally block can release the reply; there is
						// no result to read.
						return;
			
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// Only oca_abuse is unmarshalled into its own exception type; any other
						// user exception id becomes UNKNOWN.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Runs after the return and after both rethrows; _input is null if _invoke
						// failed before a reply arrived.
						this._releaseReply(_input);
					}
				}
				// A null result means the servant cannot be reached directly on this pass, so the
				// loop starts over.
				ServantObject _so = _servant_preinvoke("lock", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.lock_Renamed(_ob_a0);
				}
				finally
				{
					// Must follow every successful _servant_preinvoke, even when the servant
					// throws.
					_servant_postinvoke(_so);
				}
				// A void operation has nothing to return from the local try, so break is what ends
				// the loop.
				break;
			}
		}

		public virtual void unlock(int _ob_a0)
		{
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("unlock", true);
						// Same argument handling as lock: one int written as an IDL long, with no
						// reply body.
						_output.write_long(_ob_a0);
						_input = this._invoke(_output);
						return;
			
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				ServantObject _so = _servant_preinvoke("unlock", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.unlock(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}

		/// <summary>
		/// Takes no arguments and returns nothing, so the request is invoked as soon as it is
		/// created.
		/// </summary>
		public virtual void flush()
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("flush", true);
						_input = this._invoke(_output);
						return ;
			
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				ServantObject _so = _servant_preinvoke("flush", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.flush();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}

		public virtual void putContentString(System.String _ob_a0)
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("putContentString", true);
						// The string argument is marshalled as an IDL wide string before _invoke.
						_output.write_wstring(_ob_a0);
						_input = this._invoke(_output);
						return ;
			
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				ServantObject _so = _servant_preinvoke("putContentString", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.putContentString(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}

		public virtual void putContent(System.Byte[] _ob_a0)
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("putContent", true);
						// byteStreamHelper writes the whole array into the request body. In the
						// local branch, the same array reference is handed to the servant.
						byteStreamHelper.write(_output, _ob_a0);
						_input = this._invoke(_output);
						return ;
			
					}
					catch (RemarshalException)
					{
						continue;
					}
					catch (ApplicationException _ex)
					{
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				ServantObject _so = _servant_preinvoke("putContent", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.putContent(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}

		/// <summary>
		/// Void operation with no arguments, following the same flow as flush.
		/// </summary>
		public virtual void free()
		{			
			while (true)
			{
				if (! _is_local())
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
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						this._releaseReply(_input);
					}
				}
				ServantObject _so = _servant_preinvoke("free", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqWriterOperations _self = (FileSeqWriterOperations) _so.servant;
				try
				{
					_self.free();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}
		#endregion FileSeqWriter Members

		/// <summary>
		/// The single repository id for this interface, returned by _ids().
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAftp/FileSeqWriter:3.0"};
		/// <summary>
		/// Lets _servant_preinvoke check that a colocated servant implements
		/// FileSeqWriterOperations before the cast.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(FileSeqWriterOperations);
	}
}
