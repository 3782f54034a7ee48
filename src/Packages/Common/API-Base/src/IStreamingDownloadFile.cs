using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.OcaFramework.Oca;

namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Interface for streaming down a file.
	/// </summary>
	public interface IStreamingDownloadFile
	{
		/// <summary>
		/// File size in bytes
		/// </summary>
		long Size {get;}

		/// <summary>
		/// Opens up the file to be read
		/// </summary>
		void openFile();

		/// <summary>
		/// Returns whether the file has a next chunk.
		/// </summary>
		/// <returns>true if nextChunk() has more data; false otherwise</returns>
		bool hasNextChunk();

		/// <summary>
		/// Reads the next chunk of the file.
		/// </summary>
		/// <returns>the next available byte array from the file</returns>
		byte[] nextChunk();

		/// <summary>
		/// Close the file.
		/// </summary>
		void closeFile();
	}
}
