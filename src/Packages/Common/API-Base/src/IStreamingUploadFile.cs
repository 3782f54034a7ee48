namespace BusinessObjects.Enterprise.Infostore
{
	/// <summary>
	/// Interface for streaming up a file
	/// </summary>
	public interface IStreamingUploadFile
	{
		/// <summary>
		/// Writes or appends the passed data to the file. If this method is being called for the first time, the file will be opened for writing/appending and
		/// will be created if it does not exist
		/// </summary>
		/// <param name="stream">the byte array to write.</param>
		bool putContent(byte[] stream);

		/// <summary>
		/// Writes or appends the passed data to the file. If this method is being called for the first time, the file will be opened for writing/appending and
		/// will be created if it does not exist
		/// </summary>
		/// <param name="stream">the byte array to write.</param>
		/// <param name="offset">the start index in the byte array of the data to write </param>
		/// <param name="length">the number of bytes to write to; this is not the end index</param>
		bool putContent(byte[] stream, int offset, int length);

		/// <summary>
		/// Writes or appends the passed data to the file. If this method is being called for the first time, the file will be opened for writing/appending and
		/// will be created if it does not exist
		/// </summary>
		/// <param name="stream">the input stream to read from</param>
		long putContent(System.IO.Stream stream);
	}
}
