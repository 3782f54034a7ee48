namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Interface for streaming a file
	/// </summary>
	public interface IStreamingFile
	{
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
		/// Callers should use hasNextChunk() to see if there are any more chunks before
		/// calling this method.
		/// </summary>
		/// <returns>the next available byte array from the file</returns>
		byte[] nextChunk();

		/// <summary>
		/// Close the file.
		/// </summary>
		void closeFile();
	}
}
