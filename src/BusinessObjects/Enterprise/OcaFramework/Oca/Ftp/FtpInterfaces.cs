// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.Ftp
{
	/// <summary>
	/// Joins FileTransferOperations with the CORBA Object and IDLEntity interfaces, as the reader
	/// and writer below do too.
	/// </summary>
	internal interface FileTransfer : FileTransferOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Hands out a reader or a writer for a string argument. The writer also takes a
	/// file_write_mode.
	/// </summary>
	internal interface FileTransferOperations
	{
		string versionInfo();
		string getVersion();
		float getSchema();
		/// <summary>
		/// Each interface in this namespace ends with free().
		/// </summary>
		FileSeqReader newFileSeqReader(string _ob_a0);
		FileSeqWriter newFileSeqWriter(string _ob_a0, file_write_mode _ob_a1);
		void free();
	}
	internal interface FileSeqReader : FileSeqReaderOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Reads at an int position: seek and tell set and report it, and rewind and eof work with it
	/// too. Content comes either as a string or as bytes.
	/// </summary>
	internal interface FileSeqReaderOperations
	{
		int getSize();
		bool eof();
		void rewind();
		void seek(int _ob_a0);
		int tell();
		void lock_Renamed(int _ob_a0);
		void unlock(int _ob_a0);
		string getContentImmediateString();
		byte[] getContentImmediate();
		/// <summary>
		/// Takes and returns a short.
		/// </summary>
		short setPartialMaxLength(short _ob_a0);
		void free();
	}
	internal interface FileSeqWriter : FileSeqWriterOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	/// <summary>
	/// Writes content as a string or as bytes. flush is a separate call.
	/// </summary>
	internal interface FileSeqWriterOperations
	{
		void lock_Renamed(int _ob_a0);
		void unlock(int _ob_a0);
		void flush();
		void putContentString(string _ob_a0);
		void putContent(byte[] _ob_a0);
		void free();
	}
}
