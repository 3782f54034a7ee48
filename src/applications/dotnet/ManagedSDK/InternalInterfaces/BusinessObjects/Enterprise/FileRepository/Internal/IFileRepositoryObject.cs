/*
 * Describes the file repository as two interfaces. IFileRepository works by path or URL:
 * get_Renamed and checkout hand back an IFileRepositoryObject, and its put, putUnique, remove and
 * copy return an IFileTx transaction. IFileRepositoryObject then works on that one file through
 * the same transaction types. Stream overloads return the narrower IGetStreamTx or IPutStreamTx.
 * getStreamingSupport gives chunked reading instead.
 */
using System;
using System.IO;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    /// <summary>A file or directory of the file repository, opened for reading or checked out.</summary>
    public interface IFileRepositoryObject
    {
        string URL { get; }
        bool Directory { get; }
        bool Readable { get; }
        bool Writable { get; }
        long Size { get; }
        string RootPath { get; }
        string RemoteFilePath { get; }
        string LocalFilePath { get; }
        IFileTx download(string filename);
        IFileTx download(byte[] stream);
        /// <summary>
        /// Only the Stream overload returns IGetStreamTx; the filename and byte[] overloads return
        /// a plain IFileTx.
        /// </summary>
        IGetStreamTx download(Stream stream);
        IFileTx overwrite(string filename);
        IFileTx overwrite(byte[] stream);
        /// <summary>
        /// The Stream overload needs the size up front and returns IPutStreamTx. overwrite(long
        /// size) takes a size alone, with no content source.
        /// </summary>
        IPutStreamTx overwrite(Stream stream, long size);
        IFileTx overwrite(long size);
        IFileTx remove();
        IFileTx copy(string destPath);
        /// <summary>
        /// chunkSize sets the size of the pieces the returned IStreamingSupport yields.
        /// </summary>
        IStreamingSupport getStreamingSupport(int chunkSize);
    }

    /// <summary>The file repository server (FileStore) as the SDK sees it.</summary>
    public interface IFileRepository
    {
        string Name { get; }
        int Count { get; }
        long TotalSize { get; }
        IFileEntry[] listing(string filter);
        bool exists(string fileurl);
        IFileRepositoryObject get_Renamed(string fileurl);
        IFileRepositoryObject checkout(string fileurl);
        IFileTx put(string filename, string destPath);
        IFileTx put(byte[] stream, string destFilePath);
        IFileTx put(long size, string destFilePath);
        IFileTx put(long size, Stream stream, string destFilePath);
        /// <summary>
        /// The putUnique overloads take a folder, prefix and extension instead of a full
        /// destination path. They mirror the four put overloads.
        /// </summary>
        IFileTx putUnique(string filename, string destFolderPath, string prefix, string ext);
        IFileTx putUnique(byte[] stream, string destFolderPath, string prefix, string ext);
        IFileTx putUnique(long size, string destFolderPath, string prefix, string ext);
        IPutStreamTx putUnique(long size, Stream stream, string destFolderPath, string prefix, string ext);
        IFileTx remove(string fileurl);
        /// <summary>
        /// bReplace is the only overwrite switch among the copy operations;
        /// IFileRepositoryObject.copy has none.
        /// </summary>
        IFileTx copy(string srcFrsPath, string destPath, bool bReplace);
    }
}
