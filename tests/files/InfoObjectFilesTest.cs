// The files of an info object (IInfoObject.Files) through the SDK's public calls, against the stand-in CMS and
// its file repository server (stubs/FileServer.cs): add, commit, download, overwrite, copy, remove.
using System;
using System.IO;
using BusinessObjects.Enterprise.FileRepository.Internal;
using BusinessObjects.Enterprise.Framework;
using BusinessObjects.Enterprise.Infostore;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Test
{
	/// <summary>
	/// SetUp picks a new temporary path for each test, and TearDown deletes it; File.Delete does
	/// not throw when the file is already gone.
	/// </summary>
	[TestFixture]
	public class InfoObjectFilesTest : CrystalTestCase
	{
		private IEnterpriseSession m_session;
		private IInfoStore m_infoStore;
		private IFileRepository m_frs;
		private string m_local;

		public InfoObjectFilesTest()
		{
			m_testCaseName = "InfoObjectFilesTest";
		}

		[SetUp]
		public void logon()
		{
			m_session = Factory.GetSessionMgr().Logon(getParameter("USERNAME"), getParameter("PASSWORD"), getParameter("MACHINE"), getParameter("AUTHTYPE"));
			m_infoStore = (IInfoStore) m_session.GetService("InfoStore");
			m_frs = (IFileRepository) m_session.GetService("Input.fileserver", "FileStoreV2");
			m_local = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		}

		[TearDown]
		public void logoff()
		{
			m_session.Logoff();
			File.Delete(m_local);
		}

		/// <summary>A new committed object holding one file of the content given.</summary>
		private IInfoObject addObject(byte[] content)
		{
			File.WriteAllBytes(m_local, content);
			IInfoObjects objects = m_infoStore.NewInfoObjectCollection();
			// The title gets a GUID so each test's object is new, and the local file at m_local is
			// the source AddUniqueFile reads.
			IInfoObject o = objects.Add("WeltaRen.Folder");
			o.Title = "files " + Guid.NewGuid();
			o.Files.AddUniqueFile(m_local, false);
			m_infoStore.Commit(objects);
			return o;
		}

		private IInfoObjects query(int id)
		{
			// Each test re-queries by id, so the asserts read the files as stored after Commit,
			// not the objects still in memory.
			return m_infoStore.Query("SELECT SI_ID, SI_NAME, SI_FILES FROM CI_INFOOBJECTS WHERE SI_ID = " + id);
		}

		private IRemoteFile remote(IInfoObjects objects)
		{
			return (IRemoteFile) objects[0].Files[0];
		}

		[Test]
		public void AddCommitDownloadToFileBytesAndStream()
		{
			// 3*65536+7 = 196615 bytes: three full 64 KB chunks and a short last one of 7.
			byte[] content = FileRepositoryTest.content(3 * 65536 + 7);
			int id = addObject(content).ID;
			IRemoteFile f = remote(query(id));
			Assert.AreEqual(content.Length, f.Size);
			// The local copy is deleted first, so the download has to recreate the file.
			File.Delete(m_local);
			Assert.IsTrue(f.download(m_local));
			f.Commit();
			CollectionAssert.AreEqual(content, File.ReadAllBytes(m_local));
			byte[] bytes = new byte[content.Length];
			Assert.IsTrue(f.download(bytes));
			f.Commit();
			CollectionAssert.AreEqual(content, bytes);
			MemoryStream stream = new MemoryStream();
			m_frs.get_Renamed(f.URL).download(stream).commit();
			CollectionAssert.AreEqual(content, stream.ToArray());
		}

		[Test]
		public void OverwriteReplacesTheContent()
		{
			byte[] content = FileRepositoryTest.content(70000);
			IInfoObjects objects = query(addObject(new byte[] { 1, 2, 3 }).ID);
			// The object starts with 3 bytes; the new 70000 bytes are only expected after the
			// collection is committed and queried again.
			Assert.IsTrue(remote(objects).overwrite(content));
			m_infoStore.Commit(objects);
			IRemoteFile f = remote(query(objects[0].ID));
			Assert.AreEqual(content.Length, f.Size);
			byte[] back = new byte[content.Length];
			f.download(back);
			f.Commit();
			CollectionAssert.AreEqual(content, back);
		}

		[Test]
		public void StreamingUploadOverwritesTheFile()
		{
			IInfoObjects objects = query(addObject(new byte[] { 1, 2, 3 }).ID);
			IStreamingUploadFile upload = remote(objects).getStreamingUploadFile();
			// Offset 1 and length 3 take 8, 7, 6 from the array; the stream adds 4, 3 (a count of
			// 2), so after commit the file is 8, 7, 6, 4, 3 in place of 1, 2, 3.
			Assert.IsTrue(upload.putContent(new byte[] { 9, 8, 7, 6, 5 }, 1, 3));
			Assert.AreEqual(2, upload.putContent(new MemoryStream(new byte[] { 4, 3 })));
			m_infoStore.Commit(objects);
			MemoryStream back = new MemoryStream();
			m_frs.get_Renamed(remote(query(objects[0].ID)).URL).download(back).commit();
			CollectionAssert.AreEqual(new byte[] { 8, 7, 6, 4, 3 }, back.ToArray());
		}

		[Test]
		public void CopyPutsTheFilesInAnotherFolder()
		{
			byte[] content = FileRepositoryTest.content(100);
			IFiles files = query(addObject(content).ID)[0].Files;
			string folder = "frs://Input/copy-" + Guid.NewGuid().ToString("N") + "/";
			IFiles copy = files.Copy(folder);
			copy.Commit();
			// The copy keeps the original file name under the new folder, and exactly one
			// enumerated file lies there.
			Assert.AreEqual(folder + files[0].Name, ((IRemoteFile) copy[0]).URL);
			int enumerated = 0;
			foreach (IRemoteFile file in copy)
				enumerated += file.URL.StartsWith(folder) ? 1 : 0;
			Assert.AreEqual(1, enumerated);
			byte[] back = new byte[content.Length];
			m_frs.get_Renamed(folder + files[0].Name).download(back).commit();
			CollectionAssert.AreEqual(content, back);
			// Copying leaves the original file in place.
			Assert.IsTrue(m_frs.exists(((IRemoteFile) files[0]).URL));
		}

		[Test]
		public void RemoveDeletesTheFileOnCommit()
		{
			IInfoObjects objects = query(addObject(new byte[] { 1 }).ID);
			string url = remote(objects).URL;
			objects[0].Files.remove(0);
			// Removing the file from the collection does not delete it until the collection is
			// committed; after that the URL is gone and the object has no files.
			Assert.IsTrue(m_frs.exists(url));
			m_infoStore.Commit(objects);
			Assert.IsFalse(m_frs.exists(url));
			Assert.AreEqual(0, query(objects[0].ID)[0].Files.Count);
		}

		[Test]
		public void EmptyFileTravels()
		{
			IRemoteFile f = remote(query(addObject(new byte[0]).ID));
			Assert.AreEqual(0, m_frs.get_Renamed(f.URL).Size);
			// A one-byte file is written first, so a length of 0 afterwards shows the download
			// replaced it with the empty content.
			File.WriteAllBytes(m_local, new byte[] { 1 });
			f.download(m_local);
			f.Commit();
			Assert.AreEqual(0, new FileInfo(m_local).Length);
		}
	}
}
