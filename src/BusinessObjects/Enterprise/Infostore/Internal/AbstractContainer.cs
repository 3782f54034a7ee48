using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	
	/// <summary> Abstract container class.
	/// 
	/// </summary>
	public abstract class AbstractContainer : AbstractInfoObject, IContainer, IInfoObject
	{
		
		/// <summary> Returns immediate children objects in Enterprise.
		/// 
		/// </summary>
		public virtual IInfoObjects getChildren()
		{
			return getChildren(IPagingQueryBaseFields.PropertySet.DefaultProps, null, null);
		}
		
		/// <summary> Returns immediate children objects in Enterprise.
		/// 
		/// </summary>
		public virtual IInfoObjects getChildren(int propertySet, SearchPattern searchPattern, SortType sortType)
		{
			if ( !(propertySet == IPagingQueryBaseFields.PropertySet.AllProps || propertySet == IPagingQueryBaseFields.PropertySet.DefaultProps || propertySet == IPagingQueryBaseFields.PropertySet.ScheduleProps || propertySet == IPagingQueryBaseFields.PropertySet.StandardProps))
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException("propertySet");
			}
			
			SearchPattern sp2 = searchPattern;
			if (sp2 == null)
			{
				sp2 = new SearchPattern();
			}
			
			SortType st2 = sortType;
			if (st2 == null)
			{
				st2 = new SortType();
				st2.addSortDimension(SortType.NAME_ASC);
			}
			
			sp2.ParentID = this.ID;
			
			IInfoStore infoStore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca("", this.getSession());
			QuerySettings qr = new QuerySettings(infoStore, "CI_INFOOBJECTS,CI_APPOBJECTS", QuerySettings.ToFields(propertySet), sp2.generateWhereClause(), st2.OrderClause);
			return qr.executeQuery();
		}
		
		/// <summary> Adds folder, shortcut, onDemandReport, or a category to a container.
		/// 
		/// </summary>
		public virtual IInfoObject add(System.String progid)
		{
			IInfoStore infoStore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca("", this.getSession());
			IInfoObjects ios = infoStore.NewInfoObjectCollection();
			IInfoObject newIO = ios.Add(infoStore.PluginMgr.GetPluginInfo(progid));
			newIO.ParentID = ID;
			return newIO;
		}
		
		/// <summary> Returns a IInfoObjects collection containing all of the objects in a container. The collection contains the default properties as described in the InfoStore Object Model diagram.
		/// 
		/// </summary>
		public virtual IInfoObjects getContents()
		{
			return getContents(IPagingQueryBaseFields.PropertySet.DefaultProps, null, null);
		}
		
		/// <summary> Returns an IInfoObjects collection containing all of the objects in a container.
		///  The collection contains the specified properties as described in the InfoStore Object Model
		/// diagram and outlined in the IPagingQueryBaseFields interface.
		/// 
		/// </summary>
		public virtual IInfoObjects getContents(int propertySet, SearchPattern searchPattern, SortType sortType)
		{
			if ( !(propertySet == IPagingQueryBaseFields.PropertySet.AllProps || propertySet == IPagingQueryBaseFields.PropertySet.DefaultProps || propertySet == IPagingQueryBaseFields.PropertySet.ScheduleProps || propertySet == IPagingQueryBaseFields.PropertySet.StandardProps))
			{
				throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException("propertySet");
			}
			
			System.String whereClause1 = "SI_PROGID != 'WeltaRen.Folder' AND SI_PROGID != 'WeltaRen.FavoritesFolder' AND SI_PROGID != 'WeltaRen.PersonalCategory' AND SI_PROGID != 'WeltaRen.Category' AND SI_PROGID != 'WeltaRen.Inbox' ";
			if (searchPattern == null)
			{
				searchPattern = new SearchPattern();
			}
			
			SortType st2 = sortType;
			if (st2 == null)
			{
				st2 = new SortType();
				st2.addSortDimension(SortType.NAME_ASC);
			}
			
			whereClause1 += "AND ";
			searchPattern.ParentID = this.ID;
			whereClause1 += searchPattern.generateWhereClause();
			
			IInfoStore infoStore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca("", this.getSession());
			QuerySettings qr = new QuerySettings(infoStore, "CI_INFOOBJECTS,CI_APPOBJECTS", QuerySettings.ToFields(propertySet), whereClause1, st2.OrderClause);
			return qr.executeQuery();
		}
	}
}
