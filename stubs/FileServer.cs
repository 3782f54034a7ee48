// Stands in for the file repository servers (kind "fileserver", "Input.fileserver" and "Output.fileserver"):
// FileStore over a folder of their own, and the FileSeqWriter and FileSeqReader that move a file's bytes in chunks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using BusinessObjects.ThirdParty.OMG.CORBA;
using BusinessObjects.ThirdParty.OMG.CORBA.portable;
using BusinessObjects.Enterprise.OcaFramework.Oca.FileStore;
using BusinessObjects.Enterprise.OcaFramework.Oca.Ftp;

namespace BusinessObjects.Enterprise.Stubs
{
	/// <summary>The file repository servers: each an OSCAFactory making FileStore services over a folder of its own.</summary>
	public static class FileServer
	{
		/// <summary>Registers the Input and Output servers in the CMS, their files in a folder each under root.</summary>
		public static void Register(Cms cms, string root)
		{
			foreach (string name in new string[] { "Input", "Output" })
			{
				string folder = Path.GetFullPath(Path.Combine(root, name));
				Directory.CreateDirectory(folder);
				InfoObject o = new ServerFactoryServant(cms, new string[] { "FileStoreV2" }, delegate { return new FileStoreServant(name, folder).Ref; })
					.Register("fileserver", name + ".fileserver");
				o.Props["SI_SERVER_IS_ALIVE"] = 1;
				o.Props["SI_SERVER_DESCRIPTOR"] = name + ".fileserver." + DateTime.UtcNow.Ticks;
			}
			Console.WriteLine("file repository servers Input, Output in " + Path.GetFullPath(root));
		}
	}

	/// <summary>FileStore: the files of one server, addressed by FRS path ("/dir/file") or URL ("frs://Input/dir/file").</summary>
	public class FileStoreServant : CmsServant
	{
		private static readonly string[] NO_PATH = { "getLocalHostname", "getLogicalName", "getRootPath", "getVersion", "counts", "bytes" };
		/// <summary>The logical name ("Input"), as the host of the frs:// URLs of its files.</summary>
		private readonly string m_name;
		/// <summary>The folder holding its files.</summary>
		private readonly string m_root;

		public FileStoreServant(string name, string root) : base(null, FileStoreHelper.id())
		{
			m_name = name;
			m_root = root;
		}

		/// <summary>The local path of an FRS path or URL.</summary>
		private string local(string path)
		{
			if (path.StartsWith("frs://"))
				path = path.Substring(path.IndexOf('/', 6));
			return Path.Combine(m_root, path.TrimStart('/'));
		}

		private string existing(string path)
		{
			string file = local(path);
			if (!File.Exists(file) && !Directory.Exists(file))
				throw Cms.Abuse(10800, "File not found in the file repository: " + path);
			return file;
		}

		private string file(string path)
		{
			string file = existing(path);
			if (!File.Exists(file))
				throw Cms.Abuse(10801, "Not a file: " + path);
			return file;
		}

		private static Int64sWire wire(long n)
		{
			return new Int64sWire((int) (n >> 32), (int) n);
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			if (op == "free")
				return free(handler);
			string path = Array.IndexOf(NO_PATH, op) >= 0 ? null : in_Renamed.read_wstring();
			OutputStream out_Renamed = handler.createReply();
			string[] all = op == "counts" || op == "bytes" ? Directory.GetFiles(m_root, "*", SearchOption.AllDirectories) : null;
			long total = 0;
			switch (op)
			{
				case "getLocalHostname": out_Renamed.write_wstring(Dns.GetHostName()); break;
				case "getLogicalName": out_Renamed.write_wstring(m_name); break;
				case "getRootPath": out_Renamed.write_wstring(m_root); break;
				case "getVersion": out_Renamed.write_wstring(OSCAFactoryServant.VERSION); break;
				case "counts": out_Renamed.write_long(all.Length); break;
				case "bytes":
					foreach (string f in all)
						total += new FileInfo(f).Length;
					Int64sWireHelper.write(out_Renamed, wire(total));
					break;
				case "exists": out_Renamed.write_boolean(File.Exists(local(path)) || Directory.Exists(local(path))); break;
				case "isDir": out_Renamed.write_boolean(Directory.Exists(existing(path))); break;
				case "isFile": out_Renamed.write_boolean(File.Exists(existing(path))); break;
				case "size": Int64sWireHelper.write(out_Renamed, wire(new FileInfo(existing(path)).Length)); break;
				case "listing": FilePropSeqHelper.write(out_Renamed, listing(path)); break;
				case "put":
				case "checkout":
					in_Renamed.read_double();
					out_Renamed.write_Object(new FileSeqWriterServant(op == "put" ? local(path) : file(path)).Ref);
					if (op == "put")
						out_Renamed.write_wstring(path);
					break;
				case "putUnique":
					string prefix = in_Renamed.read_wstring(), ext = in_Renamed.read_wstring();
					in_Renamed.read_double();
					if (ext.Length > 0 && !ext.StartsWith("."))
						ext = "." + ext;
					string id;
					do
						id = path.TrimEnd('/') + "/" + prefix + Guid.NewGuid().ToString("N").Substring(0, 16) + ext;
					while (File.Exists(local(id)));
					out_Renamed.write_Object(new FileSeqWriterServant(local(id)).Ref);
					out_Renamed.write_wstring(id);
					break;
				case "get":
					out_Renamed.write_Object(new FileSeqReaderServant(File.ReadAllBytes(file(path))).Ref);
					break;
				case "copy":
					string dest = in_Renamed.read_wstring();
					bool replace = in_Renamed.read_boolean();
					string src = existing(path);
					if (dest.EndsWith("/"))
						dest += Path.GetFileName(src);
					if (File.Exists(local(dest)) && !replace)
						throw Cms.Abuse(10802, "The file exists already: " + dest);
					Directory.CreateDirectory(Path.GetDirectoryName(local(dest)));
					File.Copy(src, local(dest), true);
					break;
				case "remove":
					string gone = existing(path);
					if (Directory.Exists(gone))
						Directory.Delete(gone, true);
					else
						File.Delete(gone);
					break;
				default:
					throw new BAD_OPERATION(op);
			}
			return out_Renamed;
		}

		/// <summary>The entries of a folder, or those of its folder that a file name pattern ("*.rpt") matches.</summary>
		private FileProp[] listing(string filter)
		{
			string folder = local(filter), pattern = "*";
			if (!Directory.Exists(folder))
			{
				pattern = Path.GetFileName(folder);
				folder = Path.GetDirectoryName(folder);
			}
			List<FileProp> result = new List<FileProp>();
			if (Directory.Exists(folder))
				foreach (string e in Directory.GetFileSystemEntries(folder, pattern))
					result.Add(Directory.Exists(e) ? new FileProp(Path.GetFileName(e), 1, 0) : new FileProp(Path.GetFileName(e), 0, (int) new FileInfo(e).Length));
			return result.ToArray();
		}
	}

	/// <summary>FileSeqWriter: gathers the chunks sent; flush() stores them as the file, free() without flush() drops them.</summary>
	public class FileSeqWriterServant : CmsServant
	{
		private readonly string m_file;
		private readonly MemoryStream m_content = new MemoryStream();

		public FileSeqWriterServant(string file) : base(null, FileSeqWriterHelper.id())
		{
			m_file = file;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			switch (op)
			{
				case "putContent":
					byte[] chunk = byteStreamHelper.read(in_Renamed);
					m_content.Write(chunk, 0, chunk.Length);
					return handler.createReply();
				case "flush":
					Directory.CreateDirectory(Path.GetDirectoryName(m_file));
					File.WriteAllBytes(m_file, m_content.ToArray());
					return handler.createReply();
				case "free":
					return free(handler);
			}
			throw new BAD_OPERATION(op);
		}
	}

	/// <summary>FileSeqReader: hands out a file's bytes in chunks of at most the partial max length (64 KB
	/// unless set; the short is read unsigned, 0 meaning 64 KB); eof() is true once every byte is handed out.</summary>
	public class FileSeqReaderServant : CmsServant
	{
		public const int CHUNK = 64 * 1024;
		private readonly byte[] m_content;
		private int m_position;
		private int m_max = CHUNK;

		public FileSeqReaderServant(byte[] content) : base(null, FileSeqReaderHelper.id())
		{
			m_content = content;
		}

		protected override OutputStream invoke(string op, InputStream in_Renamed, ResponseHandler handler)
		{
			if (op == "free")
				return free(handler);
			OutputStream out_Renamed = handler.createReply();
			switch (op)
			{
				case "eof":
					out_Renamed.write_boolean(m_position >= m_content.Length);
					break;
				case "getSize":
					out_Renamed.write_long(m_content.Length);
					break;
				case "getContentImmediate":
					byte[] chunk = new byte[Math.Min(m_max, m_content.Length - m_position)];
					Array.Copy(m_content, m_position, chunk, 0, chunk.Length);
					m_position += chunk.Length;
					byteStreamHelper.write(out_Renamed, chunk);
					break;
				case "setPartialMaxLength":
					ushort max = (ushort) in_Renamed.read_short();
					out_Renamed.write_short((short) m_max);
					m_max = max == 0 ? CHUNK : max;
					break;
				default:
					throw new BAD_OPERATION(op);
			}
			return out_Renamed;
		}
	}
}
