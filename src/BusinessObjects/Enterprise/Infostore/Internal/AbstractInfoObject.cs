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
		override public bool IsDirty
		{
			get
			{
				bool res = base.IsDirty;
				return res;
			}
			
		}
		override public System.String Description
		{
			get
			{
				System.String result_Renamed = base.Description;
				return result_Renamed;
			}
			
			set
			{
				base.Description = value;
			}
			
		}
		override public int ID
		{
			get
			{
				int result_Renamed = base.ID;
				return result_Renamed;
			}
			
		}
		override public bool Instance
		{
			get
			{
				bool result_Renamed = base.Instance;
				return result_Renamed;
			}
			
		}
		override public int ParentID
		{
			get
			{
				int result_Renamed = base.ParentID;
				return result_Renamed;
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
				IProcessingInfo result_Renamed = base.ProcessingInfo;
				return result_Renamed;
			}
			
		}
		override public ISchedulingInfo SchedulingInfo
		{
			get
			{
				ISchedulingInfo result_Renamed = base.SchedulingInfo;
				return result_Renamed;
			}
			
		}
		override public ISecurityInfo SecurityInfo
		{
			get
			{
				ISecurityInfo result_Renamed = base.SecurityInfo;
				return result_Renamed;
			}
			
		}
		override public System.String Title
		{
			get
			{
				System.String result_Renamed = base.Title;
				return result_Renamed;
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
				IFiles result_Renamed = base.Files;
				return result_Renamed;
			}
			
		}
		override public System.String GUID
		{
			get
			{
				System.String result_Renamed = base.GUID;
				return result_Renamed;
			}
			
		}
		override public System.String CUID
		{
			get
			{
				System.String result_Renamed = base.CUID;
				return result_Renamed;
			}
			
		}
		override public System.String RUID
		{
			get
			{
				System.String result_Renamed = base.RUID;
				return result_Renamed;
			}
			
		}
		override public System.String ProgID
		{
			get
			{
				System.String result_Renamed = base.ProgID;
				return result_Renamed;
			}
			
		}
		override protected internal BusinessObjects.Enterprise.Lib.Collections.Set CorporateCategories
		{
			get
			{
				BusinessObjects.Enterprise.Lib.Collections.Set result_Renamed = base.CorporateCategories;
				return result_Renamed;
			}
			
		}
		override protected internal BusinessObjects.Enterprise.Lib.Collections.Set PersonalCategories
		{
			get
			{
				BusinessObjects.Enterprise.Lib.Collections.Set result_Renamed = base.PersonalCategories;
				return result_Renamed;
			}
			
		}
		override public System.String ParentCUID
		{
			get
			{
				System.String result_Renamed = base.ParentCUID;
				return result_Renamed;
			}
			
		}
		override public bool DeepCopySupported
		{
			get
			{
				bool result_Renamed = base.DeepCopySupported;
				return result_Renamed;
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
			info_wire_ob3 result_Renamed = base.pack(dirtyOnly);
			return result_Renamed;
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
				int[] result_Renamed = base.PropertyIds;
				return result_Renamed;
			}
			
		}
		override public BusinessObjects.Enterprise.Properties.IProperties Properties
		{
			get
			{
				BusinessObjects.Enterprise.Properties.IProperties result_Renamed = base.Properties;
				return result_Renamed;
			}
			
		}

		override public IInfoObjectEventListener getInfoObjectEventListener(int type)
		{
			IInfoObjectEventListener result_Renamed = base.getInfoObjectEventListener(type);
			return result_Renamed;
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
		
		virtual protected internal void  setProperty(System.Object id, System.Object value_Renamed)
		{
			base.setProp(id, value_Renamed);
		}
		
		override public BusinessObjects.Enterprise.Properties.IProperty getProperty(System.Object id)
		{
			BusinessObjects.Enterprise.Properties.IProperty result_Renamed = base.getProp(id);
			return result_Renamed;
		}
		
		override protected internal ISecuritySession getSession()
		{
			ISecuritySession result_Renamed = base.getSession();
			return result_Renamed;
		}

		protected internal static new bool isCopyNewObject(IInfoObjectsFields.CopyModes mode)
		{
			bool result_Renamed = InfoObject.isCopyNewObject(mode);
			return result_Renamed;
		}

		override protected internal bool IsNew
		{
			get
			{
				bool result_Renamed = base.IsNew;
				return result_Renamed;
			}
		}
		internal override int ObjType
		{
			get
			{
				int result_Renamed = base.ObjType;
				return result_Renamed;
			}
		}
	}
}
