// The files of an info object in the file repository (Internal.Files and its file classes).
using System.IO;
using BusinessObjects.Enterprise.Properties;

namespace BusinessObjects.Enterprise.Infostore
{
	public interface IFiles : System.Collections.IEnumerable
	{
		IFile this[int index] {get;set;}
		int Count {get;}
		string FrsPathUrl {get;}
		IProperties Properties {get;}
		IFiles Copy(string destPath);
		ILocalFile AddUniqueFile(byte[] stream);
		ILocalFile AddUniqueFile(string filePath, bool deleteLocalFile);
		IFile ReplaceUnique(int index, string filePath, bool deleteLocalFile);
		void Commit();
		void Abort();
	}

	public interface IFile
	{
		string Name {get;}
		long Size {get;}
		void Commit();
		void Abort();
	}

	public interface IRemoteFile : IFile
	{
		string URL {get;}
		string FilePath {get;}
		string RootPath {get;}
		string LocalFilePath {get;}
		IStreamingFile StreamingFile {get;}
		bool download(string localFile);
		bool download(byte[] stream);
		bool overwrite(string localFile);
		bool overwrite(byte[] stream);
		IStreamingDownloadFile getStreamingDownloadFile(int chunkSize);
		IStreamingUploadFile getStreamingUploadFile();
		IStreamingUploadFile getStreamingUploadFile(long size);
	}

	public interface ILocalFile : IFile
	{
		FileInfo File {get;}
		Stream InputStream {get;}
		Stream OutputStream {get;}
		string getLocalFile();
	}
}
