// The signature and operations interfaces of the IDL interfaces of this module, as their stubs implement them.
namespace BusinessObjects.Enterprise.OcaFramework.Oca.FileStore
{
	/// <summary>
	/// Joins FileStoreOperations with the CORBA Object and IDLEntity interfaces.
	/// </summary>
	internal interface FileStore : FileStoreOperations, BusinessObjects.ThirdParty.OMG.CORBA.Object, BusinessObjects.ThirdParty.OMG.CORBA.portable.IDLEntity
	{
	}
	internal interface FileStoreOperations
	{
		string getLocalHostname();
		string getLogicalName();
		string getRootPath();
		float getSchema();
		string getTempPath();
		string getVersion();
		/// <summary>
		/// 64-bit quantities such as bytes, size and getLastModifiedTime travel as Int64sWire,
		/// while counts and subCounts are plain ints.
		/// </summary>
		Int64sWire bytes();
		/// <summary>
		/// checkout, put and putUnique return an Ftp.FileSeqWriter, and get_Renamed returns an
		/// Ftp.FileSeqReader.
		/// </summary>
		Ftp.FileSeqWriter checkout(string p0, double p1);
		void copy(string p0, string p1, bool p2);
		int counts();
		/// <summary>
		/// Passes three doubles back through DoubleHolder parameters instead of a return value.
		/// </summary>
		void diskUsageInfo(BusinessObjects.ThirdParty.OMG.CORBA.DoubleHolder p0, BusinessObjects.ThirdParty.OMG.CORBA.DoubleHolder p1, BusinessObjects.ThirdParty.OMG.CORBA.DoubleHolder p2);
		bool exists(string p0);
		void free();
		void freeLocalFileReader(string p0);
		void freeLocalFileWriter(string p0);
		Ftp.FileSeqReader get_Renamed(string p0);
		Int64sWire getLastModifiedTime(string p0);
		bool isDir(string p0);
		bool isFile(string p0);
		FileProp[] listing(string p0);
		/// <summary>
		/// The manageLocalFile methods return strings. The freeLocalFile methods each take a
		/// string.
		/// </summary>
		string manageLocalFileReader(string p0);
		string manageLocalFileWriter(string p0, string p1, bool p2);
		/// <summary>
		/// put and putUnique also pass a string back through a StringHolder beside the returned
		/// writer.
		/// </summary>
		Ftp.FileSeqWriter put(string p0, double p1, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p2);
		Ftp.FileSeqWriter putUnique(string p0, string p1, string p2, double p3, BusinessObjects.ThirdParty.OMG.CORBA.StringHolder p4);
		void remove(string p0);
		void setLastModifiedTime(string p0, Int64sWire p1);
		Int64sWire size(string p0);
		int subCounts(string p0, bool p1);
		string versionInfo();
	}
}
