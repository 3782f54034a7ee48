using System;
using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary> Provide a template for concrete infoobjects.
	/// 
	/// </summary>
	public abstract class AbstractInfoObject:InfoObject
	{
		/// <summary>
		/// Every member of this class forwards to InfoObject unchanged. Behaviour is exactly that
		/// of InfoObject unless a subclass overrides a member again.
		/// </summary>
		override public bool IsDirty
		{
			get
			{
				return base.IsDirty;
			}
			
		}
		override public System.String Description
		{
			get
			{
				return base.Description;
			}
			
			set
			{
				base.Description = value;
			}
			
		}
		/// <summary>
		/// ID is read-only here, while ParentID below is settable, which AbstractContainer relies
		/// on when adding a child.
		/// </summary>
		override public int ID
		{
			get
			{
				return base.ID;
			}
			
		}
		override public bool Instance
		{
			get
			{
				return base.Instance;
			}
			
		}
		override public int ParentID
		{
			get
			{
				return base.ParentID;
			}
			
			set
			{
				base.ParentID = value;
			}
			
		}
		override public IProcessingInfo ProcessingInfo
		{
			get
			{
				return base.ProcessingInfo;
			}
			
		}
		override public ISchedulingInfo SchedulingInfo
		{
			get
			{
				return base.SchedulingInfo;
			}
			
		}
		override public ISecurityInfo SecurityInfo
		{
			get
			{
				return base.SecurityInfo;
			}
			
		}
		override public System.String Title
		{
			get
			{
				return base.Title;
			}
			
			set
			{
				base.Title = value;
			}
			
		}
		override public IFiles Files
		{
			get
			{
				return base.Files;
			}
			
		}
		override public System.String GUID
		{
			get
			{
				return base.GUID;
			}
			
		}
		override public System.String CUID
		{
			get
			{
				return base.CUID;
			}
			
		}
		override public System.String RUID
		{
			get
			{
				return base.RUID;
			}
			
		}
		override public System.String ProgID
		{
			get
			{
				return base.ProgID;
			}
			
		}
		override protected internal BusinessObjects.Enterprise.Lib.Collections.Set CorporateCategories
		{
			get
			{
				return base.CorporateCategories;
			}
			
		}
		override protected internal BusinessObjects.Enterprise.Lib.Collections.Set PersonalCategories
		{
			get
			{
				return base.PersonalCategories;
			}
			
		}
		override public System.String ParentCUID
		{
			get
			{
				return base.ParentCUID;
			}
			
		}
		override public bool DeepCopySupported
		{
			get
			{
				return base.DeepCopySupported;
			}
			
		}
		/// <summary> This method resets all of IInfoObject object's tracking properties.
		/// 
		/// </summary>
		override public void  initialize(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, short type)
		{
			base.initialize(session, collection, id, type);
		}

		/// <summary> Remove all traces of changes made to object.
		/// 
		/// </summary>
		override public void  cleanupChanges()
		{
			base.cleanupChanges();
		}

		/// <summary> Populate the object from another.
		/// 
		/// </summary>
		/// <param name="session">the security session
		/// </param>
		/// <param name="collection">InfoObjects collection
		/// 
		/// </param>
		/// <param name="id">the object ID to create
		/// 
		/// </param>
		/// <param name="source">the original InfoObject - or some subclass - to copy
		/// 
		/// </param>
		/// <param name="mode">see IInfoObjectsFields.CopyModes for setting information
		/// 
		/// </param>
		/// <throws>  OCA exceptions </throws>
		override public void  copy(ISecuritySession session, IInfoObjects collection, ObjectID_Ex id, IInfoObject source, IInfoObjectsFields.CopyModes mode)
		{
			// The mode decides whether the copy becomes a new object; isCopyNewObject below reads
			// the same flag.
			base.copy(session, collection, id, source, mode);
		}

		/// <summary> Destroy the object... or at least permanently remove it from the infostore.
		/// 
		/// </summary>
		/// <throws>  OCA exceptions </throws>
		override public void  delete()
		{
			base.delete();
		}

		/// <summary> Indicate to the object that it should pack itself up for serialization.
		/// This is the exact opposite of the unpack() member.
		/// 
		/// 
		/// </summary>
		/// <param name="dirtyOnly">indicates whether the object should only pack data that has
		/// actually been changed... or all data.
		/// 
		/// </param>
		/// <returns> the wire object containing the packed object
		/// </returns>
		override public info_wire_ob3 pack(bool dirtyOnly)
		{
			// With dirtyOnly true, only changed data is packed; with false, the whole object is
			// packed.
			return base.pack(dirtyOnly);
		}

		/// <summary> "unpack" the infostore wire object into this infoobject.
		/// 
		/// </summary>
		/// <param name="session">ISecuritySession
		/// </param>
		/// <param name="collection">IInfoObjects
		/// </param>
		/// <param name="obj">a container for the serialized info object.  This object is in
		/// a form that is ready to be sent to the server, but is given to a
		/// client infoobject, unpack() translates this form into a form that
		/// the client infoobject can use.
		/// 
		/// </param>
		override public void  unpack(ISecuritySession session, IInfoObjects collection, info_wire_ob3 obj)
		{
			base.unpack(session, collection, obj);
		}

		/// <summary> Merges information from wireObj into the current object.
		/// 
		/// </summary>
		/// <param name="wireObj">the wire object.
		/// </param>
		override public void  merge(info_wire_ob3 wireObj)
		{
			base.merge(wireObj);
		}

		override public void  setInstanceOperationFlag()
		{
			base.setInstanceOperationFlag();
		}

		/// <summary> Override for rights saving capabilities
		/// 
		/// 
		/// </summary>
		/// <param name="rightsAdmin">the rights admin
		/// </param>
		/// <throws>  BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.CrystalInfoStoreException </throws>
		/// <throws>  BusinessObjects.Enterprise.OcaFramework.Oca.CrystalOcaRequestException </throws>
		/// <throws>  BusinessObjects.Enterprise.Exception.SDKException </throws>
		override public void  saveRights(IRightsAdmin rightsAdmin)
		{
			base.saveRights(rightsAdmin);
		}

		override public int[] PropertyIds
		{
			get
			{
				return base.PropertyIds;
			}
			
		}
		override public BusinessObjects.Enterprise.Properties.IProperties Properties
		{
			get
			{
				return base.Properties;
			}
			
		}

		override public IInfoObjectEventListener getInfoObjectEventListener(int type)
		{
			return base.getInfoObjectEventListener(type);
		}

		/// <summary> Testing and development support method.
		/// 
		/// </summary>
		/// <param name="source">the infoobject to update from.
		/// </param>
		override public void  update(ISecuritySession session, IInfoObject source)
		{
			base.update(session, source);
		}
		
		/// <summary>
		/// The names differ from the base: setProperty forwards to setProp and getProperty forwards
		/// to getProp.
		/// </summary>
		virtual protected internal void  setProperty(System.Object id, System.Object value_Renamed)
		{
			base.setProp(id, value_Renamed);
		}
		
		override public BusinessObjects.Enterprise.Properties.IProperty getProperty(System.Object id)
		{
			return base.getProp(id);
		}
		
		/// <summary>
		/// AbstractContainer uses this session to build its info store for queries and additions.
		/// </summary>
		override protected internal ISecuritySession getSession()
		{
			return base.getSession();
		}

		/// <summary>
		/// A static member cannot be overridden, so "new" hides the base member. The call binds by
		/// compile-time type and simply returns the InfoObject result.
		/// </summary>
		protected internal static new bool isCopyNewObject(IInfoObjectsFields.CopyModes mode)
		{
			return InfoObject.isCopyNewObject(mode);
		}

		override protected internal bool IsNew
		{
			get
			{
				return base.IsNew;
			}
		}
		/// <summary>
		/// This is internal, so the object type is visible only inside this assembly.
		/// </summary>
		internal override int ObjType
		{
			get
			{
				return base.ObjType;
			}
		}
	}
}
