// Java support helpers of the SDK (stream reads with -1 at end, file length, stack traces) over SupportClassCELIB.
using System.IO;

public class SupportClassSDK : BusinessObjects.Enterprise.Lib.SupportClassCELIB
{
	public static int ReadInput(Stream sourceStream, ref byte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		int bytesRead = sourceStream.Read(target, start, count);
		return bytesRead == 0 ? -1 : bytesRead;
	}

	public static long FileLength(FileInfo file)
	{
		file.Refresh();
		return file.Exists ? file.Length : 0;
	}

	public static void WriteStackTrace(System.Exception throwable, TextWriter stream)
	{
		stream.Write(throwable.ToString());
		stream.Flush();
	}
}
