using System;

namespace BusinessObjects.Enterprise.FileRepository.Internal
{
    /// <summary>A file transfer operation with the file repository; commit() carries it out.</summary>
    public interface IFileTx
    {
        Object Source { get; }
        Object Destination { get; }
        Object commit();
        void destroy();
    }

    /// <summary>A download into a caller's stream.</summary>
    public interface IGetStreamTx : IFileTx
    {
        long Size { get; }
    }

    /// <summary>An upload from a stream that also takes content piece by piece.</summary>
    public interface IPutStreamTx : IFileTx
    {
        long Size { get; }
        void putContent(byte[] stream);
        void putContent(byte[] stream, int off, int len);
        long putContent(System.IO.Stream stream);
    }

    /// <summary>Reads a repository file chunk by chunk.</summary>
    public interface IStreamingSupport
    {
        long Size { get; }
        bool hasNext();
        byte[] next();
        void close();
    }

    /// <summary>An entry of a file repository listing.</summary>
    public interface IFileEntry
    {
        String getFilename();
        bool isDirectory();
        int getSize();
    }
}
