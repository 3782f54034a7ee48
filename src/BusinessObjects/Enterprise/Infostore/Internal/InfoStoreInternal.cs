/*
 * Base class for schedulable infostore objects that adds a processing-info property bag to the
 * sendable-object base. The bag is loaded together with the object in initialize, unpack and
 * merge. A change to the bag sets the UPDATE_JOB_INFO flag, which cleanupChanges clears. Event
 * listeners hook commit and schedule preparation so that the SI_FILES bag is copied into the
 * processing bag when the object is new or the files are dirty; scheduling also marks every
 * processing property as touched. Query helpers find the object's instances or latest instance,
 * schedule() sends a copy through the infostore, and formatJobServerError turns an error bag into
 * a localized message.
 */
using BusinessObjects.Enterprise.Properties;
using BusinessObjects.Enterprise;
using System;
using System.Text;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore;
using BusinessObjects.Enterprise.Infostore.Internal;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Security.Internal;

namespace BusinessObjects.Enterprise.Infostore.Internal {
public abstract class AbstractSchedulableObject : AbstractSendableObject, ISchedulable, IInfoObject, IPersistInfoObject, IPersistRights, ISupportJobServer {

    private static readonly BusinessObjects.Enterprise.Lib.Tracing.ILogger LOG = BusinessObjects.Enterprise.Lib.Tracing.TraceManager.getLogger(typeof(BusinessObjects.Enterprise.Infostore.Internal.AbstractSchedulableObject).FullName);

    /// <summary>
    /// One shared encryptor, assigned to the processing bag each time initialize or unpack loads
    /// it.
    /// </summary>
    private static readonly BusinessObjects.Enterprise.Lib.Encryption.Encryption s_encryptor = BusinessObjects.Enterprise.Lib.Encryption.EncryptionFactory.DefaultEncryption;

    /// <summary>
    /// Processing-info bag; a listener registered in the constructor flags this object for a
    /// job-info update when the bag reports a property change.
    /// </summary>
    private BusinessObjects.Enterprise.Properties.Internal.SDKPropertyBag m_processingProps;

    /// <summary>
    /// Returns the same bag object cast to the interface, not a copy.
    /// </summary>
    public override BusinessObjects.Enterprise.Infostore.IProcessingInfo ProcessingInfo {
        get {
            return (BusinessObjects.Enterprise.Infostore.IProcessingInfo)m_processingProps;
        }
    }

    /// <summary>
    /// This override and those that follow up to ObjType only forward to the base class, apart from
    /// the int setProperty overload and isCopyNewObject.
    /// </summary>
    public override string GUID {
        get {
            return base.GUID;
        }
    }

    public override string CUID {
        get {
            return base.CUID;
        }
    }

    public override string RUID {
        get {
            return base.RUID;
        }
    }

    public override string Description {
        get {
            return base.Description;
        }
        set {
            base.Description = value;
        }
    }

    public override int ID {
        get {
            return base.ID;
        }
    }

    public override bool Instance {
        get {
            return base.Instance;
        }
    }

    public override int ParentID {
        get {
            return base.ParentID;
        }
        set {
            base.ParentID = value;
        }
    }

    public override BusinessObjects.Enterprise.Infostore.ISecurityInfo SecurityInfo {
        get {
            return base.SecurityInfo;
        }
    }

    public override string Title {
        get {
            return base.Title;
        }
        set {
            base.Title = value;
        }
    }

    public override BusinessObjects.Enterprise.Infostore.IFiles Files {
        get {
            return base.Files;
        }
    }

    public override string ProgID {
        get {
            return base.ProgID;
        }
    }

    public override string ParentCUID {
        get {
            return base.ParentCUID;
        }
    }

    public override bool DeepCopySupported {
        get {
            return base.DeepCopySupported;
        }
    }

    protected internal override BusinessObjects.Enterprise.Lib.Collections.Set CorporateCategories {
        get {
            return base.CorporateCategories;
        }
    }

    protected internal override BusinessObjects.Enterprise.Lib.Collections.Set PersonalCategories {
        get {
            return base.PersonalCategories;
        }
    }

    /// <summary>
    /// Creates the bag and attaches the change listener before any data is loaded, so change events
    /// the bag raises afterwards set UPDATE_JOB_INFO on this object.
    /// </summary>
    protected internal AbstractSchedulableObject() : base() {
        m_processingProps = new ProcessingInfo();
        BusinessObjects.Enterprise.Lib.Properties.IPropertyChangeListener listenToProcessingInfo = new AnonymousClassIPropertyChangeListener(this);
        m_processingProps.addPropertyChangeListener(listenToProcessingInfo);
    }

    /// <summary>
    /// The listener ignores which property changed and only sets the job-info flag on the owning
    /// object.
    /// </summary>
    private class AnonymousClassIPropertyChangeListener : BusinessObjects.Enterprise.Lib.Properties.IPropertyChangeListener {

        private AbstractSchedulableObject enclosingInstance;

        public AnonymousClassIPropertyChangeListener(AbstractSchedulableObject enclosingInstance) {
            InitBlock(enclosingInstance);
        }

        private void InitBlock(AbstractSchedulableObject enclosingInstance) {
            this.enclosingInstance = enclosingInstance;
        }

        public AbstractSchedulableObject Enclosing_Instance {
            get {
                return enclosingInstance;
            }
        }

        public virtual void propertyChange(BusinessObjects.Enterprise.Lib.Properties.Property p) {
            Enclosing_Instance.setFlag(IPersistInfoObjectFields.Flags.UPDATE_JOB_INFO);
        }
    }

    /// <summary>
    /// Base setup must finish before this.Unpacker is read. The unpacker's contents are merged into
    /// the bag, and the encryptor is installed afterwards.
    /// </summary>
    public override void initialize(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session, BusinessObjects.Enterprise.Infostore.IInfoObjects collection, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex id, short type) {
        base.initialize(session, collection, id, type);
        BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker processingInfo = this.Unpacker;
        processingInfo.initialize("");
        m_processingProps.merge(processingInfo);
        m_processingProps.Encrypter = s_encryptor;
    }

    /// <summary>
    /// Clears the base object's changes, then the bag's own changes, then the job-info flag, so the
    /// next edit starts from a clean state.
    /// </summary>
    public override void cleanupChanges() {
        base.cleanupChanges();
        m_processingProps.cleanupChanges();
        clearFlag(IPersistInfoObjectFields.Flags.UPDATE_JOB_INFO);
    }

    /// <summary>
    /// Loads the wire object's processingInfo into the bag with unpack rather than merge, then sets
    /// the encryptor again.
    /// </summary>
    public override void unpack(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session, BusinessObjects.Enterprise.Infostore.IInfoObjects collection, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3 obj) {
        base.unpack(session, collection, obj);
        BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker processingInfo = this.Unpacker;
        processingInfo.initialize(obj.processingInfo);
        m_processingProps.unpack(processingInfo);
        m_processingProps.Encrypter = s_encryptor;
    }

    /// <summary>
    /// Merges the wire object's processingInfo into the existing bag; the encryptor is not set
    /// again here.
    /// </summary>
    public override void merge(BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.info_wire_ob3 wireObj) {
        base.merge(wireObj);
        BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker processingInfo = this.Unpacker;
        processingInfo.initialize(wireObj.processingInfo);
        m_processingProps.merge(processingInfo);
    }

    /// <summary>
    /// Called by the PREPARE_COMMIT listener.
    /// </summary>
    private void prepareCommit() {
        checkFilesBag();
        LOG.debug("exit: prepareCommit()");
    }

    /// <summary>
    /// Called by the PREPARE_SCHEDULE listener. It syncs SI_FILES, marks every processing property
    /// as touched, then lets the scheduling info prepare itself.
    /// </summary>
    private void prepareSchedule() {
        checkFilesBag();
        m_processingProps.touchAll();
        ((SchedulingInfo) SchedulingInfo).prepareSchedule();
        LOG.debug("exit: prepareSchedule()");
    }

    /// <summary>
    /// Copies SI_FILES into the bag when the object is new or its files bag is dirty. It stores the
    /// result of copy() rather than the object's own bag. Nothing happens if the object has no
    /// SI_FILES property.
    /// </summary>
    private void checkFilesBag() {
        BusinessObjects.Enterprise.Properties.IProperty filesProp = this.Properties.GetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_FILES);
        if (filesProp != null) {
            if (IsNew) {
                LOG.info("checkFilesBag(): new object, copying SI_FILES");
                m_processingProps.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_FILES, ((BusinessObjects.Enterprise.Lib.Properties.PropertyBag) filesProp.Value).copy());
            } else {
                System.Object value = filesProp.Value;
                // For an existing object the value is type-checked before the cast, and a clean
                // bag is left alone.
                if (value is BusinessObjects.Enterprise.Lib.Properties.PropertyBag && ((BusinessObjects.Enterprise.Lib.Properties.PropertyBag) value).IsDirty) {
                    LOG.info("checkFilesBag(): SI_FILES is dirty, copying");
                    m_processingProps.SetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_FILES, ((BusinessObjects.Enterprise.Lib.Properties.PropertyBag) filesProp.Value).copy());
                }
            }
        }
        LOG.debug("exit: checkFilesBag()");
    }

    protected internal override void setProperty(System.Object id, System.Object value_Renamed) {
        setProp(id, value_Renamed);
    }

    protected internal override void setProperty(System.Object id, bool value_Renamed) {
        setProp(id, value_Renamed);
    }

    /// <summary>
    /// The int value goes through IntegerConversion.getDefaultInteger before it is stored.
    /// </summary>
    protected internal override void setProperty(System.Object id, int value_Renamed) {
        setProp(id, BusinessObjects.CELIB.Conversion.IntegerConversion.getDefaultInteger(value_Renamed));
    }

    public override BusinessObjects.Enterprise.Properties.IProperty getProperty(System.Object id) {
        return base.getProp(id);
    }

    protected internal override BusinessObjects.Enterprise.Security.Internal.ISecuritySession getSession() {
        return base.getSession();
    }

    public override void copy(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session, BusinessObjects.Enterprise.Infostore.IInfoObjects collection, BusinessObjects.Enterprise.OcaFramework.Oca.InfoStore.ObjectID_Ex id, BusinessObjects.Enterprise.Infostore.IInfoObject source, BusinessObjects.Enterprise.Infostore.IInfoObjectsFields.CopyModes mode) {
        base.copy(session, collection, id, source, mode);
    }

    public override void delete() {
        base.delete();
    }

    public override void setInstanceOperationFlag() {
        base.setInstanceOperationFlag();
    }

    public override void saveRights(BusinessObjects.Enterprise.Security.Internal.IRightsAdmin rightsAdmin) {
        base.saveRights(rightsAdmin);
    }

    public override int[] PropertyIds {
        get {
            return base.PropertyIds;
        }
    }

    public override BusinessObjects.Enterprise.Properties.IProperties Properties {
        get {
            return base.Properties;
        }
    }

    public override void update(BusinessObjects.Enterprise.Security.Internal.ISecuritySession session, BusinessObjects.Enterprise.Infostore.IInfoObject source) {
        base.update(session, source);
    }

    protected internal override bool IsNew {
        get {
            return base.IsNew;
        }
    }

    /// <summary>
    /// Hides the inherited static with new and defers to InfoObject's version.
    /// </summary>
    public static new bool isCopyNewObject(BusinessObjects.Enterprise.Infostore.IInfoObjectsFields.CopyModes mode) {
        return InfoObject.isCopyNewObject(mode);
    }

    /// <summary>
    /// Wraps the base listener for PREPARE_COMMIT and PREPARE_SCHEDULE events, keeping it as
    /// SuperEventListener. Every other event type gets the base listener unchanged.
    /// </summary>
    public override IInfoObjectEventListener getInfoObjectEventListener(int type) {
        IInfoObjectEventListener superListener = base.getInfoObjectEventListener(type);
        IInfoObjectEventListener listener;
        if (type == IInfoObjectEvent_CeEventType.PREPARE_COMMIT) {
            listener = new AnonymousClassAbstractInfoObjectEventListener(superListener, this);
        } else if (type == IInfoObjectEvent_CeEventType.PREPARE_SCHEDULE) {
            listener = new AnonymousClassAbstractInfoObjectEventListener1(superListener, this);
        } else {
            listener = superListener;
        }
        return listener;
    }

    /// <summary>
    /// Commit hook: processEvent calls prepareCommit on the owning object.
    /// </summary>
    private class AnonymousClassAbstractInfoObjectEventListener : BusinessObjects.Enterprise.Infostore.Internal.AbstractInfoObjectEventListener {

        private IInfoObjectEventListener superListener;

        private AbstractSchedulableObject enclosingInstance;

        public AnonymousClassAbstractInfoObjectEventListener(IInfoObjectEventListener superListener, AbstractSchedulableObject enclosingInstance) {
            InitBlock(superListener, enclosingInstance);
        }

        private void InitBlock(IInfoObjectEventListener superListener, AbstractSchedulableObject enclosingInstance) {
            this.superListener = superListener;
            this.enclosingInstance = enclosingInstance;
        }

        protected internal override IInfoObjectEventListener SuperEventListener {
            get {
                return superListener;
            }
        }

        public AbstractSchedulableObject Enclosing_Instance {
            get {
                return enclosingInstance;
            }
        }

        protected internal override void processEvent(IInfoObjectEvent event_Renamed) {
            Enclosing_Instance.prepareCommit();
        }
    }

    /// <summary>
    /// Schedule hook: processEvent calls prepareSchedule on the owning object.
    /// </summary>
    private class AnonymousClassAbstractInfoObjectEventListener1 : BusinessObjects.Enterprise.Infostore.Internal.AbstractInfoObjectEventListener {

        private IInfoObjectEventListener superListener;

        private AbstractSchedulableObject enclosingInstance;

        public AnonymousClassAbstractInfoObjectEventListener1(IInfoObjectEventListener superListener, AbstractSchedulableObject enclosingInstance) {
            InitBlock(superListener, enclosingInstance);
        }

        private void InitBlock(IInfoObjectEventListener superListener, AbstractSchedulableObject enclosingInstance) {
            this.superListener = superListener;
            this.enclosingInstance = enclosingInstance;
        }

        protected internal override IInfoObjectEventListener SuperEventListener {
            get {
                return superListener;
            }
        }

        public AbstractSchedulableObject Enclosing_Instance {
            get {
                return enclosingInstance;
            }
        }

        protected internal override void processEvent(IInfoObjectEvent event_Renamed) {
            Enclosing_Instance.prepareSchedule();
        }
    }

    /// <summary>
    /// Uses DefaultProps, no filter and the default sort.
    /// </summary>
    public virtual BusinessObjects.Enterprise.Infostore.IInfoObjects getInstances() {
        return getInstances(BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.DefaultProps, null, null);
    }

    /// <summary>
    /// Only the four listed property sets are accepted. A missing pattern becomes an empty one, and
    /// a missing sort becomes newest update first. The pattern's ParentID is overwritten with this
    /// object's ID, and ' AND (SI_INSTANCE = 1)' is appended, so only instances under this object
    /// match. A pattern passed in by the caller is changed in place.
    /// </summary>
    public virtual BusinessObjects.Enterprise.Infostore.IInfoObjects getInstances(int propertySet, BusinessObjects.Enterprise.Infostore.SearchPattern searchPattern, SortType sortType) {
        if (propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.AllProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.DefaultProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.ScheduleProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.StandardProps) {
            throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException("propertySet");
        }
        BusinessObjects.Enterprise.Infostore.SearchPattern searchPat = searchPattern;
        if (searchPat == null) {
            searchPat = new SearchPattern();
        }
        SortType sortPat = sortType;
        if (sortPat == null) {
            sortPat = new SortType(SortType.UPDATE_TS_DESC);
        }
        searchPat.ParentID = ID;
        string whereClause = searchPat.generateWhereClause();
        whereClause = whereClause + " AND (SI_INSTANCE = 1)";
        // Each query makes a new infostore handle from the session's APS name.
        IInfoStore iStore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(getSession().APSName, getSession());
        // Searches both CI_INFOOBJECTS and CI_APPOBJECTS.
        QuerySettings settings = new QuerySettings(iStore, "CI_INFOOBJECTS,CI_APPOBJECTS", QuerySettings.ToFields(propertySet), whereClause, sortPat.OrderClause);
        return settings.executeQuery();
    }

    public virtual BusinessObjects.Enterprise.Infostore.IInfoObject getLatestInstance() {
        return getLatestInstance(BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.DefaultProps, null);
    }

    /// <summary>
    /// With no pattern, the object's last-successful-instance ID selects a single object by ID and
    /// no ordering is applied. With a pattern, its ParentID is set to this object and results come
    /// back newest first. Either way the first row is returned.
    /// </summary>
    public virtual BusinessObjects.Enterprise.Infostore.IInfoObject getLatestInstance(int propertySet, BusinessObjects.Enterprise.Infostore.SearchPattern searchPattern) {
        BusinessObjects.Enterprise.Infostore.IInfoObject result;
        if (propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.AllProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.DefaultProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.ScheduleProps && propertySet != BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.StandardProps) {
            throw new BusinessObjects.Enterprise.Exception.SDKException.InvalidArgumentException("propertySet");
        }
        BusinessObjects.Enterprise.Infostore.SearchPattern searchPat = searchPattern;
        string orderClause = null;
        if (searchPat == null) {
            // If the property is not loaded yet, all properties are fetched once. If it is still
            // absent after that, null is returned.
            BusinessObjects.Enterprise.Properties.IProperty versionIdProp = getProp(CePropertyID.SI_LAST_SUCCESSFUL_INSTANCE_ID);
            if (versionIdProp == null) {
                retrievePropertySet(BusinessObjects.Enterprise.Infostore.IPagingQueryBaseFields.PropertySet.AllProps);
                versionIdProp = getProp(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_LAST_SUCCESSFUL_INSTANCE_ID);
                if (versionIdProp == null) {
                    return null;
                }
            }
            // The property value must be an int; the cast throws otherwise.
            int versionId = (int) versionIdProp.Value;
            searchPat = new SearchPattern();
            searchPat.ID = versionId;
        } else {
            searchPat.ParentID = ID;
            SortType sortPat = new SortType(SortType.UPDATE_TS_DESC);
            orderClause = sortPat.OrderClause;
        }
        IInfoStore iStore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(getSession().APSName, getSession());
        QuerySettings settings = new QuerySettings(iStore, "CI_INFOOBJECTS, CI_APPOBJECTS", QuerySettings.ToFields(propertySet), searchPat.generateWhereClause(), orderClause);
        BusinessObjects.Enterprise.Infostore.IInfoObjects versions = settings.executeQuery();
        result = versions[0];
        return result;
    }

    /// <summary>
    /// Schedules a same-object copy held in a new collection rather than this object itself. The
    /// copy's packed state is then merged back, so this object takes on the copy's state after
    /// Schedule.
    /// </summary>
    public virtual void schedule() {
        IInfoStore istore = (IInfoStore) InfoStoreFactory.Factory.MakeOcca(getSession().APSName, getSession());
        BusinessObjects.Enterprise.Infostore.IInfoObjects objects = istore.NewInfoObjectCollection();
        BusinessObjects.Enterprise.Infostore.IInfoObject temp = objects.Copy(this, BusinessObjects.Enterprise.Infostore.IInfoObjectsFields.CopyModes.COPY_SAME_OBJECT);
        istore.Schedule(objects);
        InfoObject io = (InfoObject) temp;
        merge(io.pack(false));
    }

    internal override int ObjType {
        get {
            return base.ObjType;
        }
    }

    /// <summary>
    /// Builds a message from SI_RESOURCE_ID and the optional SI_SUBST_STRINGS. Without a
    /// translation, the missing-resource pattern gets the resource ID as argument 0 and the
    /// substitution text as argument 1, so ID 'X' with substitutions 'a' and 'b' formats the
    /// pattern with ('X', 'ab'). A translated message is used as it is, or it gets a single non-bag
    /// substitution value as argument 0.
    /// </summary>
    public virtual string formatJobServerError(System.Globalization.CultureInfo locale, BusinessObjects.Enterprise.Properties.IProperties errorBag) {
        BusinessObjects.Enterprise.Properties.IProperty resourceIdProp = errorBag.GetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_RESOURCE_ID);
        if (resourceIdProp == null) {
            // A missing resource ID throws PropertyNotFound.
            throw new SDKRuntimeException.PropertyNotFound(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_RESOURCE_ID);
        }
        System.String resourceId = resourceIdProp.Value.ToString();
        System.String r;
        System.String message = BusinessObjects.Enterprise.Internal.ServerMsgResourcesBundle.GetString(resourceId, locale);
        // GetString returning null marks a missing translation.
        bool hasTranslation = !System.Object.ReferenceEquals(message, null);
        if (!hasTranslation) {
            message = BusinessObjects.Enterprise.Internal.ServerMsgResourcesBundle.GetMissingResourcePattern(locale);
        }
        BusinessObjects.Enterprise.Properties.IProperty prop = errorBag.GetProperty(BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_SUBST_STRINGS);
        if (prop == null) {
            if (hasTranslation) {
                r = message;
            } else {
                r = System.String.Format(message, new System.Object[] {resourceId, ""});
            }
        } else {
            System.Object value_Renamed = prop.Value;
            if (value_Renamed is BusinessObjects.Enterprise.Lib.Properties.PropertyBag) {
                // A bag of substitution strings is read as an array whose length comes from
                // SI_TOTAL, and the strings are joined with no separator.
                BusinessObjects.Enterprise.Lib.Properties.PropertyArrayHelper substStrings = new BusinessObjects.Enterprise.Lib.Properties.PropertyArrayHelper((BusinessObjects.Enterprise.Lib.Properties.PropertyBag) value_Renamed, BusinessObjects.Enterprise.Properties.Internal.PropertyIds.SI_TOTAL);
                if (hasTranslation) {
                    throw new System.SystemException();
                }
                r = System.String.Format(message, new System.Object[] {resourceId, concatenateStrings((System.Object[]) substStrings.ToArray())});
            } else {
                if (hasTranslation) {
                    r = System.String.Format(message, new System.Object[] {value_Renamed.ToString()});
                } else {
                    r = System.String.Format(message, new System.Object[] {resourceId, value_Renamed.ToString()});
                }
            }
        }
        return r;
    }

    /// <summary>
    /// Joins each element's ToString with no separator, so {'a', 1} gives 'a1'. A null element
    /// throws.
    /// </summary>
    private static System.String concatenateStrings(System.Object[] strings) {
        System.Text.StringBuilder result = new System.Text.StringBuilder();
        for (int i = 0; i < strings.Length; i++) {
            System.Object str = strings[i];
            result.Append(str.ToString());
        }
        return result.ToString();
    }
}
}
