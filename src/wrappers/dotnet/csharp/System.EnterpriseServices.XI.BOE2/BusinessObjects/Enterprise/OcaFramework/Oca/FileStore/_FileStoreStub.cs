/*
 * Client-side proxy for a remote FileStore object. Each public operation bundles three delegates
 * and passes them to _ob_call: one writes its arguments, one reads its reply, and one calls a
 * servant in the same process. _ob_call chooses between sending a request through the ORB and
 * calling the colocated servant directly. It retries whenever the ORB asks for the call to be made
 * again. Out parameters (StringHolder, DoubleHolder) are filled from the reply after the return
 * value, or are set directly by the servant on the local path.
 */
namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	using BusinessObjects.ThirdParty.OMG.CORBA;
	using BusinessObjects.ThirdParty.OMG.CORBA.portable;
	
	/// <summary> Client-side stub for the FileStore interface (OCAfs.idl); strings travel as wstring, as in the Ftp stubs.
	/// </summary>
	internal class _FileStoreStub : ObjectImpl, FileStore
	{
		/// <summary>
		/// The repository id that _ids reports for this reference. The ORB matches it when asked
		/// whether the object supports an interface.
		/// </summary>
		private static readonly string[] _ob_ids_ = new string[]{"IDL:OCA/OCAfs/FileStore:3.0"};
		/// <summary>
		/// Passed to _servant_preinvoke on the colocated path. The servant it returns is then cast
		/// to FileStoreOperations.
		/// </summary>
		public static readonly System.Type _ob_opsClass = typeof(FileStoreOperations);
		
		public override string[] _ids()
		{
			return _ob_ids_;
		}
		
		/// <summary>
		/// Writer marshals an operation's arguments into the request. Reader unmarshals the reply
		/// and returns the result boxed. Local runs the same operation on a colocated servant.
		/// </summary>
		private delegate void Writer(OutputStream _ob_os);
		private delegate object Reader(InputStream _ob_is);
		private delegate object Local(FileStoreOperations _ob_self);
		
		/// <summary>
		/// Returns the boxed result, or null when the reader is null (void operations) or the local
		/// delegate returns null. A null writer means the operation sends no arguments. The loop
		/// only ends by returning or throwing.
		/// </summary>
		private object _ob_call(string _ob_op, Writer _ob_w, Reader _ob_r, Local _ob_l)
		{
			while (true)
			{
				if (!(_is_local()))
				{
					OutputStream _ob_os = null;
					InputStream _ob_is = null;
					try
					{
						// The true argument asks for a reply, so every operation here is two-way,
						// including the void ones.
						_ob_os = _request(_ob_op, true);
						if (_ob_w != null)
							_ob_w(_ob_os);
						_ob_is = _invoke(_ob_os);
						return _ob_r == null ? null : _ob_r(_ob_is);
					}
					catch (RemarshalException)
					{
						// The ORB wants the request sent again. The loop builds a fresh request
						// and runs the writer again, so writers must only read their captured
						// arguments and have no side effects.
						continue;
					}
					catch (ApplicationException _ob_ax)
					{
						string _ob_id = _ob_ax.Id;
						_ob_is = _ob_ax.InputStream;
						// oca_abuse is the only user exception this proxy decodes. Any other
						// exception id becomes a CORBA UNKNOWN carrying that id in its message.
						if (_ob_id.Equals(oca_abuseHelper.id()))
							throw oca_abuseHelper.read(_ob_is);
						throw new UNKNOWN("Unexpected User Exception: " + _ob_id);
					}
					finally
					{
						// Runs on every exit from the remote branch: after the reader has consumed
						// the reply, after an exception, and before a remarshal retry.
						_releaseReply(_ob_is);
					}
				}
				// Colocated path. A null result means no local servant could be obtained. The loop
				// then starts over and checks _is_local again, so the call may go remote.
				ServantObject _ob_so = _servant_preinvoke(_ob_op, _ob_opsClass);
				if (_ob_so == null)
					continue;
				try
				{
					// Arguments and holder objects go to the servant as they are. Out values are
					// set by the servant rather than read from a stream.
					return _ob_l((FileStoreOperations) _ob_so.servant);
				}
				finally
				{
					// Paired with _servant_preinvoke and reached even when the servant throws.
					_servant_postinvoke(_ob_so);
				}
			}
		}
		
		public virtual string versionInfo() { return (string) _ob_call("versionInfo", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.versionInfo()); }
		public virtual string getVersion() { return (string) _ob_call("getVersion", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.getVersion()); }
		public virtual float getSchema() { return (float) _ob_call("getSchema", null, _ob_is => _ob_is.read_float(), _ob_self => _ob_self.getSchema()); }
		public virtual string getLogicalName() { return (string) _ob_call("getLogicalName", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.getLogicalName()); }
		public virtual string getRootPath() { return (string) _ob_call("getRootPath", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.getRootPath()); }
		public virtual string getTempPath() { return (string) _ob_call("getTempPath", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.getTempPath()); }
		public virtual string getLocalHostname() { return (string) _ob_call("getLocalHostname", null, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.getLocalHostname()); }
		public virtual bool exists(string _ob_a0) { return (bool) _ob_call("exists", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => _ob_is.read_boolean(), _ob_self => _ob_self.exists(_ob_a0)); }
		public virtual bool isDir(string _ob_a0) { return (bool) _ob_call("isDir", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => _ob_is.read_boolean(), _ob_self => _ob_self.isDir(_ob_a0)); }
		public virtual bool isFile(string _ob_a0) { return (bool) _ob_call("isFile", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => _ob_is.read_boolean(), _ob_self => _ob_self.isFile(_ob_a0)); }
		public virtual FileProp[] listing(string _ob_a0) { return (FileProp[]) _ob_call("listing", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => FilePropSeqHelper.read(_ob_is), _ob_self => _ob_self.listing(_ob_a0)); }
		/// <summary>
		/// The wire operation name is "get", not the C# method name.
		/// </summary>
		public virtual Ftp.FileSeqReader get_Renamed(string _ob_a0) { return (Ftp.FileSeqReader) _ob_call("get", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => Ftp.FileSeqReaderHelper.read(_ob_is), _ob_self => _ob_self.get_Renamed(_ob_a0)); }
		
		public virtual Ftp.FileSeqWriter put(string _ob_a0, double _ob_a1, StringHolder _ob_ah2)
		{
			// The reply is read in IDL order: the returned writer first, then the out string,
			// which is stored into the caller's holder before the writer is returned.
			return (Ftp.FileSeqWriter) _ob_call("put", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_double(_ob_a1); }, _ob_is => { Ftp.FileSeqWriter _ob_r = Ftp.FileSeqWriterHelper.read(_ob_is); _ob_ah2.value_Renamed = _ob_is.read_wstring(); return _ob_r; }, _ob_self => _ob_self.put(_ob_a0, _ob_a1, _ob_ah2));
		}
		
		public virtual Ftp.FileSeqWriter putUnique(string _ob_a0, string _ob_a1, string _ob_a2, double _ob_a3, StringHolder _ob_ah4)
		{
			return (Ftp.FileSeqWriter) _ob_call("putUnique", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_wstring(_ob_a1); _ob_os.write_wstring(_ob_a2); _ob_os.write_double(_ob_a3); }, _ob_is => { Ftp.FileSeqWriter _ob_r = Ftp.FileSeqWriterHelper.read(_ob_is); _ob_ah4.value_Renamed = _ob_is.read_wstring(); return _ob_r; }, _ob_self => _ob_self.putUnique(_ob_a0, _ob_a1, _ob_a2, _ob_a3, _ob_ah4));
		}
		
		public virtual Ftp.FileSeqWriter checkout(string _ob_a0, double _ob_a1) { return (Ftp.FileSeqWriter) _ob_call("checkout", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_double(_ob_a1); }, _ob_is => Ftp.FileSeqWriterHelper.read(_ob_is), _ob_self => _ob_self.checkout(_ob_a0, _ob_a1)); }
		/// <summary>
		/// Void operations pass a null reader, and their local delegate returns null only to fit
		/// the Local signature.
		/// </summary>
		public virtual void remove(string _ob_a0) { _ob_call("remove", _ob_os => _ob_os.write_wstring(_ob_a0), null, _ob_self => { _ob_self.remove(_ob_a0); return null; }); }
		public virtual void copy(string _ob_a0, string _ob_a1, bool _ob_a2) { _ob_call("copy", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_wstring(_ob_a1); _ob_os.write_boolean(_ob_a2); }, null, _ob_self => { _ob_self.copy(_ob_a0, _ob_a1, _ob_a2); return null; }); }
		public virtual Int64sWire size(string _ob_a0) { return (Int64sWire) _ob_call("size", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => Int64sWireHelper.read(_ob_is), _ob_self => _ob_self.size(_ob_a0)); }
		public virtual Int64sWire bytes() { return (Int64sWire) _ob_call("bytes", null, _ob_is => Int64sWireHelper.read(_ob_is), _ob_self => _ob_self.bytes()); }
		/// <summary>
		/// IDL long is 32 bits and is read with read_long into a C# int.
		/// </summary>
		public virtual int counts() { return (int) _ob_call("counts", null, _ob_is => _ob_is.read_long(), _ob_self => _ob_self.counts()); }
		public virtual int subCounts(string _ob_a0, bool _ob_a1) { return (int) _ob_call("subCounts", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_boolean(_ob_a1); }, _ob_is => _ob_is.read_long(), _ob_self => _ob_self.subCounts(_ob_a0, _ob_a1)); }
		
		public virtual void diskUsageInfo(DoubleHolder _ob_ah0, DoubleHolder _ob_ah1, DoubleHolder _ob_ah2)
		{
			// There is no return value. The reader fills the three holders in reply order (first,
			// second, third double) and returns null.
			_ob_call("diskUsageInfo", null, _ob_is => { _ob_ah0.value_Renamed = _ob_is.read_double(); _ob_ah1.value_Renamed = _ob_is.read_double(); _ob_ah2.value_Renamed = _ob_is.read_double(); return null; }, _ob_self => { _ob_self.diskUsageInfo(_ob_ah0, _ob_ah1, _ob_ah2); return null; });
		}
		
		public virtual Int64sWire getLastModifiedTime(string _ob_a0) { return (Int64sWire) _ob_call("getLastModifiedTime", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => Int64sWireHelper.read(_ob_is), _ob_self => _ob_self.getLastModifiedTime(_ob_a0)); }
		/// <summary>
		/// The time value is marshalled through its helper, after the path string.
		/// </summary>
		public virtual void setLastModifiedTime(string _ob_a0, Int64sWire _ob_a1) { _ob_call("setLastModifiedTime", _ob_os => { _ob_os.write_wstring(_ob_a0); Int64sWireHelper.write(_ob_os, _ob_a1); }, null, _ob_self => { _ob_self.setLastModifiedTime(_ob_a0, _ob_a1); return null; }); }
		public virtual string manageLocalFileReader(string _ob_a0) { return (string) _ob_call("manageLocalFileReader", _ob_os => _ob_os.write_wstring(_ob_a0), _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.manageLocalFileReader(_ob_a0)); }
		public virtual string manageLocalFileWriter(string _ob_a0, string _ob_a1, bool _ob_a2) { return (string) _ob_call("manageLocalFileWriter", _ob_os => { _ob_os.write_wstring(_ob_a0); _ob_os.write_wstring(_ob_a1); _ob_os.write_boolean(_ob_a2); }, _ob_is => _ob_is.read_wstring(), _ob_self => _ob_self.manageLocalFileWriter(_ob_a0, _ob_a1, _ob_a2)); }
		public virtual void freeLocalFileReader(string _ob_a0) { _ob_call("freeLocalFileReader", _ob_os => _ob_os.write_wstring(_ob_a0), null, _ob_self => { _ob_self.freeLocalFileReader(_ob_a0); return null; }); }
		public virtual void freeLocalFileWriter(string _ob_a0) { _ob_call("freeLocalFileWriter", _ob_os => _ob_os.write_wstring(_ob_a0), null, _ob_self => { _ob_self.freeLocalFileWriter(_ob_a0); return null; }); }
		/// <summary>
		/// Sends no arguments and reads no result. The call still waits for the reply, because
		/// every request here expects one.
		/// </summary>
		public virtual void free() { _ob_call("free", null, null, _ob_self => { _ob_self.free(); return null; }); }
	}
}
