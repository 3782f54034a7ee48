/*
 * Client proxy for the FileTransfer interface. Each call either marshals a request to a remote
 * object or, when the reference is collocated, calls the servant in-process through
 * FileTransferOperations. Every method runs the same retry loop: a RemarshalException or a null
 * ServantObject sends control back to the top. The finally blocks release the reply stream, or end
 * the servant call, before each retry or exit. Only newFileSeqReader and newFileSeqWriter turn a
 * user exception back into its own type; any other user exception becomes UNKNOWN carrying the
 * repository id.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp {
	
	using System;
	
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	/// <summary> Client-side stub for the FileTransfer interface.
	/// 
	/// Generated from OCAftp.idl
	/// </summary>
	
	internal class _FileTransferStub:ObjectImpl, FileTransfer
	{
		/// <summary>All ids supported by this object </summary>
		public override System.String[] _ids()
		{
			// The same static array is returned on every call, not a copy.
			return _ob_ids_;
		}
		
		public virtual System.String versionInfo()
		{
			// Loops until a reply or a servant result is returned; the retry paths use continue.
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						// true asks for a response, so _invoke hands back the reply stream that is
						// read next.
						_ob_os = _request("versionInfo", true);
						_ob_is = _invoke(_ob_os);
						System.String _ob_r;
						_ob_r = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        // Keeping the exception's stream in _ob_is lets the finally block release
                        // that stream too.
                        _ob_is = _ob_ax.InputStream;
						// No user exception is mapped for this operation, so any id that arrives
						// is reported as UNKNOWN.
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						// The ORB asked for the request to be sent again; the finally block
						// releases the old reply before the next pass.
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					// Collocated path: preinvoke is given the operations type, and a null result
					// means the servant can't be used now, so the loop retries and _is_local is
					// checked again.
					ServantObject _ob_so = _servant_preinvoke("versionInfo", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						return _ob_self.versionInfo();
					}
					finally
					{
						// Runs after every non-null preinvoke, even when the servant throws.
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual System.String getVersion()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						_ob_os = _request("getVersion", true);
						_ob_is = _invoke(_ob_os);
						System.String _ob_r;
						_ob_r = _ob_is.read_wstring();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					ServantObject _ob_so = _servant_preinvoke("getVersion", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						return _ob_self.getVersion();
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual float getSchema()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						_ob_os = _request("getSchema", true);
						_ob_is = _invoke(_ob_os);
						float _ob_r;
						// The reply body is a single float.
						_ob_r = _ob_is.read_float();
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					ServantObject _ob_so = _servant_preinvoke("getSchema", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						return _ob_self.getSchema();
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual FileSeqReader newFileSeqReader(System.String _ob_a0)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						_ob_os = _request("newFileSeqReader", true);
						// The argument is written after the request is created and before _invoke
						// sends it.
						_ob_os.write_wstring(_ob_a0);
						_ob_is = _invoke(_ob_os);
						FileSeqReader _ob_r;
						_ob_r = FileSeqReaderHelper.read(_ob_is);
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
						// An id equal to fileseqreader_abuseHelper.id() is decoded by that helper
						// and rethrown as the typed exception; other ids become UNKNOWN.
						if (_ob_id.Equals(FileSeqReaderPackage.fileseqreader_abuseHelper.id()))
							throw FileSeqReaderPackage.fileseqreader_abuseHelper.read(_ob_is);
						else
							throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					ServantObject _ob_so = _servant_preinvoke("newFileSeqReader", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						return _ob_self.newFileSeqReader(_ob_a0);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual FileSeqWriter newFileSeqWriter(System.String _ob_a0, file_write_mode _ob_a1)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						_ob_os = _request("newFileSeqWriter", true);
						_ob_os.write_wstring(_ob_a0);
						// The path goes first as a wide string, then the write mode through its
						// helper; the order matches the parameter list.
						file_write_mode_TYPEHelper.write(_ob_os, _ob_a1);
						_ob_is = _invoke(_ob_os);
						FileSeqWriter _ob_r;
						_ob_r = FileSeqWriterHelper.read(_ob_is);
						return _ob_r;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
						// Only the file-writing abuse id is rebuilt as a typed exception here.
						if (_ob_id.Equals(FileSeqWriterPackage.fileseqwriter_abuseHelper.id()))
							throw FileSeqWriterPackage.fileseqwriter_abuseHelper.read(_ob_is);
						else
							throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					ServantObject _ob_so = _servant_preinvoke("newFileSeqWriter", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						return _ob_self.newFileSeqWriter(_ob_a0, _ob_a1);
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}

		public virtual void  free()
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						// free has no result, so a normal reply returns straight after _invoke.
						_ob_os = _request("free", true);
						_ob_is = _invoke(_ob_os);
						return ;
					}
					catch (BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException _ob_ax)
					{
						System.String _ob_id = _ob_ax.Id;
                        _ob_is = _ob_ax.InputStream;
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					catch (RemarshalException)
					{
						continue;
					}
					finally
					{
						_releaseReply(_ob_is);
					}
				}
				else 
				{
					ServantObject _ob_so = _servant_preinvoke("free", _ob_opsClass);
					if (_ob_so == null)
						continue;
					FileTransferOperations _ob_self = (FileTransferOperations) _ob_so.servant;
					try
					{
						_ob_self.free();
						return ;
					}
					finally
					{
						_servant_postinvoke(_ob_so);
					}
				}
			}
		}
		/// <summary>
		/// The single repository id this stub reports through _ids.
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAftp/FileTransfer:3.0"};
		
		/// <summary>
		/// The operations type given to _servant_preinvoke on every collocated path.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(FileTransferOperations);
	}
}
