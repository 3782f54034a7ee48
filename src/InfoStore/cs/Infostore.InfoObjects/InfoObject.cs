using System;
using System.Collections;
using System.IO;
using System.Text;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Internal;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Collections;
using BusinessObjects.Enterprise.Lib.Encryption;
using BusinessObjects.Enterprise.Lib.Exception;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.Lib.Uri;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Plugin;
using BusinessObjects.Enterprise.Plugin.Internal;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Properties.Internal;
using BusinessObjects.Enterprise.Security.Internal;
using PropIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;


using System.ComponentModel;
using System.Reflection;


namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// Holds an InfoStore object as one property bag plus cached ID, name, parent, type and option
	/// flags. pack and unpack convert it to and from info_wire_ob3, and the listener added in the
	/// constructor marks the object updated on every bag change.
	/// </summary>
	public class InfoObject:IInfoObject, IPersistInfoObject, IPersistRights
	{
		public virtual bool IsDirty
		{
			get
			{
				// Tests the same mask that cleanupChanges clears, so IsDirty is false right after
				// cleanupChanges.
				return !((m_options & (IPersistInfoObjectFields.Flags) 7864320) == 0);
			}
			
		}
		public virtual bool DeepCopySupported
		{
			get
			{
				//For now InfoStoreService does not support this.
                return false;
			}
			
		}
		public virtual System.String Description
		{
			get
			{
				BusinessObjects.Enterprise.Lib.Properties.Property descProp = m_props.getItem(PropIds.SI_DESCRIPTION);
				// Throws rather than returning null when the bag lacks SI_DESCRIPTION; initialize
				// sets it to an empty string.
				if (descProp == null)
					throw new SDKException.PropertyNotFoundException(PropIds.SI_DESCRIPTION);
				return (System.String) descProp.Value;
			}
			
			set
			{
				m_props.SetProperty(PropIds.SI_DESCRIPTION, value);
			}
			
		}
		public virtual int ID
		{
			get
			{
				return m_uid;
			}
			
		}
		public virtual bool Instance
		{
			get
			{
				return !((m_objType & InfoObject.INSTANCE_MASK) == 0);
			}
			
		}
		public virtual int ParentID
		{
			get
			{
				IProperty prop = this.Properties.GetProperty(PropIds.SI_PARENTID);
				// The bag wins over the cache: m_parentId is returned unchanged only when
				// SI_PARENTID is not loaded.
				if (prop != null)
				{
					m_parentId = (int) prop.Value;
				}
				return m_parentId;
			}
			
			set
			{
				setProp(PropIds.SI_PARENTID, value);
				// Assigned directly as well, so the cache holds the new value whether or not the
				// bag's listener has already updated it.
				m_parentId = value;
			}
			
		}
		public virtual IProcessingInfo ProcessingInfo
		{
			get
			{
				// Always null here, so pack sends an empty processing bag unless a subclass
				// overrides this.
				return null;
			}
		}
		public virtual ISchedulingInfo SchedulingInfo
		{
			get
			{
				if (m_schedulingInfo == null)
				{
					m_schedulingInfo = new SchedulingInfo();
					m_schedulingInfo.initialize(this, m_session);
				}
				return m_schedulingInfo;
			}
		}
		public virtual ISecurityInfo SecurityInfo
		{
			get
			{
				// Needs a session, so initialize or unpack must have run before the first access.
				LOG.assertNotNull(m_session, "m_session");
				if (m_securityInfo == null)
				{
					m_securityInfo = new SecurityInfo(this, m_session);
				}
				return m_securityInfo;
			}
			
		}
		public virtual System.String Title
		{
			get
			{
				// Returns only the cache; a change to SI_NAME made through Properties is not seen
				// here until the next unpack.
				return m_name;
			}
			
			set
			{
				setProp(PropIds.SI_NAME, value);
				m_name = value;
			}
			
		}
		public virtual IFiles Files
		{
			get
			{
				// Built once and cached; later changes to SI_FILES in the bag do not replace
				// m_fileObjects.
				if (m_fileObjects == null)
				{
					BusinessObjects.Enterprise.Lib.Properties.Property filesProp = m_props.getItem(PropIds.SI_FILES);
					if (filesProp == null)
					{
						// if the Files don't already exist, 
						// and we can't determine the files URI, then flip the lid and bail out
						if (!m_isNew)
						{
							throw new SDKException.PropertyNotFoundException(PropIds.SI_FILES);
						}
						// The default directory is derived from ID, so the ID must be assigned
						// before the first access.
						FrsURL frsDir = new FrsURL(InfoObject.DEFAULT_FRS_FRIENDLY_NAME, DefaultDestFrsDirPath);
						PropertyBag filesBag = new SDKPropertyBag();
						Files files = new Files();
						files.initialize(filesBag, frsDir.ToString(), m_session);
						m_fileObjects = files;
						
						// Add proprety change listener to catch changes in files property
						filesBag.addPropertyChangeListener(
							new AnonymousClassIPropertyChangeListener1(filesBag, this)
                        );
					}
					else
					{
						PropertyBag filesBag = (PropertyBag) filesProp.Value;
						m_fileObjects = new Files();
						m_fileObjects.readFrom(filesBag, m_session, this.SecurityInfo);
					}
				}
				
				return m_fileObjects;
			}
			
		}
		internal IBagUnpacker Unpacker
		{
			get
			{
				// A new unpacker per call; unpack keeps one instance for both the main bag and the
				// scheduling bag.
				return new WireOb3Unpacker();
			}
			
		}
		internal IBagPacker Packer
		{
			get
			{
				return new WireOb3Packer();
			}
			
		}
		private System.String DefaultDestFrsDirPath
		{
			get
			{
				// Three base-LEVEL digits of ID, lowest first, each padded to three places, then
				// the ID itself. For ID 70000: 70000 = 1*65536 + 17*256 + 112, giving
				// "a_112/017/001/70000/".
				StringBuilder path = new StringBuilder("a_");
				int dirNum = 0, tmp = ID;
				for (int i = 0; i < 3; i++)
				{
					// dirNum is at most 255 here, so three digits always suffice.
					dirNum = tmp % InfoObject.LEVEL;
					tmp /= InfoObject.LEVEL;
					if (dirNum < 10)
						path.Append("00");
					else if (dirNum < 100)
						path.Append("0");
					path.Append(dirNum);
					
					path.Append("/");
				}
				path.Append(ID);
				path.Append("/");
				return path.ToString();
			}
			
		}
		private System.String DefaultFRSFriendlyName
		{
			get
			{
				return InfoObject.DEFAULT_FRS_FRIENDLY_NAME;
			}
			
		}
		internal IFiles FileObjects
		{
			get
			{
				return m_fileObjects;
			}
			
		}
		public virtual System.String GUID
		{
			get
			{
				IProperty guidProperty =  getProperty(PropIds.SI_GUID);
				// Throws when absent; initialize sets GUID, CUID and RUID only when the supplied
				// id carries a uid.
				if (guidProperty != null)
					return (System.String) guidProperty.Value;
				else
					throw new SDKException.PropertyNotFoundException(PropIds.SI_GUID);
			}
			
		}
		public virtual System.String CUID
		{
			get
			{
				IProperty cuidProperty =  getProperty(PropIds.SI_CUID);
				if (cuidProperty != null)
					return (System.String) cuidProperty.Value;
				else
					throw new SDKException.PropertyNotFoundException(PropIds.SI_CUID);
			}
			
		}
		public virtual System.String RUID
		{
			get
			{
				IProperty ruidProperty =  getProperty(PropIds.SI_RUID);
				if (ruidProperty != null)
					return (System.String) ruidProperty.Value;
				else
					throw new SDKException.PropertyNotFoundException(PropIds.SI_RUID);
			}
			
		}
		public virtual System.String ParentCUID
		{
			get
			{
				IProperty parentCuidProperty =  getProperty(PropIds.SI_PARENT_CUID);
				if (parentCuidProperty != null)
					return (System.String) parentCuidProperty.Value;
				else
					throw new SDKException.PropertyNotFoundException(PropIds.SI_PARENT_CUID);
			}
			
		}
		public virtual System.String ProgID
		{
			get
			{
				IProperty prop =  getProperty(PropIds.SI_PROGID);
				System.String progIDStr;
				// Falls back to the plugin manager when SI_PROGID is not loaded, which needs a
				// live session.
				if (prop == null)
				{
					// calculate progID by obtype
					IPluginMgr plugins = (IPluginMgr) PluginMgrFactory.Factory.MakeOcca(System.String.Empty, m_session);
					// clear the instance bit first before fetching plugin info
					IPluginInfo pluginInfo = plugins.GetPluginInfo(m_objType & ~InfoObject.INSTANCE_MASK);
					progIDStr = pluginInfo.ProgID;
				}
				else
				{
					progIDStr = (System.String) prop.Value;
				}
				return progIDStr;
			}
		}
		protected internal virtual Set CorporateCategories
		{
			get
			{
				// Built on first use; the PREPARE_COMMIT listener reads it for new category
				// content so the relation exists before commit.
				if (m_corporateCategoryIDs == null)
				{
					m_corporateCategoryIDs = new AnonymousClassObjectRelatives(this);
					((ObjectRelatives) m_corporateCategoryIDs).initialize(PropIds.SI_CORPORATE_CATEGORIES, Properties, false, IsNew);
				}
				return m_corporateCategoryIDs;
			}
			
		}
		protected internal virtual Set PersonalCategories
		{
			get
			{
				if (m_personalCategoryIDs == null)
				{
					m_personalCategoryIDs = new AnonymousClassObjectRelatives1(this);
					((ObjectRelatives) m_personalCategoryIDs).initialize(PropIds.SI_PERSONAL_CATEGORIES, Properties, false, IsNew);
				}
				return m_personalCategoryIDs;
			}
			
		}
		public virtual IInfoObject Parent
		{
			get
			{
				StringBuilder where = new StringBuilder();
				
				// need to check root group
				long prevId = ParentID;
				// A parent ID of 0 is queried as 4. Every access runs a query, and the result is
				// null unless exactly one object matches.
				if (prevId == 0)
					prevId = 4;
				where.Append("SI_ID = ");
				where.Append(prevId);
				IInfoStore infostore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(m_session.APSName, m_session);
				IInfoObjects results = infostore.Query("select SI_ID, SI_NAME, SI_PARENTID, SI_KIND, SI_INSTANCE from CI_INFOOBJECTS, CI_SYSTEMOBJECTS, CI_APPOBJECTS where " + where);
				IInfoObject retVal_Renamed;
				// something very wrong here !!!
				if (results.Count != 1)
					retVal_Renamed = null;
				else
					retVal_Renamed = results[0];
				return retVal_Renamed;
			}
			
		}
		public virtual System.String Keyword
		{
			get
			{
				System.String k = m_props.GetString(PropIds.SI_KEYWORD);
				// Never returns null; a missing keyword reads as an empty string.
				return (k == null) ? "" : k;
			}
			
			set
			{
				// Null is rejected, so an empty string is the way to clear the keyword.
				if (value == null)
				{
					throw new SDKException.InvalidArgumentException();
				}
				m_props.SetProperty(PropIds.SI_KEYWORD, value);
			}
			
		}
		public virtual System.String Kind
		{
			get
			{
				System.String kind = m_props.GetString(PropIds.SI_KIND);
				// Without SI_KIND this can cost two plugin lookups, one through ProgID and one
				// here.
				if (kind != null)
					return kind;
				
				// if kind if not set, we can query it out from pluginMgr
				IInfoStore infostore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(m_session.APSName, m_session);
				IPluginMgr plugins = infostore.PluginMgr;
				IPluginInfo pluginInfo = plugins.GetPluginInfo(ProgID);
				kind = pluginInfo.Kind;
			    return kind;
			}
			
		}
		public virtual bool MarkedAsRead
		{
			get
            {
                return m_props.GetBoolean(PropIds.SI_MARKED_AS_READ);
			}
			
			set
			{
				m_props.SetProperty(PropIds.SI_MARKED_AS_READ, value);
			}
			
		}
		/// <summary>
		/// Highest property set already merged by retrievePropertySet; 0 until the first call.
		/// </summary>
		private int m_lastPropertiesSet;
		private SDKPropertyBag m_props;
		private SecurityInfo m_securityInfo;
		private SchedulingInfo m_schedulingInfo;
		private Files m_fileObjects;
		private bool m_isNew;
		private bool m_isUpdate;
		private ISecuritySession m_session;
		private IPersistInfoObjectFields.Flags m_options;
		private int m_uid;
		private int m_parentId;
		private System.String m_name;
		private short m_objType;
		private int m_lastTimeStamp;
		public const System.String DESTINATION = "WeltaRen.Destination";
		private const System.String DEFAULT_FRS_FRIENDLY_NAME = "Input";
		private const int LEVEL = 256;
		private const int INSTANCE_MASK = 1 << 15;
		private static readonly ILogger LOG = TraceManager.getLogger(typeof(InfoObject).FullName);
		
		private static readonly BusinessObjects.Enterprise.Lib.Encryption.Encryption s_encryptor = EncryptionFactory.DefaultEncryption;
		private static readonly AbstractInfoObjectEventListener s_prepareCopyEventListener;
		private static readonly AbstractInfoObjectEventListener s_prepareSendToEventListener;
		private static readonly AbstractInfoObjectEventListener s_prepareCommitEventListener;
		private static readonly int ADM_ADD_CATEGORIES;
		private static readonly int ADM_DEL_CATEGORIES;
		public InfoObject()
		{
			m_props = new SDKPropertyBag();
			m_props.Encrypter = s_encryptor;
			
			m_isNew = true;
			m_isUpdate = false;
			
			// From here on every bag change sets UPDATE_OBJECT through
			// AnonymousClassIPropertyChangeListener.
			m_props.addPropertyChangeListener(new AnonymousClassIPropertyChangeListener(this));
		}
		public virtual void  cleanupChanges()
		{
			m_props.cleanupChanges();
			// Clear the create etc bits
			m_options &= (IPersistInfoObjectFields.Flags) ~7864320;
		}
		
		public virtual void  copy(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, IInfoObject source, IInfoObjectsFields.CopyModes mode)
		{
			// Packing the source resets its m_isNew and m_isUpdate as a side effect of pack.
			info_wire_ob3 wireObj = ((IPersistInfoObject) source).pack(false);
			wireObj.uid = id.id;
			//ouch - this might be big
			unpack(session, collection, wireObj);
			
			if (isCopyNewObject(mode))
			{
				setFlag(IPersistInfoObjectFields.Flags.CREATE);
				
				// reset the ID to the new ID
				setProp(PropIds.SI_ID, id.id);
				m_isNew = true;
				m_isUpdate = false;
				if (id.uid != null)
				{
					// won't this fake the system into thinking the guid, etc have already been set.
					setProp(PropIds.SI_GUID, id.uid);
					// Cluster names are compared without case. CUID is replaced within the same
					// cluster or when missing; RUID is replaced within the same cluster unless the
					// mode is KEEP_RUID, or when missing, since && binds tighter than ||.
					bool sameCluster = getSession().ClusterName.ToUpper().Equals(((InfoObject) source).getSession().ClusterName.ToUpper());
					if (sameCluster || getProperty(PropIds.SI_CUID) == null)
						setProp(PropIds.SI_CUID, id.uid);
					if (sameCluster && mode != IInfoObjectsFields.CopyModes.COPY_NEW_OBJECT_KEEP_RUID || 
						getProperty(PropIds.SI_RUID) == null)
						setProp(PropIds.SI_RUID, id.uid);
				}
				// m_uid already holds the new ID from unpack, so copied files land in a directory
				// derived from the copy's ID.
				copyFiles(source);
				
				// the copy is owned by the current user
				setProp(CePropertyID.SI_OWNERID, m_session.UserInfo.UserId);
				
				// not going to take Category relationships from this
				// object when doing a copy.  But lets get ride of it
				// when doing InfoObject copy.
				if (IsNew && (this is ICategoryContent))
				{
					// IsNew is always true at this point, so only the ICategoryContent test
					// decides.
					m_props.delete(PropIds.SI_CORPORATE_CATEGORIES);
					m_props.delete(PropIds.SI_PERSONAL_CATEGORIES);
					m_props.delete(InfoObject.ADM_ADD_CATEGORIES);
					m_props.delete(InfoObject.ADM_DEL_CATEGORIES);
				}
			}
		}
		
		/// <summary>
		/// Takes on the source's values while keeping this object's ID, GUID, parent, type, owner
		/// and files bag. These are read before unpack because unpack overwrites the bag and the
		/// cached fields.
		/// </summary>
		public virtual void  update(ISecuritySession session, IInfoObject source)
		{
			// now we are sure that they pointed to same object (GUID matched).
			LOG.assertEquals(source.CUID, this.CUID);
			
			info_wire_ob3 obj = ((IPersistInfoObject) source).pack(false);
			int id = this.ID;
			System.String guid = GUID;
			int parentID = ParentID;
			int objtype = ObjType;
			int ownerId = ((Property) getProperty(CePropertyID.SI_OWNERID)).Int;
			
			bool hasFiles = !(source.Properties.GetProperty(PropIds.SI_FILES) == null);
			IProperties propsFiles = null;
			if (hasFiles)
			{
				// Keep the current files bag so that it can be put back after the unpack.
				try
				{
					// Read before unpack, since afterwards SI_FILES in the bag would be the
					// source's.
					IFiles files = Files;
					if (files != null)
					{
						propsFiles = files.Properties;
					}
				}
                catch (SDKException.PropertyNotFoundException)
                {
                    //ignore
                }
            }


			obj.uid = id;
			//								
			// Unpack here is invoked by the user to cause our representation to
			// take on the values of 'source'.
			//
			obj.options &= ~(int) IPersistInfoObjectFields.Flags.CREATE; // File upload and set Retrive properties is very bad
			// With CREATE cleared, unpack leaves m_isNew false.
			obj.options |= (int) IPersistInfoObjectFields.Flags.UPDATE_OBJECT; 

			unpack(session, null, obj);
			
			setProp(PropIds.SI_ID, id);
			setProp(PropIds.SI_GUID, guid);
			// Set through the properties so the cache and SI_PARENTID or SI_OBTYPE stay in step.
			ParentID = parentID;
			ObjType = objtype;

			setProp(CePropertyID.SI_OWNERID, ownerId);
			if (hasFiles)
			{					
				setProp(PropIds.SI_FILES, propsFiles);
			}

			// overwrite the file content
			overwriteFiles(source);

			m_isNew = false;
			// m_isUpdate true keeps the next pack(true) from narrowing rflags to dirty entries.
			m_isUpdate = true;
		}
		
		public virtual void  delete()
		{
			setFlag(IPersistInfoObjectFields.Flags.DELETE);
		}
		
		public virtual void  initialize(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, short type)
		{
			m_session = session;
			m_uid = id.id;
			m_parentId = 0;
			m_name = "";
			m_objType = type;
			
			// Replaces all earlier flags with CREATE alone.
			m_options = IPersistInfoObjectFields.Flags.CREATE;
			
			m_lastTimeStamp = 0;
			
			m_isNew = true;
			m_isUpdate = false;
			
			try
			{
				setProp(PropIds.SI_ID, id.id);
				
				// default type
				setProp(PropIds.SI_OBTYPE, type);
                setProp(PropIds.SI_DESCRIPTION, "");
				setProp(PropIds.SI_NAME, "");
                setProp(PropIds.SI_PARENTID, 0);
				int userId = m_session.UserInfo.UserId;
				setProp(PropIds.SI_OWNERID, userId);
				setProp(PropIds.SI_OWNER, m_session.UserInfo.UserName);
				
				if (id.uid != null)
				{
					setProp(PropIds.SI_GUID, id.uid);
					setProp(PropIds.SI_CUID, id.uid);
					setProp(PropIds.SI_RUID, id.uid);
				}
			}
			catch (SDKException e)
			{
				// should never happen
				LOG.error("initialize(): should never happen", e);
			}
		}
		
		/// <summary>
		/// rflags narrows to dirty entries only when dirtyOnly is set and the object is neither new
		/// nor updated; pflags follows dirtyOnly alone. Packing resets m_isNew and m_isUpdate, so a
		/// later pack(true) of the same object narrows both.
		/// </summary>
		public virtual info_wire_ob3 pack(bool dirtyOnly)
		{
			IBagPacker packer = Packer;
 
			// flags for calling packer methods, these should be
			// set depending on if dirty only or not
			int rflags, pflags;
			// what option?  indicate only the changed piece when
			// we are commit only, only for update or delete
			bool pack_change_only = dirtyOnly && !m_isNew && !m_isUpdate;
			
			// if we are pack dirty piece only
			rflags = pack_change_only ? Property.DIRTY : IBagPacker_Fields.DEFAULT_MASK;

			// if we are only packing dirty
			pflags = dirtyOnly ? Property.DIRTY : IBagPacker_Fields.DEFAULT_MASK;

			// if render device or job object is set 
			IProcessingInfo processInfo = ProcessingInfo;
			// Reads the field, not SchedulingInfo, so scheduling data is packed only if it was
			// created or unpacked earlier; otherwise an empty string is sent.
			ISchedulingInfo scheduleInfo = m_schedulingInfo;
			
			System.String processInfoBag = "";
			System.String scheduleInfoBag = "";
			if (processInfo != null)
			{
				processInfoBag = (System.String) packer.pack((PropertyBag) processInfo.Properties, rflags, 0x2000000, false, pflags, IBagPacker_Fields.DEFAULT_MASK);
			}
			if (scheduleInfo != null)
			{
				scheduleInfoBag = (System.String) packer.pack((PropertyBag) scheduleInfo.Properties, rflags, 0x2000000, false, pflags, IBagPacker_Fields.DEFAULT_MASK);
			}

			info_wire_ob3 wireObj = new info_wire_ob3(m_uid, ParentID, m_name, m_objType, (int) m_options, m_lastTimeStamp, (System.String) packer.pack(m_props, rflags, 0x2000000, false, pflags, IBagPacker_Fields.DEFAULT_MASK), scheduleInfoBag, processInfoBag);
			
			m_isNew = false;
			m_isUpdate = false;
			return wireObj;
		}

		/// <summary>
		/// The wire header replaces ID, name, parent, timestamp, type and all option flags, and
		/// m_isNew follows the CREATE flag. An empty scheduleInfo keeps any existing
		/// SchedulingInfo.
		/// </summary>
		public virtual void  unpack(ISecuritySession session, IInfoObjects collection, info_wire_ob3 obj)
		{
			m_session = session;
			
			IBagUnpacker unpacker = Unpacker;
			// open multipart
			unpacker.initialize(obj.propBag);
			// unpack main bag
			m_props.unpack(unpacker);
			if (obj.scheduleInfo.Length > 0)
			{
				m_schedulingInfo = new SchedulingInfo();
				unpacker.initialize(obj.scheduleInfo);
				m_schedulingInfo.unpack(unpacker, this, session);
			}
			
			if (LOG.isDebugEnabled())
			{
				LOG.debug("unpack(): ID=" + obj.uid + ",name=" + obj.name + ", bag size=" + m_props.Count);
			}
			
			m_uid = obj.uid;
			m_name = obj.name;
			m_parentId = obj.parentId;
			m_lastTimeStamp = obj.lastTimeStamp;
			m_objType = obj.objType;
			m_options = (IPersistInfoObjectFields.Flags) obj.options;
			
			m_isNew = isFlagSet(IPersistInfoObjectFields.Flags.CREATE);
			m_isUpdate = false;
		}
		
		/// <summary> 
		/// Obsolete, but kept here to support backward compability to OCA 2.x
		/// </summary>
		/// <deprecated> As of SDK 8.0
		/// </deprecated>
		public virtual void  merge(info_wire_ob3 wireObj)
		{
			if (LOG.isDebugEnabled())
			{
				LOG.debug("merge(): ID=" + ID + ",name=" + this.Title + ",old bag size=" + m_props.Count);
			}
			// Merged into the existing bag; cached fields and option flags are left as they are.
			IBagUnpacker unpacker = Unpacker;
			unpacker.initialize(wireObj.propBag);
			m_props.merge(unpacker);
			m_isNew = false;
			if (LOG.isDebugEnabled())
			{
				LOG.debug("merge(): new bag size=" + m_props.Count);
			}
		}

		/// <summary> 
		/// This routine will save a flag with the InfoObject to indicate whether or no the request originated
		/// as a request to operate on a multiple instance root, or the actual instance.  This flag is used ONLY
		/// in by COM and .NET binding.  The purpose of this flag is to allow the user to transparently use the
		/// API as if they were operating on the instance object instead of the root object.  This however leaks
		/// the lower tier distributed object model though.
		/// 
		/// To avoid this transparency, this flag is used in ComWire and NetWire objects ONLY and never exposed
		/// to the server.  When an InfoObject is unpacked at the CORBA bindings this flag is automatically passed
		/// to the server by the packing of the object.
		/// 
		/// This allows us to determine, when a user queries the metdata hierarchy to find a multiple instance
		/// object to select, whether or not the instance property should be set to false as a part of the query
		/// projection.  It is important that these types of queries be able to observe the entire metadata
		/// hierarchy and also allow the user to update, create, and delete such objects.
		/// 
		/// Knowing whether or not the request originated as a request to operate on a multiple instance root
		/// object or an actual multiple instance in the API is required to determine whether or not the install
		/// option should be applied to the install path when creating the object, as well as whether or not we
		/// should consume a PROID from the precious UID pool when new objects are committed.
		/// 
		/// It is also impacted by find operations.
		/// 
		/// </summary>
		public virtual void  setInstanceOperationFlag()
		{
			m_options |= (IPersistInfoObjectFields.Flags.INSTANCE_OP);
		}
		
		public void  flag()
		{
		}
		
		public virtual void  saveRights(IRightsAdmin rightsAdmin)
		{
			// Nothing is saved unless SecurityInfo was accessed first.
			if (m_securityInfo == null)
			{
				return ;
			}
			m_securityInfo.saveRights(rightsAdmin);
		}
		
		// InfoObjectAPS
		public virtual int[] PropertyIds
		{
			get
			{
				ArrayList ids = new ArrayList();

				for (IEnumerator e = m_props.Keys.GetEnumerator(); e.MoveNext();)
				{
					ids.Add(e.Current);
				}
				// Every key must be an int, or ToArray throws InvalidCastException.
				return (int[]) ids.ToArray(typeof(int));
			}
			
		}
		
		public virtual IProperty getProperty(System.Object id)
		{
			return m_props.GetProperty(id);
		}
		public static bool isCopyNewObject(IInfoObjectsFields.CopyModes mode)
		{
			return InfoObjects.isCopyNewObject(mode);
		}
		public virtual IProperties Properties
		{
			get
			{
				return m_props;
			}
			
		}
		
		public override int GetHashCode()
		{
			// Hashes by ID only, consistent with Equals, which never matches two objects with
			// different IDs.
			return ID;
		}

		public override bool Equals(System.Object obj)
		{
			if (this == obj)
			{
				return true;
			}

			// make sure we have 2 InfoObject
			if (obj is InfoObject)
			{
                InfoObject other = (InfoObject)obj;
				if (other.ID == ID)
				{
					// Same ID is required, then this object must have a GUID. If only this one has
					// a GUID, matching cluster names without case decide.
					IProperty p1 = getProperty(PropIds.SI_GUID);
					if (p1 != null)
					{
						IProperty p2 = other.getProperty(PropIds.SI_GUID);
						// both have GUID
						if (p2 != null)
						{
							return p1.Value.Equals(p2.Value);
						}
						else
						{
							// check the cluster.  SI_ID is only unique within a cluster.
							System.String current_cluster = getSession().ClusterName;
							System.String other_cluster = other.getSession().ClusterName;
							return current_cluster.ToUpper().Equals(other_cluster.ToUpper());
						}
					}
				}
			}

			return false;
		}
		
		private sealed class AnonymousClassIPropertyChangeListener : IPropertyChangeListener
		{
			public AnonymousClassIPropertyChangeListener(InfoObject enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(InfoObject enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public InfoObject Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
				
			}
			public void propertyChange(Property p)
			{
				// mark as updated
				Enclosing_Instance.setFlag(IPersistInfoObjectFields.Flags.UPDATE_OBJECT);
				if (p != null)
				{
					if (PropIds.SI_PARENTID.Equals(p.ID))
					{
						// parentID change, disable USE_PARENTCUID
						Enclosing_Instance.clearFlag(IPersistInfoObjectFields.Flags.USE_PARENTCUID);
						Enclosing_Instance.m_parentId = p.Int;
					}
					else if (PropIds.SI_PARENT_CUID.Equals(p.ID))
					{
						// parentCUID is set, force server to recalculate parent id
						Enclosing_Instance.setProp(PropIds.SI_PARENTID, 0);
						// Set after zeroing SI_PARENTID: if that change reaches this listener, the
						// branch above clears USE_PARENTCUID, so setting it first would be undone.
						Enclosing_Instance.setFlag(IPersistInfoObjectFields.Flags.USE_PARENTCUID);
					}
				}
			}
			private InfoObject enclosingInstance;
		}
		private sealed class AnonymousClassIPropertyChangeListener1 : IPropertyChangeListener
		{
			public AnonymousClassIPropertyChangeListener1(BusinessObjects.Enterprise.Lib.Properties.PropertyBag filesBag, InfoObject enclosingInstance)
			{
				InitBlock(filesBag, enclosingInstance);
			}
			private void InitBlock(BusinessObjects.Enterprise.Lib.Properties.PropertyBag filesBag, InfoObject enclosingInstance)
			{
				this.filesBag = filesBag;
				this.enclosingInstance = enclosingInstance;
			}
			public InfoObject Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
				
			}
            public void  propertyChange(Property changed)
			{
				// after a file has been committed, we have remove
				// the change listener and add the SI_FILES back to the bag
				// We don't need the changed listener anymore because we 
				// never add anything after.
				filesBag.removePropertyChangeListener(this);
				Enclosing_Instance.m_props.SetProperty(PropIds.SI_FILES, filesBag);
				Enclosing_Instance.m_fileObjects.propertyChanged();
				
				// now add back the property that triggers the above 'actions'
				filesBag.SetProperty(changed.ID, changed.Value);
			}
			private BusinessObjects.Enterprise.Lib.Properties.PropertyBag filesBag;
			private InfoObject enclosingInstance;
		}

		/// <summary> 
		/// Adjust this initializer such that the underlying property is exteneded
		/// to accept PropertyNode values instead of InfoObjects
		/// </summary>
		private sealed class AnonymousClassObjectRelatives:ObjectRelatives
		{
			public AnonymousClassObjectRelatives(InfoObject enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(InfoObject enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			protected internal override System.Object BagIDs
			{
				set
				{
					this.m_groupBagID = (int) value;
					
					// Both relatives define their add and delete deltas on SI_CATEGORIES, whatever
					// group ID is passed in.
					this.m_addBagID = defineDeltaAddProp(PropIds.SI_CATEGORIES);
					this.m_remBagID = defineDeltaDelProp(PropIds.SI_CATEGORIES);
				}
				
			}
			public InfoObject Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
				
			}
			private InfoObject enclosingInstance;
		}
		/// <summary> 
		/// Adjust this initializer such that the underlying property is exteneded
		/// to accept PropertyNode values instead of InfoObjects
		/// </summary>
		private sealed class AnonymousClassObjectRelatives1:ObjectRelatives
		{
			public AnonymousClassObjectRelatives1(InfoObject enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(InfoObject enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			protected internal override System.Object BagIDs
			{
				set
                {
					this.m_groupBagID = (int) value;
					
					this.m_addBagID = defineDeltaAddProp(PropIds.SI_CATEGORIES);
					this.m_remBagID = defineDeltaDelProp(PropIds.SI_CATEGORIES);
				}
				
			}
			public InfoObject Enclosing_Instance
			{
				get
				{
					return this.enclosingInstance;
				}
				
			}
			private InfoObject enclosingInstance;
		}
		
		/// <summary> 
		/// </summary>
		/// <returns>session
		/// </returns>
		protected internal virtual ISecuritySession getSession()
		{
			return m_session;
		}

		protected internal virtual bool IsNew
		{
			get
			{
				return m_isNew;
			}
			
		}
		
		internal virtual int ObjType
		{
			get
			{
				return m_objType;
			}
			
			set
			{
				// Only a real change is written; SI_OBTYPE is updated if present but never
				// created. The value is truncated to short, so 70000 becomes 4464.
				if (m_objType != value)
				{
					m_objType = (short) value;
					IProperty objProp = getProperty(PropIds.SI_OBTYPE);
					if (objProp != null)
						objProp.Value = value;
				}
			}
			
		}
		
		/// <summary> Retrieve desire properties that are not loaded yet.  This is used in query
		/// object (for query object, the properties returned depend on the
		/// projection field).
		/// 
		/// like getProperty, this method may fail if the property is not available to
		/// the oca manager.  Application writer shall check the valid property list using
		/// getValidPropertyList before using this method.
		/// 
		/// </summary>
		public virtual void  retrievePropertySet(int propertySet)
		{
			// Property sets are treated as ordered: a set not above the last one fetched is
			// assumed loaded and skipped. results[0] expects the query to return this object.
			if (m_lastPropertiesSet < propertySet)
			{
				StringBuilder whereClause = new StringBuilder();
				// need to check root group
				whereClause.Append("SI_ID = ");
				whereClause.Append(ID);
				IInfoStore store = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(m_session.APSName, m_session);
				QuerySettings query = new QuerySettings(store, "CI_INFOOBJECTS, CI_SYSTEMOBJECTS, CI_APPOBJECTS", QuerySettings.ToFields(propertySet), whereClause.ToString());
				IInfoObjects results = query.executeQuery();
				IInfoObject obj = results[0];
				InfoObject obj2 = (InfoObject) obj;
				merge(obj2.pack(false));
				m_lastPropertiesSet = propertySet;
			}
		}
		
		/// <summary> Save the infoObject to the repository</summary>
		public virtual void  save()
		{
			IInfoStore infostore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(m_session.APSName, m_session);
			IInfoObjects objs = infostore.NewInfoObjectCollection();
			((IInternalInfoObjects) objs).add(this);
			// Commits this object alone through a new one-item collection.
			infostore.Commit(objs);
		}
		
		/// <summary> Delete the infoObject from the repository</summary>
		public virtual void  deleteNow()
		{
			IInfoStore infostore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(m_session.APSName, m_session);
			// This method never passes the objects into the Event Handlers
			IInfoObjects objs = infostore.NewInfoObjectCollection();
			// A copy is deleted, so this instance itself is never flagged DELETE.
			IInfoObject copyOfObj = objs.Copy(this, IInfoObjectsFields.CopyModes.COPY_SAME_OBJECT);
			objs.Delete(copyOfObj);
			infostore.Commit(objs);
		}
		
		static InfoObject()
		{
			s_prepareCopyEventListener = new AnonymousClassAbstractInfoObjectEventListener();
			s_prepareSendToEventListener = new AnonymousClassAbstractInfoObjectEventListener1();
			s_prepareCommitEventListener = new AnonymousClassAbstractInfoObjectEventListener2();
			// Resolved once by name when the class is first used.
			ADM_ADD_CATEGORIES = IDHelper.nameToID("SI_ADM_ADD_SI_CATEGORIES");
			ADM_DEL_CATEGORIES = IDHelper.nameToID("SI_ADM_DEL_SI_CATEGORIES");
		}
		
		public virtual IInfoObjectEventListener getInfoObjectEventListener(int type)
		{
			// The listeners are shared statics; any other event type gets null.
			IInfoObjectEventListener retVal_Renamed;
			if (type == IInfoObjectEvent_CeEventType.PREPARE_COPY)
				retVal_Renamed = InfoObject.s_prepareCopyEventListener;
			else if (type == IInfoObjectEvent_CeEventType.PREPARE_SEND_TO)
				retVal_Renamed = InfoObject.s_prepareSendToEventListener;
			else if (type == IInfoObjectEvent_CeEventType.PREPARE_COMMIT)
				retVal_Renamed = InfoObject.s_prepareCommitEventListener;
			else
				retVal_Renamed = null;
			return retVal_Renamed;
		}

		/// <summary> Listens on the PREPARE_COPY event which is at the InfoObject level.
		/// This means for copy action to be issued from CMC, user needs
		/// to have transfer_ownership.
		/// </summary>
		public class AnonymousClassAbstractInfoObjectEventListener:AbstractInfoObjectEventListener
		{
			protected internal override void processEvent(IInfoObjectEvent event_Renamed)
			{
				InfoObject theInfoObj = (InfoObject) event_Renamed.InfoObject;
				// Only existing objects copied under a new ID are checked.
				if (!theInfoObj.IsNew && InfoObject.isCopyNewObject(event_Renamed.Mode))
				{
					// needs to have transfer right to do copy with new object id
					ISecurityInfo secInfo = theInfoObj.SecurityInfo;
					if (!secInfo.checkRight(61))
					{
						throw new NoRightException(61, theInfoObj.ID, theInfoObj.Title);
					}
				}
			}
			public AnonymousClassAbstractInfoObjectEventListener()
			{
			}
		}
		
		/// <summary> This method handles the PREPARE_SEND_TO event which happens
		/// when user tries to send to an InfoObject.  The object must
		/// already exist and be "sendable".
		/// </summary>
		public class AnonymousClassAbstractInfoObjectEventListener1:AbstractInfoObjectEventListener
		{
			protected internal override void processEvent(IInfoObjectEvent event_Renamed)
			{
				InfoObject infoObj = (InfoObject) event_Renamed.InfoObject;
				// New objects cannot be sent; sendability is checked before scheduling is
				// prepared.
				if (infoObj.IsNew)
				{
					throw new SDKException.InvalidOperationException();
				}
				InfoObject.checkSendable(infoObj, event_Renamed.InfoStore);
				((SchedulingInfo) infoObj.SchedulingInfo).prepareSendTo();
			}
			public AnonymousClassAbstractInfoObjectEventListener1()
			{
			}
		}
		
		/// <summary> Listens on the PREPARE_COMMIT event which happens at InfoObject level.
		/// This loads the category relationships of new category content
		/// before it is committed.
		/// </summary>
		public class AnonymousClassAbstractInfoObjectEventListener2:AbstractInfoObjectEventListener
		{
			protected internal override void processEvent(IInfoObjectEvent event_Renamed)
			{
				InfoObject infoObj = (InfoObject) event_Renamed.InfoObject;
				if (infoObj.IsNew && infoObj is ICategoryContent)
				{
					Set corporateCat = infoObj.CorporateCategories;
					Set personalCat = infoObj.PersonalCategories;
				}
			}
			public AnonymousClassAbstractInfoObjectEventListener2()
			{
			}
		}
		protected internal static void  checkSendable(InfoObject obj, IInfoStore infostore)
		{
			// check if this object is "sendable"
			IProperty prop = obj.Properties.GetProperty(PropIds.SI_SENDABLE);
			// An explicit SI_SENDABLE wins; otherwise the plugin's Sendable flag decides, and a
			// missing plugin counts as not sendable.
			if (prop != null)
			{
				if (!prop.Boolean)
				{
					throw new SDKException.InvalidOperationException();
				}
			}
			else
			{
				
				if (infostore == null)
				{
					infostore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(obj.getSession().APSName, obj.getSession());
				}
				IPluginInfo pluginInfo = infostore.PluginMgr.GetPluginInfo(obj.ProgID);
				if (pluginInfo == null || !pluginInfo.Sendable)
				{
					throw new SDKException.InvalidOperationException();
				}
			}
		}
		
		
		
		
		// Helpers
		protected internal virtual IProperty getProp(System.Object id)
		{
			return m_props.GetProperty(id);
		}
		protected internal virtual void  setProp(System.Object id, System.Object value_Renamed)
		{
			m_props.SetProperty(id, value_Renamed);
		}
		
		internal void  clearFlag(IPersistInfoObjectFields.Flags option)
		{
			m_options = (IPersistInfoObjectFields.Flags) ((int) m_options & (~ (int) option));
		}
		internal bool isFlagSet(IPersistInfoObjectFields.Flags option)
		{
			return !((m_options & option) == 0);
		}
		internal virtual void  setFlag(IPersistInfoObjectFields.Flags option)
		{
			m_options |= option;
		}
		
		private void  copyFiles(IInfoObject source)
		{
            System.String source_cluster = ((InfoObject)source).getSession().ClusterName;
            // Clusters are compared without case: within one, the files property is repointed;
            // across clusters, file contents are downloaded and added again.
            if (String.Compare(source_cluster, getSession().ClusterName, true) == 0)
            {
				copyFilesWithinDeployment(source);
			}
			else
			{
				copyFilesAcrossDeployments(source);
			}
		}
		
		/// <summary> When we copy within the same deployment, we only need to
		/// copy the frs files property so that the new report is
		/// pointing to the old report's file.  We don't copy repository
		/// files at all.
		/// </summary>
		/// <param name="source">source
		/// </param>
		private void  copyFilesWithinDeployment(IInfoObject source)
		{
			IProperty fileProp = source.Properties.GetProperty(PropIds.SI_FILES);
			if (fileProp != null)
			{
				PropertyBag filesBag = fileProp.Value as PropertyBag;
				if (filesBag != null)
				{
					IFiles sourceFiles = source.Files;
					System.String sourceFrsDir = sourceFiles.FrsPathUrl;

					// The default Destination folder for the new file.
					// The name does not matter so we just take the host
					// name from the source directory.
					if (sourceFrsDir[sourceFrsDir.Length - 1] != '/')
					{
						sourceFrsDir += '/';
					}

					System.String hostName = null;

					try
					{
						FrsURL uri = new FrsURL(sourceFrsDir);
						hostName = uri.Host;
					}
					catch (SILibException ex)
					{
						throw new SDKException.UriFormatException(sourceFrsDir, ex);
					}

					// Keeps the source's FRS host but uses a directory derived from this object's
					// ID.
					FrsURL frsDir = new FrsURL(hostName, DefaultDestFrsDirPath);
					
					m_fileObjects = (Files) sourceFiles.Copy(frsDir.ToString());
					IProperties files = m_fileObjects.Properties;
                    // add files back as 1 single bag into the property bag
					m_props.SetProperty(PropIds.SI_FILES, files);
				}
			}
		}
		
		/// <summary> When the new object is on different cluster, both the
		/// frs file property and the actual repository files need
		/// to be pointing to a different location.
		/// </summary>
		/// <param name="source">source
		/// </param>
		private void  copyFilesAcrossDeployments(IInfoObject source)
		{
			IProperty fileProp = source.Properties.GetProperty(PropIds.SI_FILES);
			if (fileProp != null)
			{
				PropertyBag filesBag = fileProp.Value as PropertyBag;
				if (filesBag != null)
				{
					// Deleting SI_FILES makes the Files getter build a default location; this
					// works only while m_fileObjects is null and the object is new.
					m_props.delete(PropIds.SI_FILES);
					
					// this will trigger a new default location for FRS file and add back the SI_FILES property
					IFiles thisFiles = Files;
					
					// read old files from source
					IFiles sourceFiles = source.Files;
					
					System.Collections.IEnumerator it = sourceFiles.GetEnumerator();
					while (it.MoveNext())
					{
						IRemoteFile sourceFile = (IRemoteFile) it.Current;
						// Each file is held in memory whole, and Size is cast to int.
						byte[] b = new byte[(int) sourceFile.Size];
						sourceFile.download(b);
						thisFiles.AddUniqueFile(b);
					}
				}
			}
		}
		
		/// <summary> This method replaces the first destination file with the
		/// first source file and adds all the remaining source files
		/// to the destination InfoObject
		/// </summary>
		/// <param name="source">source
		/// </param>
		private void  overwriteFiles(IInfoObject source)
		{
            // Without SI_FILES on the target the source files are copied as in copy(); with it, a
            // source lacking SI_FILES changes nothing.
            IProperty srcfileprop;
            // get the src file property from source
            srcfileprop = source.Properties.GetProperty(PropIds.SI_FILES);

            IProperty trgfileprop;
            // get the target's file property. 
            // if target alrady has the FILES  property, the value of the property will be used
            // in the override operation.
            trgfileprop = this.Properties.GetProperty(PropIds.SI_FILES);

            //if target has no FILES property, copy the source FILES property and put it in target properties (bug 596067)
            if (trgfileprop == null) {
                copyFiles(source);
            }
            else {
			    if (srcfileprop != null)
			    {
                    PropertyBag srcfileBag = srcfileprop.Value as PropertyBag;
                    PropertyBag trgfileBag = trgfileprop.Value as PropertyBag;
                    if (srcfileBag != null && trgfileBag != null)
                    {
                        // read old srcfiles from source
				        IFiles srcFiles = source.Files;
				        // read old trgfiles from target (this)
				        IFiles trgFiles = Files;
					
				        System.Collections.IEnumerator it = srcFiles.GetEnumerator();
                        int tix = 0;
				        while (it.MoveNext())
				        {
                            String filePath = getFileLocalPath(it.Current);
                            // tix only reaches 1, so only target file 0 is replaced and every
                            // later source file is appended.
                            if (tix == 0)
                            {
                                trgFiles.ReplaceUnique(tix++, filePath, true);
                            }
                            else
                            {
                                trgFiles.AddUniqueFile(filePath, true);
                            }
                        }
				    }
			    }
            }
		}


        /// <summary>
        /// Copies the contents of an IRemoteFile or an ILocalFile into a 
        /// temporary file and returns the temporary file.  
        /// </summary>
        private String getFileLocalPath(System.Object file)
        {
            // Returns a temporary copy's path for remote files and for local files without a
            // direct path; the file is not deleted here.
            String tempFilePath = null;
            if (file is ILocalFile)
            {
                ILocalFile localFile = (ILocalFile) file;
                try
                {
                    // NotSupportedException means no local path is available, so the stream is
                    // copied out instead.
                    tempFilePath = localFile.getLocalFile();
                }
                catch (NotSupportedException)
                {
                    // Did not work so read it off the stream
                    BufferedStream bufferedOut = null;
                    Stream is_Renamed = null;
                    try
                    {
                        is_Renamed = localFile.InputStream;
                        System.IO.FileInfo tempFile = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
                        tempFilePath = tempFile.FullName;
                        // FileMode.Create truncates the empty file GetTempFileName already
                        // created.
                        bufferedOut = (new BufferedStream(new FileStream(tempFilePath, FileMode.Create)));
                        int c = is_Renamed.ReadByte();
                        while (c != -1)
                        {
                            bufferedOut.WriteByte((byte) c);
                            c = is_Renamed.ReadByte();
                        }
                        bufferedOut.Flush();

                    }
                    catch (System.IO.IOException ioe)
                    {
                        throw new SDKException.UnexpectedException(ioe);
                    }
                    finally
                    {
                        if (bufferedOut != null)
                        {
                            try
                            {
                                bufferedOut.Close();
                            }
                            catch (System.IO.IOException)
                            {
                                // ignore
                            }
                        }
                        if (is_Renamed != null)
                        {
                            try
                            {
                                is_Renamed.Close();
                            }
                            catch (System.IO.IOException)
                            {
                                // ignore
                            }
                        }
                    }
                }
            }
            else
            {
                // It must be an IRemoteFile
                try
                {
                    System.IO.FileInfo tmp_file = new System.IO.FileInfo(System.IO.Path.GetTempFileName());
                    tempFilePath = tmp_file.FullName;
                    IRemoteFile remoteFile = (IRemoteFile) file;
                    remoteFile.download(tempFilePath);
                    remoteFile.Commit();
                }
                catch (System.IO.IOException ioe)
                {
                    throw new SDKException.UnexpectedException(ioe);
                }
            }
            return tempFilePath;
        }

        /// <summary> Override ToString
        /// </summary>
        /// <returns> String  writes connection and properties information
        /// </returns>
        public override System.String ToString()
		{
			System.String str;
			str = "(InfoObject: " + "main property bag=" + m_props + ",isNew=" + m_isNew + ",file objects=" + m_fileObjects + ",session=" + m_session + ")";
			return str;
		}
		
		protected internal Set m_corporateCategoryIDs;
		protected internal Set m_personalCategoryIDs;
	}
}
