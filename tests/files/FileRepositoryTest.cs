// The file repository's own calls (IFileRepository from GetService("Input.fileserver", "FileStoreV2")) against the
// stand-in file repository server (stubs/FileServer.cs) that the stand-in CMS at MACHINE registers.
using System;
using System.IO;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Framework;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// Each test logs on in SetUp and logs off in TearDown, so every test gets its own session and
	/// repository service, and most tests work under a fresh folder from folder(), so files left by
	/// earlier runs do not change their counts or listings.
	/// </summary>
	[TestFixture]
	public class FileRepositoryTest : CrystalTestCase
	{
		private IEnterpriseSession m_session;
		private IFileRepository m_frs;

		public FileRepositoryTest()
		{
			m_testCaseName = "FileRepositoryTest";
		}

		[SetUp]
		public void logon()
		{
			m_session = Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
			// The service is asked for by name and kind and cast to IFileRepository, so a service
			// of another type fails here with InvalidCastException before any test runs.
			m_frs = (IFileRepository) m_session.GetService("Input.fileserver", "FileStoreV2");
		}

		[TearDown]
		public void logoff()
		{
			m_session.Logoff();
		}

		/// <summary>Bytes 0, 1, 2, ... (mod 251) of a length.</summary>
		internal static byte[] content(int length)
		{
			// Because 251 does not divide 65536, the pattern shifts at each 64 KB boundary (byte
			// 65536 is 65536 - 251*261 = 25, not 0), so a chunk that is repeated, dropped or out
			// of order fails the comparison.
			byte[] b = new byte[length];
			for (int i = 0; i < length; i++)
				b[i] = (byte) (i % 251);
			return b;
		}

		[Test]
		public void UploadCountListDownload()
		{
			string folder = this.folder();
			// Count and size are read before the upload, and the asserts are made relative to
			// them, so other files already in the repository do not matter.
			int count = m_frs.Count;
			long total = m_frs.TotalSize;
			Assert.AreEqual("Input", m_frs.Name);
			Assert.AreEqual(folder + "a.bin", m_frs.put(content(70000), folder + "a.bin").commit());
			Assert.AreEqual(count + 1, m_frs.Count);
			Assert.IsFalse(m_frs.exists(folder + "b.txt"));
			Assert.AreEqual(total + 70000, m_frs.TotalSize);
			Assert.IsTrue(m_frs.exists("frs://Input" + folder + "a.bin"));
			m_frs.put(new byte[1], folder + "b.txt").commit();
			Assert.AreEqual(2, m_frs.listing(folder).Length);
			IFileEntry[] entries = m_frs.listing(folder + "*.bin");
			Assert.AreEqual(1, entries.Length);
			Assert.AreEqual("a.bin", entries[0].getFilename());
			Assert.AreEqual(70000, entries[0].getSize());
			MemoryStream back = new MemoryStream();
			m_frs.get_Renamed("frs://Input" + folder + "a.bin").download(back).commit();
			CollectionAssert.AreEqual(content(70000), back.ToArray());
		}

		private string folder()
		{
			// The "N" format gives 32 hex digits with no hyphens, so each call names a folder no
			// earlier call used.
			return "/test-" + Guid.NewGuid().ToString("N") + "/";
		}

		[Test]
		public void StreamingUploadSendsPutContentThenTheStream()
		{
			IPutStreamTx tx = m_frs.putUnique(0, new MemoryStream(content(70000)), folder(), "up", "bin");
			// The two bytes from putContent are expected ahead of the 70000 streamed bytes, which
			// is why the buffer below holds 70002 and the stream is compared from offset 2.
			tx.putContent(new byte[] { 7, 7 });
			string id = (string) tx.commit();
			StringAssert.EndsWith(".bin", id);
			StringAssert.StartsWith("up", id.Substring(id.LastIndexOf('/') + 1));
			byte[] back = new byte[70002];
			m_frs.get_Renamed(id).download(back).commit();
			Assert.AreEqual(new byte[] { 7, 7 }, new byte[] { back[0], back[1] });
			CollectionAssert.AreEqual(content(70000), new ArraySegment<byte>(back, 2, 70000));
		}

		[Test]
		public void RoundTripAtTheChunkBoundaries()
		{
			string dir = folder();
			// The sizes cover empty, one byte, one short of a 64 KB chunk, exactly one chunk, one
			// over, and two chunks plus a byte; each is stored under its own size as the file
			// name.
			foreach (int size in new int[] { 0, 1, 65535, 65536, 65537, 2 * 65536 + 1 })
			{
				m_frs.put(content(size), dir + size).commit();
				IFileRepositoryObject o = m_frs.get_Renamed(dir + size);
				Assert.AreEqual(size, o.Size);
				MemoryStream back = new MemoryStream();
				o.download(back).commit();
				CollectionAssert.AreEqual(content(size), back.ToArray(), "size " + size);
			}
		}

		/// <summary>The reader hands out chunks of the partial max length (64 KB unless set), the last one
		/// short; once all bytes are read there is no next chunk.</summary>
		[Test]
		public void ChunkedReadStopsAtTheEndOfTheFile()
		{
			string name = folder() + "f";
			m_frs.put(content(2 * 65536 + 1), name).commit();
			foreach (int chunk in new int[] { 0, 1000, 65535 })
			{
				IStreamingSupport reader = m_frs.get_Renamed(name).getStreamingSupport(chunk);
				MemoryStream back = new MemoryStream();
				// For 131073 bytes, chunk 0 gives 65536, 65536, 1, and chunk 1000 gives 131 reads
				// of 1000 and a last one of 73.
				int max = chunk == 0 ? 65536 : chunk;
				while (reader.hasNext())
				{
					byte[] b = reader.next();
					Assert.AreEqual(Math.Min(max, 2 * 65536 + 1 - back.Length), b.Length);
					back.Write(b, 0, b.Length);
				}
				// After hasNext turns false, a further next throws rather than returning an empty
				// chunk.
				Assert.Throws<SDKException.EndOfFileException>(delegate { reader.next(); });
				reader.close();
				CollectionAssert.AreEqual(content(2 * 65536 + 1), back.ToArray());
			}
		}

		[Test]
		public void TooSmallBufferIsRefused()
		{
			string name = folder() + "f";
			m_frs.put(content(10), name).commit();
			Assert.Throws<SDKException.StreamReadException>(delegate { m_frs.get_Renamed(name).download(new byte[9]).commit(); });
		}

		[Test]
		public void DestroyedUploadLeavesNoFile()
		{
			string name = folder() + "f";
			// The upload is destroyed instead of committed, so the file must not exist afterwards.
			m_frs.put(content(10), name).destroy();
			Assert.IsFalse(m_frs.exists(name));
		}

		[Test]
		public void CopyReplacesOnlyWhenAskedAndRemoveDeletes()
		{
			string dir = folder();
			m_frs.put(content(5), dir + "a").commit();
			m_frs.put(content(9), dir + "b").commit();
			// Copying onto an existing file with replace false is refused; with true it returns
			// the target name, and the target then has a's 5 bytes.
			Assert.Throws<SDKServerException>(delegate { m_frs.copy("frs://Input" + dir + "a", dir + "b", false).commit(); });
			Assert.AreEqual(dir + "b", m_frs.copy("frs://Input" + dir + "a", dir + "b", true).commit());
			Assert.AreEqual(5, m_frs.get_Renamed(dir + "b").Size);
			m_frs.remove(dir + "a").commit();
			Assert.IsFalse(m_frs.exists(dir + "a"));
			Assert.Throws<SDKServerException>(delegate { m_frs.get_Renamed(dir + "a").download(new MemoryStream()); });
		}
	}
}
