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
			byte[] b = new byte[length];
			for (int i = 0; i < length; i++)
				b[i] = (byte) (i % 251);
			return b;
		}

		[Test]
		public void UploadCountListDownload()
		{
			string folder = "/test-" + Guid.NewGuid().ToString("N") + "/";
			int count = m_frs.Count;
			long total = m_frs.TotalSize;
			Assert.AreEqual("Input", m_frs.Name);
			Assert.AreEqual(folder + "a.bin", m_frs.put(content(70000), folder + "a.bin").commit());
			Assert.AreEqual(count + 1, m_frs.Count);
			Assert.AreEqual(total + 70000, m_frs.TotalSize);
			Assert.IsTrue(m_frs.exists("frs://Input" + folder + "a.bin"));
			IFileEntry[] entries = m_frs.listing(folder);
			Assert.AreEqual(1, entries.Length);
			Assert.AreEqual("a.bin", entries[0].getFilename());
			Assert.AreEqual(70000, entries[0].getSize());
			MemoryStream back = new MemoryStream();
			m_frs.get_Renamed("frs://Input" + folder + "a.bin").download(back).commit();
			CollectionAssert.AreEqual(content(70000), back.ToArray());
		}
	}
}
