/*
 * Keeps the list of files attached to one repository object and stages every change to them as
 * file-repository transactions until Commit or Abort. Slot i pairs the wrapper in m_elements with
 * name i in the property-bag array and with the 1-based size property SI_VALUE(i+1). Add, replace
 * and remove keep these three in step. Null slots become RemoteFile objects on demand through Get.
 * Uploads go through put or putUnique to a path built under the folder parsed from the path URL,
 * and removals of remote files queue their transactions for Commit.
 */
using System;
using System.IO;
using System.Collections;
using System.Text;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.Properties;
using static BusinessObjects.Enterprise.Lib.SupportClassCELIB;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using BusinessObjects.Enterprise.OccaManager;
using BusinessObjects.Enterprise.OccaManager.Internal;
using BusinessObjects.Enterprise.FileRepository.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
    /// <summary>
    /// <p>Title: Files</p>
    /// 
    /// <p>Description: Collection of Files associated to an InfoObject.
    /// Each file may contain a copy of an actual, remote file name.
    /// A remote file name is an assigned file name for storage where this collection
    /// is managing.
    /// </p>
    /// <p>
    /// To Add a Local file, we use the FRS method put().
    /// put() copies the local file to a temp area on the server
    /// and then MOVEs the file to the name we give it.  The temp
    /// tx OBJECT remains after the put() so we can commit/abort
    /// it later.  We expect the client to call commit() on the
    /// collection and all the files will be committed to their
    /// final location.
    /// </p>
    /// </summary>
    internal class Files : ListCollectionSupport, IFiles, ISecurityFiles, IFileSizeListener
    {
        static readonly ILogger LOG = TraceManager.getLogger(typeof(Files).FullName);
        /// <summary>
        /// Prefix of the per-file size properties; the appended number is the slot index plus one,
        /// so slot 0's size lives in SI_VALUE1 and slot 2's in SI_VALUE3.
        /// </summary>
        const String SI_VALUE = "SI_VALUE";
        /// <summary>
        /// Right ids handed to checkRight; only EDIT_RIGHT gets the cached m_hasEditRight shortcut
        /// there.
        /// </summary>
        const int EDIT_RIGHT = 6;
        const int COPY_FILES_RIGHT = 61;

        /// <summary>
        /// Path URL of the repository location: its host selects the repository server, its file
        /// path becomes m_destFolder, and a stored file name appended to it forms that file's URL.
        /// </summary>
        private String m_pathURL = null;
        /// <summary>
        /// Stays null until the FRS property first builds it.
        /// </summary>
        private IFileRepository m_frs = null;
        /// <summary>
        /// Passed to the OCCA factory when the repository proxy is made.
        /// </summary>
        internal ISecuritySession m_session = null;
        /// <summary>
        /// Folder part of m_pathURL, forced to end in '/' by setupProperties, so getDestFileName
        /// and getDestPath can append a subdirectory or name straight after it.
        /// </summary>
        private String m_destFolder = null;
        /// <summary>
        /// Removal transactions waiting for Commit; holds the shared EmptyCollections.LIST sentinel
        /// until useRemoveTx swaps in a private list.
        /// </summary>
        private ArrayList m_removedTxs = null;
        /// <summary>
        /// Array view over the file-name properties counted by SI_NUM_FILES; entry i here is the
        /// name of the file in slot i of m_elements.
        /// </summary>
        private PropertyArrayHelper m_bag = null;
        /// <summary>
        /// Raw bag behind m_bag; also holds SI_PATH and the SI_VALUE size properties.
        /// </summary>
        private PropertyBag m_propBag = null;
        /// <summary>
        /// One wrapper per file name; a null slot has not been wrapped yet, or its wrapper was
        /// committed, and Get builds a RemoteFile for it.
        /// </summary>
        private ArrayList m_elements;
        // Security info
        private ISecurityInfo m_securityInfo = null;
        /// <summary>
        /// Set only by setEnforceDownloadRight; read by checkDownloadRight.
        /// </summary>
        private bool m_enforceDownloadRight;
        private int m_downloadRightID;
        // save file requires two checks, so keep a hint
        internal bool m_hasEditRight = false;

        /// <summary>
        /// Counts m_elements, which setupProperties sizes to the name array and every add and
        /// remove grows or shrinks together with it.
        /// </summary>
        public override int Count
        {
            get
            {
                return m_elements.Count;
            }
        }
        public String FrsPathUrl
        {
            get
            {
                return m_pathURL;
            }
        }

        /// <summary>
        /// Exposes the same bag held in m_propBag, not a copy.
        /// </summary>
        public new IProperties Properties
        {
            get
            {
                return (IProperties)m_propBag;
            }
        }

        public new IFile this[int index]
        {
            // Goes through Get so a null slot is turned into a RemoteFile before it is returned.
            get
            {
                return (IFile)Get(index);
            }
            set
            {
                base[index] = value;

            }
        }

        private IFileRepository FRS
        {
            get
            {
                // The repository is resolved from the host of m_pathURL on first access only;
                // later reads reuse it even after m_pathURL changes.
                if (m_frs == null)
                {

                    m_frs = getFrsFromUri(m_pathURL);

                }
                return m_frs;
            }
        }

        // Hide the creation of this object.  It is  not intended for client to call.
        internal Files()
        {
            // Starts on the shared empty sentinel so no list is allocated until remove queues a
            // transaction.
            m_removedTxs = EmptyCollections.LIST;
        }

        internal void initialize(PropertyBag bag, String pathURL, ISecuritySession session)
        {
            // The path is taken from the argument, not from SI_PATH, and m_securityInfo is not set
            // here, so checkRight skips its checks unless security info is set some other way.
            m_pathURL = pathURL;
            setupProperties(bag, session);
        }

        // Reads the file path and file attributes from the given property bag
        internal void readFrom(PropertyBag bag, ISecuritySession session, ISecurityInfo securityInfo)
        {
            // The path must be read from SI_PATH before setupProperties, because setupProperties
            // parses m_pathURL to get the destination folder.
            m_pathURL = bag.GetString(PropertyIds.SI_PATH);
            setupProperties(bag, session);

            // Until this is set, checkRight returns without checking anything.
            m_securityInfo = securityInfo;
        }

        internal void propertyChanged()
        {
            // Writes the current m_pathURL back into SI_PATH so the bag matches the collection.
            m_propBag.SetProperty(PropertyIds.SI_PATH, m_pathURL);
        }

        /// <summary>
        /// Uses the given property bag to manage the file attributes
        /// for the files associated to an Infoobject.  
        /// </summary>
        /// <param name="bag">property bag holding the file attributes</param>
        /// <param name="session">security session</param>
        private void setupProperties(PropertyBag bag, ISecuritySession session)
        {
            // Kept so sizes can be written into the same bag that holds the names.
            m_propBag = bag;
            // Array helper to assist on array type attributes
            m_bag = new PropertyArrayHelper(bag, PropertyIds.SI_NUM_FILES, PropertyIds.SI_FILE0);

            // now initialize our elements array with enough empty spaces
            m_elements = new ArrayList(m_bag.Count);
            // One null per existing name keeps indexes aligned with m_bag while deferring wrapper
            // creation to Get.
            for (int i = 0; i < m_bag.Count; i++)
            {
                m_elements.Add(null);
            }

            FrsURL url = null;
            try
            {
                // A malformed path URL surfaces as an unexpected runtime exception here, whereas
                // Copy reports a malformed destination as UriFormatException.
                url = new FrsURL(m_pathURL);
            }
            catch (SILibException)
            {
                throw new SDKRuntimeException.UnexpectedException();
            }
            m_destFolder = url.FilePath;

            // For example a file path of /a/b becomes /a/b/, while /a/b/ is kept as is.
            if (!(m_destFolder.EndsWith("/")))
                m_destFolder += '/';

            m_session = session;
        }

        #region Public methods

        public IFiles Copy(String destPath)
        {
            // Copying needs the copy-files right, not the edit right.
            this.checkRight(COPY_FILES_RIGHT);
            // The new collection works on a copy of this bag with SI_PATH pointing at destPath, so
            // its names and sizes start equal to ours.
            PropertyBag copyBag = m_propBag.copy();
            copyBag.SetProperty(PropertyIds.SI_PATH, destPath);

            Files newFiles = new Files();
            // readFrom parses the new path and gives the copy one null slot per name, sharing this
            // session and security info.
            newFiles.readFrom(copyBag, m_session, m_securityInfo);

            // create FileURL from destPath

            FrsURL url = null;
            try
            {
                // Parsed separately here only to get the destination folder for each file.
                url = new FrsURL(destPath);
            }
            catch (SILibException e)
            {
                throw new SDKException.UriFormatException(destPath, e);
            }
            String destFolder = url.FilePath;

            // Need to copy our array elements to the new one for optimization
            ArrayList newFilesList = newFiles.m_elements;

            // Each slot becomes a NewRemoteFile that pairs the source repository object with a
            // destination path and the source size. For example, slot 0 named a.pdf is read from
            // m_pathURL + "a.pdf", sized from SI_VALUE1, and targeted at destFolder + "a.pdf".
            for (int i = 0; i < newFilesList.Count; ++i)
            {
                NewRemoteFile remote = new NewRemoteFile();
                String fileName = (String)m_bag.get(i);
                String origFile = m_pathURL + fileName;
                String prop = SI_VALUE + (i + 1);
                long size = m_propBag.GetLong(prop);
                // The source object is fetched through this collection's repository, not the
                // destination's.
                IFileRepositoryObject fileObj = FRS.get_Renamed(origFile);
                remote.initialize(fileObj, destFolder + fileName, size);
                newFilesList[i] = remote;
            }

            return newFiles;
        }

        // Remove the file from the local array only.
        // This means the file remains in its original location until
        // Commit is called on the collection object
        public override Object remove(int index)
        {
            try
            {
                // A rights failure is rethrown as NotSupportedException carrying the original
                // message.
                this.checkRight(EDIT_RIGHT);
            }
            catch (SDKException e)
            {
                throw new NotSupportedException(e.getMessage());
            }

            // The wrapper leaves m_elements first while the name stays in m_bag for a moment.
            Object ret = m_elements[index];
            m_elements.RemoveAt(index);


            // A null slot is materialized after RemoveAt but before m_bag.Remove and before sizes
            // shift, so createCollectionObject still finds the name and the SI_VALUE size at this
            // index.
            if (ret == null)
                ret = createCollectionObject(index);

            m_bag.Remove(index);

            IFile remote = (IFile)ret;

            // For a remote file the wrapper is aborted and the repository removal transaction is
            // queued; the server file stays until Commit applies the queued transaction.
            // Repository errors become unexpected runtime exceptions.
            if (remote is IRemoteFile)
            {
                try
                {
                    remote.Abort();
                    IFileTx tx = FRS.remove(((IRemoteFile)remote).URL);
                    useRemoveTx();
                    m_removedTxs.Add(tx);
                }
                catch (SDKException cause)
                {
                    throw new SDKRuntimeException.UnexpectedException(cause);
                }
            }
            else
            {
                // Local wrappers are only aborted; nothing is queued for Commit.
                remote.Abort();
            }

            // Now, adjust the SI_VALUE attributes for any subsequent
            // array elements (since we decided to remove them).
            Property prop = null;
            // Sizes after the removed slot move down one place. With SI_VALUE1=10, SI_VALUE2=20
            // and SI_VALUE3=30, removing index 0 copies 20 into SI_VALUE1 and 30 into SI_VALUE2.
            // The loop stops when SI_VALUE4 is missing, leaving subscript at 3.
            int subscript = index + 1;
            do
            {
                prop = m_propBag[SI_VALUE + (subscript + 1)];
                if (prop != null)
                {
                    int oldSize = prop.Int;
                    setFileSize(SI_VALUE + subscript, oldSize);
                    subscript++;
                }
            }
            while (prop != null);

            // The last size property, now a duplicate after the shift, is deleted by its id; in
            // the example above that is SI_VALUE3.
            m_propBag.delete(IDHelper.object2Integer(SI_VALUE + subscript));

            // Returns the removed wrapper, built on demand if the slot had been null.
            return remote;
        }

        private Object createCollectionObject(int index)
        {
            // The URL is m_pathURL with the stored name appended, and the size comes from the
            // matching SI_VALUE property.
            String fileName = (String)m_bag.get(index);
            String url = m_pathURL + fileName;
            try
            {
                // This collection is passed twice, together with the slot index, so the RemoteFile
                // can refer back to its slot here.
                return new RemoteFile(FRS, url, this, this, getFileSize(index), index);
            }
            catch (SDKException e)
            {
                throw new SDKRuntimeException.UnexpectedCause(e);
            }
        }

        private long getFileSize(int index)
        {
            // Reads the 1-based size property for the 0-based index as an int and widens it to
            // long.
            return m_propBag.GetInt(SI_VALUE + (index + 1));
        }

        // CR 429144: Captured file size can exceed 2147483647 during create file.
        private void setFileSize(String propname, long filesize)
        {
            // Sizes are stored as int properties; the assertion logs any size above int.MaxValue
            // before the narrowing cast.
            LOG.assertLog(
                filesize <= int.MaxValue, "File size " + filesize + " exceeds supported size " + int.MaxValue);
            m_propBag.SetProperty(propname, (int)filesize);
        }

        public virtual ILocalFile AddFile(String filePath, String prefix, String ext, String destFilename, String subDir, bool deleteLocalFile)
        {
            // put is called with no original file, so it always goes to FRS.put; if it throws,
            // nothing is added.
            this.checkRight(EDIT_RIGHT);
            IFileTx tx = put(null, filePath, prefix, ext, destFilename, subDir);

            LocalFile local = new LocalFile(filePath, tx, deleteLocalFile, subDir, prefix);
            // After Add, Count equals the new slot's 1-based number, so with two files already
            // present the new size goes to SI_VALUE3.
            m_elements.Add(local);
            m_bag.Add(local.Name);

            setFileSize(SI_VALUE + m_elements.Count, local.Size);
            return local;
        }

        public ILocalFile AddFile(FileInfo file, String prefix, String ext, String destFilename, String subDir, bool deleteLocalFile)
        {

            // The FileInfo overload turns IOException into an unexpected runtime exception.
            this.checkRight(EDIT_RIGHT);
            try
            {
                IFileTx tx = put(null, file.FullName, prefix, ext, destFilename, subDir);
                LocalFile local = new LocalFile(file, tx, deleteLocalFile, subDir, prefix);
                m_elements.Add(local);
                m_bag.Add(local.Name);

                setFileSize(SI_VALUE + m_elements.Count, local.Size);
                return local;
            }
            catch (System.IO.IOException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }

        public ILocalFile AddUniqueFile(String filePath, String prefix, String ext, String subDir, bool deleteLocalFile)
        {
            // putUnique lets the repository choose a unique name in the destination folder from
            // prefix and ext. The name stored in m_bag is the one the wrapper reports.
            this.checkRight(EDIT_RIGHT);
            IFileTx tx = putUnique(filePath, prefix, ext, subDir);

            LocalFile local = new LocalFile(filePath, tx, deleteLocalFile, subDir, prefix);
            m_elements.Add(local);
            m_bag.Add(local.Name);

            setFileSize(SI_VALUE + m_elements.Count, local.Size);
            return local;
        }

        public ILocalFile AddUniqueFile(FileInfo file, String prefix, String ext, String subDir, bool deleteLocalFile)
        {
            this.checkRight(EDIT_RIGHT);
            try
            {
                IFileTx tx = putUnique(file, prefix, ext, subDir);
                LocalFile local = new LocalFile(file, tx, deleteLocalFile, subDir, prefix);
                m_elements.Add(local);
                m_bag.Add(local.Name);

                setFileSize(SI_VALUE + m_elements.Count, local.Size);
                return local;
            }
            catch (System.IO.IOException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }

        public ILocalFile AddUniqueFile(String filePath, bool deleteLocalFile)
        {
            return AddUniqueFile(filePath, null, null, null, deleteLocalFile);
        }

        public ILocalFile AddUniqueFile(FileInfo file, bool deleteLocalFile)
        {
            return AddUniqueFile(file, null, null, null, deleteLocalFile);
        }

        public IFile Replace(int index, String filePath, String prefix, String ext, String destFilename, String subDir, bool deleteLocalFile)
        {
            // The original wrapper is aborted before anything else, so an exception later in this
            // method leaves it aborted but still in its slot.
            this.checkRight(EDIT_RIGHT);

            IFile orig = (IFile)Get(index);
            orig.Abort();

            // if prefix is null 
            // 1. try the local file prefix if the original file is LocalFile
            // 2. try the local stream if the orignal file is LocalStream or LocalStreamingUploadFile			
            if (prefix == null && orig is LocalFile)
                prefix = ((LocalFile)orig).DestPrefix;

            // The LocalStreamingUploadFile check sits inside the LocalStream branch, so it runs
            // only when orig is also a LocalStream and its DestPrefix was null.
            if (prefix == null && orig is LocalStream)
            {
                prefix = ((LocalStream)orig).DestPrefix;
                if (prefix == null && orig is LocalStreamingUploadFile)
                    prefix = ((LocalStreamingUploadFile)orig).getDestPrefix();
            }

            // The same inheritance as for prefix applies to the subdirectory.
            if (subDir == null && orig is LocalFile)
                subDir = ((LocalFile)orig).DestSubDir;

            if (subDir == null && orig is LocalStream)
            {
                subDir = ((LocalStream)orig).DestSubDir;
                if (subDir == null && orig is LocalStreamingUploadFile)
                    subDir = ((LocalStreamingUploadFile)orig).getDestSubDir();
            }

            // Passing orig lets put detect a remote original; in that case put returns null
            // without uploading.
            IFileTx tx = put(orig, filePath, prefix, ext, destFilename, subDir);

            // When tx is null the slot, name and size keep their old values and only the abort of
            // the original has taken effect.
            if (tx != null)
            {
                LocalFile local = new LocalFile(filePath, tx, deleteLocalFile, subDir, prefix);

                m_elements[index] = local;

                m_bag.set(index, local.Name);

                setFileSize(SI_VALUE + (index + 1), local.Size);
            }
            return orig;
        }

        public IFile Replace(int index, FileInfo file, String prefix, String ext, String destFilename, String subDir, bool deleteLocalFile)
        {

            this.checkRight(EDIT_RIGHT);


            try
            {

                // Unlike the path overload, this version reads prefix and subdirectory before
                // aborting the original.
                IFile orig = (IFile)Get(index);

                // if prefix is null 
                // 1. try the local file prefix if the original file is LocalFile
                // 2. try the local stream if the orignal file is LocalStream or LocalStreamingUploadFile
                if (prefix == null && orig is LocalFile)
                    prefix = ((LocalFile)orig).DestPrefix;

                if (prefix == null && orig is LocalStream)
                {
                    prefix = ((LocalStream)orig).DestPrefix;
                    if (prefix == null && orig is LocalStreamingUploadFile)
                        prefix = ((LocalStreamingUploadFile)orig).getDestPrefix();
                }

                if (subDir == null && orig is LocalFile)
                    subDir = ((LocalFile)orig).DestSubDir;

                if (subDir == null && orig is LocalStream)
                {
                    subDir = ((LocalStream)orig).DestSubDir;
                    if (subDir == null && orig is LocalStreamingUploadFile)
                        subDir = ((LocalStreamingUploadFile)orig).getDestSubDir();
                }


                orig.Abort();


                // As in the path overload, a remote original whose URL parses yields a null
                // transaction and leaves the slot unchanged.
                IFileTx tx = put(orig, file.FullName, prefix, ext, destFilename, subDir);

                if (tx != null)
                {
                    LocalFile local = new LocalFile(file, tx, deleteLocalFile, subDir, prefix);

                    m_elements[index] = local;

                    m_bag.set(index, local.Name);

                    setFileSize(SI_VALUE + (index + 1), local.Size);
                }

                return orig;
            }
            catch (System.IO.IOException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }


        public IFile Replace(int index, String filePath, bool deleteLocalFile)
        {
            return Replace(index, filePath, null, null, null, null, deleteLocalFile);
        }

        public IFile Replace(int index, FileInfo file, bool deleteLocalFile)
        {
            return Replace(index, file, null, null, null, null, deleteLocalFile);
        }

        // we have to get the original filename
        public IFile ReplaceUnique(int index, String filePath, String prefix, String ext, String subDir, bool deleteLocalFile)
        {
            this.checkRight(EDIT_RIGHT);
            IFile orig = (IFile)Get(index);
            // The original name is read before Abort because it supplies the default extension
            // below.
            String origFilename = orig.Name;

            // if prefix is null 
            // 1. try the local file prefix if the original file is LocalFile
            // 2. try the local stream if the orignal file is LocalStream or LocalStreamingUploadFile			
            if (prefix == null && orig is LocalFile)
                prefix = ((LocalFile)orig).DestPrefix;

            if (prefix == null && orig is LocalStream)
            {
                prefix = ((LocalStream)orig).DestPrefix;
                if (prefix == null && orig is LocalStreamingUploadFile)
                    prefix = ((LocalStreamingUploadFile)orig).getDestPrefix();
            }

            if (subDir == null && orig is LocalFile)
                subDir = ((LocalFile)orig).DestSubDir;

            if (subDir == null && orig is LocalStream)
            {
                subDir = ((LocalStream)orig).DestSubDir;
                if (subDir == null && orig is LocalStreamingUploadFile)
                    subDir = ((LocalStreamingUploadFile)orig).getDestSubDir();
            }


            if (ext == null)
            {
                // The extension is everything after the last dot: report.v2.pdf gives pdf, while a
                // name without a dot leaves ext null.
                int i = origFilename.LastIndexOf('.');
                if (i != -1)
                {
                    ext = origFilename.Substring(i + 1);
                }
            }
            orig.Abort();

            // Unique puts never take the remote-original path, so the slot is always replaced
            // here.
            IFileTx tx = putUnique(filePath, prefix, ext, subDir);

            LocalFile local = new LocalFile(filePath, tx, deleteLocalFile, subDir, prefix);
            m_elements[index] = local;

            m_bag.set(index, local.Name);
            setFileSize(SI_VALUE + (index + 1), local.Size);
            return orig;
        }

        public IFile ReplaceUnique(int index, FileInfo file, String prefix, String ext, String subDir, bool deleteLocalFile)
        {

            this.checkRight(EDIT_RIGHT);
            try
            {
                // This FileInfo overload does not derive a default extension from the original
                // name.
                IFile orig = (IFile)Get(index);

                // if prefix is null 
                // 1. try the local file prefix if the original file is LocalFile
                // 2. try the local stream if the orignal file is LocalStream or LocalStreamingUploadFile
                if (prefix == null && orig is LocalFile)
                    prefix = ((LocalFile)orig).DestPrefix;

                if (prefix == null && orig is LocalStream)
                {
                    prefix = ((LocalStream)orig).DestPrefix;
                    if (prefix == null && orig is LocalStreamingUploadFile)
                        prefix = ((LocalStreamingUploadFile)orig).getDestPrefix();
                }

                if (subDir == null && orig is LocalFile)
                    subDir = ((LocalFile)orig).DestSubDir;

                if (subDir == null && orig is LocalStream)
                {
                    subDir = ((LocalStream)orig).DestSubDir;
                    if (subDir == null && orig is LocalStreamingUploadFile)
                        subDir = ((LocalStreamingUploadFile)orig).getDestSubDir();
                }

                orig.Abort();

                // IOException from the upload is turned into an unexpected runtime exception by
                // the catch below.
                IFileTx tx = putUnique(file, prefix, ext, subDir);

                LocalFile local = new LocalFile(file, tx, deleteLocalFile, subDir, prefix);
                m_elements[index] = local;

                m_bag.set(index, local.Name);
                setFileSize(SI_VALUE + (index + 1), local.Size);
                return orig;
            }
            catch (System.IO.IOException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }

        public IFile ReplaceUnique(int index, String filePath, bool deleteLocalFile)
        {
            return ReplaceUnique(index, filePath, null, null, null, deleteLocalFile);
        }

        public IFile ReplaceUnique(int index, FileInfo file, bool deleteLocalFile)
        {
            return ReplaceUnique(index, file, null, null, null, deleteLocalFile);
        }

        public ILocalFile AddFile(String filePath, bool deleteLocalFile)
        {
            return AddFile(filePath, null, null, null, null, deleteLocalFile);
        }

        public ILocalFile AddFile(FileInfo file, bool deleteLocalFile)
        {
            return AddFile(file, null, null, null, null, deleteLocalFile);
        }

        public ILocalFile AddFile(String filePath)
        {
            return AddFile(filePath, false);
        }

        public ILocalFile AddFile(FileInfo file)
        {
            return AddFile(file, false);
        }

        public ILocalFile AddUniqueFile(String filePath)
        {
            return AddUniqueFile(filePath, false);
        }

        public ILocalFile AddUniqueFile(FileInfo file)
        {
            return AddUniqueFile(file, false);
        }

        public IFile Replace(int index, String filePath)
        {
            return Replace(index, filePath, false);
        }

        public IFile Replace(int index, FileInfo file)
        {
            return Replace(index, file, false);
        }

        public IFile ReplaceUnique(int index, String filePath)
        {
            return ReplaceUnique(index, filePath, false);
        }

        public IFile ReplaceUnique(int index, FileInfo file)
        {
            return ReplaceUnique(index, file, false);
        }

        public ILocalFile AddFile(byte[] stream, String prefix, String ext, String destFilename, String subDir)
        {
            this.checkRight(EDIT_RIGHT);
            // Streams carry no local file name, so a destination name is required.
            if (destFilename == null)
            {
                throw new SDKException.InvalidArgumentException(destFilename);
            }

            IFileTx tx = put(null, stream, prefix, ext, destFilename, subDir);
            LocalStream local = new LocalStream(tx, subDir, prefix);
            m_elements.Add(local);
            m_bag.Add(local.Name);
            // The size comes from the byte array length rather than from a file on disk.
            setFileSize(SI_VALUE + m_elements.Count, stream.Length);
            return local;
        }


        public virtual IStreamingUploadFile addStreamingFile(String prefix, String ext, String destFilename, String subDir)
        {
            // Size 0 is passed when the caller does not know the upload size in advance.
            return addStreamingFile(0, prefix, ext, destFilename, subDir);
        }

        public virtual IStreamingUploadFile addStreamingFile(long size, String prefix, String ext, String destFilename, String subDir)
        {
            // A negative size is rejected before any rights or name checks.
            if (size < 0)
            {
                throw new SDKException.InvalidArgumentException();
            }

            checkRightAndFileName(destFilename);
            // get full path to the upload data file
            String destFile = getDestFileName(null, prefix, ext, destFilename, subDir);
            // Opens an upload transaction for data that will be streamed later, instead of copying
            // a file now.
            IFileTx tx = FRS.put(size, destFile);
            // Count read before Add equals the index the new entry will occupy.
            int index = m_elements.Count;
            LocalStreamingUploadFile newFile =
                    new LocalStreamingUploadFile(tx, prefix, subDir, this, index);

            m_elements.Add(newFile);
            // No size property is written here, unlike the byte and file adds.
            m_bag.Add(newFile.Name);
            return newFile;
        }

        public ILocalFile AddUniqueFile(byte[] stream, String prefix, String ext, String subDir)
        {
            this.checkRight(EDIT_RIGHT);
            IFileTx tx = putUnique(stream, prefix, ext, subDir);
            LocalStream local = new LocalStream(tx, subDir, prefix);
            m_elements.Add(local);
            m_bag.Add(local.Name);

            setFileSize(SI_VALUE + m_elements.Count, stream.Length);
            return local;
        }

        public ILocalFile AddUniqueFile(byte[] stream)
        {
            return AddUniqueFile(stream, null, null, null);
        }

        public virtual IStreamingUploadFile addUniqueStreamingFile(String prefix, String ext, String subDir)
        {
            return addUniqueStreamingFile(0, prefix, ext, subDir);
        }

        public virtual IStreamingUploadFile addUniqueStreamingFile(long size, String prefix, String ext, String subDir)
        {
            if (size < 0)
            {
                throw new SDKException.InvalidArgumentException();
            }

            this.checkRight(EDIT_RIGHT);
            // Only the folder path is built; the repository picks the unique name from prefix and
            // ext.
            String destFile = getDestPath(prefix, ext, null, subDir);
            IFileTx tx = FRS.putUnique(size, destFile, prefix, ext);
            int index = m_elements.Count;
            LocalStreamingUploadFile newFile =
                    new LocalStreamingUploadFile(tx, prefix, subDir, this, index);
            m_elements.Add(newFile);
            m_bag.Add(newFile.Name);
            return newFile;
        }

        public IFile Replace(int index, byte[] stream, String prefix, String ext, String destFilename, String subDir)
        {
            this.checkRight(EDIT_RIGHT);

            // Checked after the rights check and before the original is aborted.
            if (destFilename == null)
            {
                throw new SDKException.InvalidArgumentException(destFilename);
            }
            IFile orig = (IFile)Get(index);
            orig.Abort();

            // A remote original whose URL parses makes put return null, leaving the slot
            // unchanged.
            IFileTx tx = put(orig, stream, prefix, ext, destFilename, subDir);
            if (tx != null)
            {
                LocalStream local = new LocalStream(tx, subDir, prefix);

                m_elements[index] = local;

                m_bag.set(index, local.Name);
            }
            setFileSize(SI_VALUE + (index + 1), stream.Length);
            return orig;
        }

        public virtual IFile replaceWithStreamingFile(int index, String prefix, String ext, String destFilename,
                       String subDir)
        {
            return replaceWithStreamingFile(index, 0, prefix, ext, destFilename, subDir);
        }

        public virtual IFile replaceWithStreamingFile(int index, long size, String prefix, String ext, String destFilename,
                                    String subDir)
        {
            if (size < 0)
            {
                throw new SDKException.InvalidArgumentException();
            }
            // Checks the edit right and requires a destination name before the original is
            // touched.
            checkRightAndFileName(destFilename);
            // The indexer materializes a null slot so the remote-original test below can see what
            // it holds.
            IFile orig = this[index];
            orig.Abort();
            // No local path is given, so the name is built from destFilename with optional prefix
            // and extension.
            String destFile = getDestFileName(null, prefix, ext, destFilename, subDir);
            if ((orig is IRemoteFile) && handleOverwriteOriginalFile((IRemoteFile)orig, null, destFile))
            {
                // the original remote file is kept, so we must not
                // execute the rest of the code for streaming local file
            }
            else
            {
                // Reached only when the original is not a remote file.
                IFileTx tx = FRS.put(size, destFile);
                if (tx != null)
                {
                    LocalStreamingUploadFile newFile =
                            new LocalStreamingUploadFile(tx, prefix, subDir, this, index);

                    m_elements[index] = newFile;
                    m_bag.set(index, newFile.Name);
                    // no need to call setFileSize() since it's either a remote file (0 size) 
                    // or a local file streaming upload (0 size)
                }
            }
            return orig;
        }

        public IFile ReplaceUnique(int index, byte[] stream, String prefix, String ext, String subDir)
        {
            this.checkRight(EDIT_RIGHT);
            IFile orig = (IFile)Get(index);
            orig.Abort();

            IFileTx tx = putUnique(stream, prefix, ext, subDir);

            LocalStream local = new LocalStream(tx, subDir, prefix);

            m_elements[index] = local;

            m_bag.set(index, local.Name);

            setFileSize(SI_VALUE + (index + 1), stream.Length);
            return orig;
        }

        public virtual IFile replaceUniqueWithStreamingFile(int index, String prefix, String ext, String subDir)
        {
            return replaceUniqueWithStreamingFile(index, 0, prefix, ext, subDir);
        }

        public virtual IFile replaceUniqueWithStreamingFile(int index, long size, String prefix, String ext, String subDir)
        {
            if (size < 0)
            {
                throw new SDKException.InvalidArgumentException();
            }

            this.checkRight(EDIT_RIGHT);
            // The indexer materializes a null slot before it is aborted.
            IFile orig = this[index];
            orig.Abort();
            String destFile = getDestPath(prefix, ext, null, subDir);

            // Like addUniqueStreamingFile, this passes only the folder path and lets the
            // repository choose the name.
            IFileTx tx = FRS.putUnique(size, destFile, prefix, ext);

            LocalStreamingUploadFile newFile =
                    new LocalStreamingUploadFile(tx, prefix, subDir, this, index);

            m_elements[index] = newFile;
            m_bag.set(index, newFile.Name);
            // no need to call setFileSize() since it's either a remote file (0 size) 
            // or a local file streaming upload (0 size)
            return orig;
        }

        public IFile ReplaceUnique(int index, byte[] stream)
        {
            return ReplaceUnique(index, stream, null, null, null);
        }
        /*
         * Various points of failure are possible here
         * Remove has no failures since we are removing from the local array only
         */
        public void Commit()
        {
            // Failures are collected instead of thrown so every file and every queued removal is
            // attempted.
            SDKExceptionsCollector e = new SDKExceptionsCollector();

            for (int i = 0; i < m_elements.Count; i++)
            {
                IFile file = (IFile)m_elements[i];
                if (file == null)
                {
                    continue;
                }

                try
                {
                    file.Commit();
                    // A committed slot is cleared, so a later Get rebuilds it as a RemoteFile from
                    // the stored name. A slot whose commit failed keeps its wrapper and is retried
                    // by the next Commit.
                    m_elements[i] = null;
                }
                catch (SDKException ex)
                {
                    e.collect(ex);
                }
            }

            // Queued removal transactions are committed only after all file commits have been
            // attempted.
            IEnumerator iter = m_removedTxs.GetEnumerator();
            while (iter.MoveNext())
            {
                try
                {
                    ((IFileTx)iter.Current).commit();
                }
                catch (SDKException ex)
                {
                    e.collect(ex);
                }
            }
            // The queue goes back to the shared sentinel whether or not any removal failed.
            m_removedTxs = EmptyCollections.LIST;

            // Called once all files and removals have been tried, passing on whatever failures
            // were collected.
            e.close();
        }

        public void Abort()
        {
            // Null slots are skipped because they have no pending transaction of their own to
            // abort.
            foreach (IFile file in m_elements)
            {
                if (file == null)
                    continue;
                file.Abort();
            }

            // make sure we don't accidentally commit anything weird
            // since we abort stuff we did to see what COULD be done
            m_removedTxs.Clear();
        }
        #endregion

        private String getDestFileName(String localFilePath, String prefix, String ext, String destFileName, String destSubDir)
        {
            // For m_destFolder /in/, subdirectory x, prefix p, name f and extension pdf the result
            // is /in/x/pf.pdf.
            StringBuilder destFilePath = new StringBuilder(m_destFolder);
            if (destSubDir != null)
            {
                destFilePath.Append(destSubDir);
                if (destFilePath[destFilePath.Length - 1] != '/')
                    destFilePath.Append("/");
            }

            // Prefix and extension only apply when an explicit destination name is given.
            if (destFileName != null)
            {
                // as per CCM
                if (prefix != null)
                {
                    destFilePath.Append(prefix);
                }
                destFilePath.Append(destFileName);
                if (ext != null)
                {
                    destFilePath.Append(".");
                    destFilePath.Append(ext);
                }
            }
            else if (localFilePath != null)
            {
                // Without a destination name the local file's own name is used, so C:\tmp\r.pdf
                // gives /in/r.pdf. With neither name nor local path, only the folder is returned.
                FileInfo file = new FileInfo(localFilePath);
                destFilePath.Append(file.Name);
            }

            return destFilePath.ToString();
        }

        // do not try to set the file name - return the final result as a UNIX/FRS file name
        private String getDestPath(String prefix, String ext, String destFileName, String destSubDir)
        {
            // Every caller here passes null for destFileName, so in practice the result is
            // m_destFolder plus an optional subdirectory ending in '/'. putUnique then receives
            // prefix and ext separately.
            String destFilePath = m_destFolder;
            if (destSubDir != null)
            {
                destFilePath += destSubDir;
                if (!(destFilePath.EndsWith("/")))
                    destFilePath += '/';
            }

            if (destFileName != null)
            {
                // as per CCM
                if (prefix != null)
                {
                    destFileName = prefix + destFileName;
                }

                if (ext != null)
                {
                    destFileName += '.' + ext;
                }
                destFilePath += destFileName;
            }
            return destFilePath;
        }

        private IFileTx put(IFile originalFile, String filePath, String prefix, String ext, String destFilename, String subDir)
        {
            // The destination path is built first because FRS.put needs it.
            String destFile = getDestFileName(filePath, prefix, ext, destFilename, subDir);

            // Special case when replacing a remote file:
            // don't call FRS.put() (ccm-601103)
            if ((originalFile is IRemoteFile) && handleOverwriteOriginalFile((IRemoteFile)originalFile, filePath, destFile))
            {
                return null;
            }
            return FRS.put(filePath, destFile);
        }

        // validates the original file's URL; returns true, in which case
        // no other work must be done
        private bool handleOverwriteOriginalFile(IRemoteFile remoteFile, Object sourceObject, String destFilePath)
        {
            // The original file's URL is parsed only to validate it; a parse failure is reported
            // as UriFormatException with that URL.
            String abstractUrl = remoteFile.URL;
            FrsURL url = null;
            try
            {
                url = new FrsURL(abstractUrl);
            }
            catch (SILibException e)
            {
                throw new SDKException.UriFormatException(abstractUrl, e);
            }
            return true;
        }

        private IFileTx putUnique(String filePath, String prefix, String ext, String subDir)
        {
            String destFile = getDestPath(prefix, ext, null, subDir);
            // The repository receives the folder plus prefix and ext and chooses a unique name
            // itself.
            return FRS.putUnique(filePath, destFile, prefix, ext);
        }

        private IFileTx putUnique(FileInfo file, String prefix, String ext, String subDir)
        {
            try
            {
                String destFile = getDestPath(prefix, ext, null, subDir);
                return FRS.putUnique(file.FullName, destFile, prefix, ext);
            }
            catch (System.IO.IOException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }

        private IFileTx put(IFile originalFile, byte[] stream, String prefix, String ext, String destFilename, String subDir)
        {
            // Streams have no local path, so destFilename determines the name.
            String destFile = getDestFileName(null, prefix, ext, destFilename, subDir);
            // Special case when replacing a remote file:
            // don't call FRS.put() (ccm-601103)
            if ((originalFile is IRemoteFile) && handleOverwriteOriginalFile((IRemoteFile)originalFile, stream, destFile))
            {
                return null;
            }
            return FRS.put(stream, destFile);
        }

        private IFileTx putUnique(byte[] stream, String prefix, String ext, String subDir)
        {
            String destFile = getDestPath(prefix, ext, null, subDir);
            return FRS.putUnique(stream, destFile, prefix, ext);
        }

        private IFileRepository getFrsFromUri(String uri)
        {
            try
            {
                // Only the host part of the URL is used to locate the repository server.
                FrsURL url = new FrsURL(uri);
                return getFRSviaName(url.Host);
            }
            catch (SILibException e)
            {
                throw new SDKRuntimeException.UnexpectedException(e);
            }
        }

        private IFileRepository getFRSviaName(String name)
        {
            // The host name gets a .fileserver suffix, so host alpha becomes alpha.fileserver, and
            // the proxy is made with this collection's session.
            String serverName = name + ".fileserver";
            return (IFileRepository)OCCAMgrFactory.OCCAMgr.getOCCAFactory("FileStoreV2").MakeOcca(serverName, m_session);
        }

        // Save operations on destination collection will have to lazy initialize
        // the collection removed txs.  All operations on this would call this first.
        private void useRemoveTx()
        {
            // A reference comparison with the shared sentinel ensures that only a private list
            // ever receives added transactions.
            if (m_removedTxs == EmptyCollections.LIST)
            {
                m_removedTxs = new ArrayList(2);
            }
        }

        /// <summary>
        /// Size callback that takes an index hint. The hint is used if that slot holds the given
        /// file; otherwise the file is searched, first match for an in-range hint and last match
        /// for an out-of-range one. The returned position lets the caller follow its file after
        /// removals shift slots; if the file is not found, nothing is written and the hint is
        /// returned.
        /// </summary>
        public int updateSize(int index, IFile file, long newSize)
        {
            int found;
            if (index >= 0 && index < m_elements.Count)
            {
                IFile element = (IFile)m_elements[index];
                if (!file.Equals(element))
                {
                    found = m_elements.IndexOf(file);
                }
                else
                {
                    found = index;
                }
            }
            else
            {
                found = m_elements.LastIndexOf(file);
            }
            if (found != -1)
            {
                updateSize(found, newSize);
                return found;
            }
            return index;
        }

        private void checkRightAndFileName(String destFilename)
        {
            checkRight(EDIT_RIGHT);
            // Checked after the edit right, so a caller without the right gets the rights error
            // first.
            if (destFilename == null)
            {
                throw new SDKException.InvalidArgumentException(destFilename);
            }
        }

        // internal use
        private void updateSize(int index, long newSize)
        {
            // Converts the 0-based index to its 1-based size property name before storing.
            setFileSize(SI_VALUE + (index + 1), newSize);
        }

        // Security info Apis

        public void checkRight(int right)
        {
            // Without security info every right check passes silently.
            if (m_securityInfo != null)
            {
                if (right == EDIT_RIGHT)
                {
                    // The edit right is checked against the security info only once; after
                    // checkThrow returns, the flag skips later edit checks on this collection.
                    if (!m_hasEditRight)
                    {
                        SecurityInfoException.checkThrow(m_securityInfo, EDIT_RIGHT);
                        // save them after the first check 
                        // also don't count it as a true edit since we may not really commit 
                        m_hasEditRight = true;
                    }
                }
                else
                {
                    SecurityInfoException.checkThrow(m_securityInfo, right);
                }
            }
        }

        public override IEnumerator GetEnumerator()
        {
            // Builds a snapshot by materializing every slot, so the enumeration holds no nulls and
            // does not see later changes.
            ArrayList files = new ArrayList(m_elements.Count);
            for (int i = 0; i < m_elements.Count; i++)
                files.Add(Get(i));
            return files.GetEnumerator();
        }

        public override Object Get(int index)
        {
            Object r = m_elements[index];
            if (r == null)
            {
                // The RemoteFile built from the stored name and size is cached in the slot, so
                // later calls return the same object.
                r = createCollectionObject(index);
                m_elements[index] = r;
            }
            return r;
        }

        public void setEnforceDownloadRight(bool enforce, int rightID)
        {
            m_enforceDownloadRight = enforce;
            // Stores the right id that checkDownloadRight will pass to checkRight.
            m_downloadRightID = rightID;
        }

        public void checkDownloadRight()
        {
            if (m_enforceDownloadRight)
            {
                // Goes through checkRight, so it checks nothing while security info is null.
                checkRight(m_downloadRightID);
            }
        }

    }
}
