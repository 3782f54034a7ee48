using System;
using System.Runtime.InteropServices;
using CR = BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.FileRepository;

namespace BusinessObjects.Enterprise.FileRepository.Internal 
{
    /// <summary>
    /// <c>FileEntry</c> represents a entry in a directory. 
    /// </summary>
    [ComVisible(false)]
    internal class FileEntry:IFileEntry 
    {
        // the directory attribute flag
        private const int _F_IFDIR = 1;

        // the name of the file
        private string m_fileName;

        // the size of the file
        private int m_size;

        // whether the entry is a directory
        private bool m_isDirectory;

        /// <summary>
        /// Constructs a <c>FileEntry</c> given the name of the file, its size
        /// and type.
        /// </summary>
        /// <param name="filename">the name of the file</param>
        /// <param name="attr">the attributes of the file</param>
        /// <param name="size">the size of the file</param>
        internal FileEntry(string filename, int attr, int size) 
        {
            m_fileName = filename;
            m_size = size;
            // Only bit _F_IFDIR of attr is tested and all other bits are ignored. For example,
            // attr 3 gives a directory and attr 2 gives a file.
            m_isDirectory = !((attr & _F_IFDIR) == 0);
        }

        #region IFileEntry Members

        /// <summary>
        /// Gets the file name.
        /// </summary>
        public virtual System.String getFilename() 
        {
            return m_fileName;
        }

        /// <summary>
        /// Checks if the file object is a directory.
        /// </summary>
        public virtual bool isDirectory() 
        {
            return m_isDirectory;
        }

        /// <summary>
        /// Gets the size of the file.
        /// </summary>
        public virtual int getSize() 
        {
            return m_size;
        }

        #endregion
    }
}
