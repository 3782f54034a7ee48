/*
 * Client-side proxy for a remote sequential file reader. Each method forwards one IDL operation
 * either through the ORB or, when the servant lives in the same process, straight to that servant.
 * Every method runs the same loop. If _is_local() is false, it marshals the arguments into a
 * request, invokes it and unmarshals the reply. A RemarshalException starts the attempt over, and
 * a user exception is rethrown as the oca_abuse type or as a CORBA UNKNOWN. In the colocated
 * branch the method gets the servant from _servant_preinvoke, casts it to FileSeqReaderOperations
 * and pairs the call with _servant_postinvoke. The stub declares no instance fields, only the
 * static id array and the operations type.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp 
{
	using System;
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	using ApplicationException = BusinessObjects.ThirdParty.OMG.CORBA.portable.ApplicationException;
	using oca_abuseHelper = BusinessObjects.Enterprise.OcaFramework.Oca.oca_abuseHelper;
	
	

    internal class _FileSeqReaderStub:BusinessObjects.ThirdParty.OMG.CORBA.portable.ObjectImpl, FileSeqReader
	{
		
		/// <summary>
		/// Returns the shared static array itself, so a caller that writes into it changes the ids
		/// seen through every instance of this stub.
		/// </summary>
		public override System.String[] _ids()
		{
			return _ob_ids_;
		}
		
		// Constructors
		public _FileSeqReaderStub()
		{
		}
		
		#region FileSeqReader Members

		public virtual int getSize()
		{
			
			// The loop exists only for retries. A RemarshalException in the remote path or a null
			// servant in the local path both go back to the _is_local() check, which can choose
			// the other branch on the next pass.
			while (true)
			{
				// Locality is decided again on each attempt. A remote call goes through the ORB;
				// otherwise control falls through to the direct servant call below.
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						// The true argument marks the request as expecting a reply. getSize has no
						// arguments, so the request is invoked right after it is created.
						_output = this._request("getSize", true);
						_input = this._invoke(_output);
						// The reply body is a single IDL long, read as a 32-bit int.
						return _input.read_long();
					}
					catch (RemarshalException)
					{
						// The ORB signals that the request must be built again. The finally block
						// still releases any reply before the loop marshals a fresh request.
						continue;
					}
					catch (ApplicationException _ex)
					{
						// Id holds the repository id of the user exception, and the carried stream
						// is positioned at the exception body so the matching helper can unmarshal
						// it.
						System.String _id = _ex.Id;
						_input = _ex.InputStream;
						// oca_abuse is the only user exception this stub unmarshals; any other id
						// is reported as a CORBA UNKNOWN that names it.
						if (_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_input);
						else
							throw new BusinessObjects.ThirdParty.OMG.CORBA.UNKNOWN("Unexpected User Exception: " + _id);
					}
					finally
					{
						// Runs on every exit from the try, including the return and both rethrows.
						// _input is still null if _invoke threw before a reply arrived.
						this._releaseReply(_input);
					}
				}
				// Asks the ORB for the colocated servant, checked against _ob_opsClass. A null
				// result means the direct call cannot be made on this pass, so the loop retries.
				ServantObject _so = _servant_preinvoke("getSize", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					// The servant is called as a plain method, so the result is returned without
					// marshalling.
					return _self.getSize();
				}
				finally
				{
					// A successful _servant_preinvoke must be matched by _servant_postinvoke,
					// including when the servant throws.
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// Same remote/local loop as getSize; here the reply carries one IDL boolean.
		/// </summary>
		public virtual bool eof()
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("eof", true);
						_input = this._invoke(_output);
						return _input.read_boolean();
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
				ServantObject _so = _servant_preinvoke("eof", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					return _self.eof();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// No reply data is read. A successful _invoke is the whole result, and failures arrive as
		/// exceptions.
		/// </summary>
		public virtual void rewind()
		{			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("rewind", true);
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
				ServantObject _so = _servant_preinvoke("rewind", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					_self.rewind();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				// The local branch of a void operation has no value to return from its try, so it
				// leaves the loop with break once postinvoke has run.
				break;
			}
		}

		public virtual void seek(int _ob_a0)
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("seek", true);
						// The int argument is written as one IDL long after the request header and
						// before _invoke. The local branch passes it to the servant unchanged.
						_output.write_long(_ob_a0);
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
				ServantObject _so = _servant_preinvoke("seek", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					_self.seek(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				break;
			}
		}

		/// <summary>
		/// The reply is one IDL long, read the same way as in getSize.
		/// </summary>
		public virtual int tell()
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("tell", true);
						_input = this._invoke(_output);
						return _input.read_long();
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
				ServantObject _so = _servant_preinvoke("tell", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					return _self.tell();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// The request and the servant lookup both use the operation name "lock", while the C#
		/// method on the stub and on the servant is lock_Renamed.
		/// </summary>
		public virtual void lock_Renamed(int _ob_a0) 
		{			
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
				ServantObject _so = _servant_preinvoke("lock", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					_self.lock_Renamed(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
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
						// Mirrors lock: one int is written as an IDL long, and no reply data is
						// read.
						_output.write_long(_ob_a0);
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
				ServantObject _so = _servant_preinvoke("unlock", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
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

		public virtual System.String getContentImmediateString()
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("getContentImmediateString", true);
						_input = this._invoke(_output);
						// The reply is an IDL wide string, read with read_wstring.
						return _input.read_wstring();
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
				ServantObject _so = _servant_preinvoke("getContentImmediateString", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					return _self.getContentImmediateString();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		public virtual System.Byte[] getContentImmediate()
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("getContentImmediate", true);
						_input = this._invoke(_output);
						// byteStreamHelper unmarshals the byte sequence from the reply; the wire
						// layout is defined by that helper.
						return byteStreamHelper.read(_input);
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
				ServantObject _so = _servant_preinvoke("getContentImmediate", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					return _self.getContentImmediate();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		public virtual System.Int16 setPartialMaxLength(System.Int16 _ob_a0)
		{
			
			while (true)
			{
				if (! _is_local())
				{
					OutputStream _output = null;
					InputStream _input = null;
					try
					{
						_output = this._request("setPartialMaxLength", true);
						// The Int16 argument goes out as an IDL short, and the short in the reply
						// is returned as it comes; its meaning is decided by the servant.
						_output.write_short(_ob_a0);
						_input = this._invoke(_output);
						return _input.read_short();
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
				ServantObject _so = _servant_preinvoke("setPartialMaxLength", _ob_opsClass);
				if (_so == null)
					continue;
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					return _self.setPartialMaxLength(_ob_a0);
				}
				finally
				{
					_servant_postinvoke(_so);
				}
			}
		}

		/// <summary>
		/// Void operation with no arguments, following the same flow as rewind.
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
				FileSeqReaderOperations _self = (FileSeqReaderOperations) _so.servant;
				try
				{
					_self.free();
				}
				finally
				{
					_servant_postinvoke(_so);
				}
				// Ends the loop after a completed local call, as in rewind.
				break;
			}
		}
		#endregion
		/// <summary>
		/// The single repository id for this interface, returned by _ids().
		/// </summary>
		private static readonly System.String[] _ob_ids_ = new System.String[]{"IDL:OCA/OCAftp/FileSeqReader:3.0"};
		/// <summary>
		/// Passed to _servant_preinvoke so the ORB can check that a colocated servant implements
		/// FileSeqReaderOperations before the cast below it runs.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(FileSeqReaderOperations);
	}
}
