/*
 * Holds the scheduling settings of an info object as a property bag: start and end times, schedule
 * type, recurrence intervals, calendar run days, destinations, notifications, retry limits and
 * owner. An instance becomes usable once it is bound to its info object and security session. For
 * a new schedule this happens in initialize, which also writes default properties. For a schedule
 * read from a bag it happens in unpack. Before submission, prepareSchedule fills missing required
 * properties, records submitter and owner, rewrites intervals and calendar run days to match Type,
 * and drops destinations whose program ID was emptied; prepareSendTo instead forces a one-time
 * immediate run. GetErrorMessage turns the stored outcome into a localized message.
 */
namespace BusinessObjects.Enterprise.Infostore.Internal
{
    using System;
    using System.Globalization;
    using BusinessObjects.CELIB.Conversion;
    using BusinessObjects.Enterprise.Internal;
    using BusinessObjects.Enterprise.Lib;
    using BusinessObjects.Enterprise.Lib.Collections;
    using BusinessObjects.Enterprise.Lib.Properties;
    using BusinessObjects.Enterprise.Lib.Tracing;
    using BusinessObjects.Enterprise.Properties;
    using BusinessObjects.Enterprise.Properties.Internal;
    using BusinessObjects.Enterprise.Security.Internal;
    using DayOfWeek = BusinessObjects.Enterprise.Infostore.DayOfWeek;

    /// <summary>
    /// Extends SDKPropertyBag, so every setting is a property keyed by a PropertyIds value; the
    /// properties defined here read and write that same bag, except a few that go to the owning
    /// info object.
    /// </summary>
    public class SchedulingInfo : SDKPropertyBag, ISchedulingInfo
    {
        /// <summary>
        /// Returned by RetryInterval when SI_RETRY_INTERVAL is absent; this class never writes it
        /// into the bag.
        /// </summary>
        private const int DEFAULT_RETRY_INTERVAL = 1800;
        /// <summary>
        /// Used when SI_SCHEDULE_TYPE is missing, both by the Type getter and by
        /// fillRequiredProperties, so a new schedule runs once unless changed.
        /// </summary>
        private const ScheduleType DEFAULT_SCHEDULE_TYPE = ScheduleType.Once;
        /// <summary>
        /// Number of years added to now for the default end time, and the span of months that
        /// setupCalendarLastDay fills with run days.
        /// </summary>
        private const int MAXIMUM_YEAR = 10;
        private static readonly ILogger LOG;

        /// <summary>
        /// Owning info object; status, owner ID and status info are read from and written to its
        /// own properties rather than this bag, and its runtime type decides flagging in Flags and
        /// job-server error formatting.
        /// </summary>
        private IInfoObject m_infoObject;
        /// <summary>
        /// Resource keys for GetErrorMessage, built in the static constructor by converting
        /// ServerMsgIDs values to strings.
        /// </summary>
        private static readonly String
                CMS_ERR_SCHED_FAIL_JOBSVRPLUGIN;
        private static readonly String
                CMS_ERR_SCHED_FAIL_JOBSVR;
        private static readonly String
                CMS_ERR_SCHED_FAIL_SECURITY;
        private static readonly String
                CMS_ERR_SCHED_FAIL_ENDTIME;
        private static readonly String
                CMS_ERR_SCHED_FAIL;
        private static readonly String
                CMS_ERR_SCHED_FAIL_COMPONENT;
        private static readonly String
                CMS_ERR_SCHED_FAIL_OBJECTPACKAGE;

        /// <summary>
        /// Short aliases for PropertyIds values, assigned here and in the static constructor to the
        /// same values.
        /// </summary>
        private static readonly int ENDTIME = PropertyIds.SI_ENDTIME;
        private static readonly int RUN_ON_TEMPLATE = PropertyIds.SI_RUN_ON_TEMPLATE;
        private static readonly int STARTTIME = PropertyIds.SI_STARTTIME;
        private static readonly int SCHED_NOW = PropertyIds.SI_SCHED_NOW;
        private static readonly int SUBMITTERID = PropertyIds.SI_SUBMITTERID;
        private static readonly int OWNERID = PropertyIds.SI_OWNERID;
        private static readonly int SCHEDULE_TYPE = PropertyIds.SI_SCHEDULE_TYPE;
        private static readonly int TIMEZONE_ID = PropertyIds.SI_TIMEZONE_ID;
        private static readonly int INTERVAL_MINUTES = PropertyIds.SI_SCHEDULE_INTERVAL_MINUTES;
        private static readonly int INTERVAL_HOURS = PropertyIds.SI_SCHEDULE_INTERVAL_HOURS;
        private static readonly int INTERVAL_MONTHS = PropertyIds.SI_SCHEDULE_INTERVAL_MONTHS;
        private static readonly int INTERVAL_NDAYS = PropertyIds.SI_SCHEDULE_INTERVAL_NDAYS;
        private static readonly int INTERVAL_NTHDAY = PropertyIds.SI_SCHEDULE_INTERVAL_NTHDAY;
        /// <summary>
        /// Set of property IDs filled by the static constructor and intersected with the current
        /// keys in prepareSendTo.
        /// </summary>
        private static readonly Set SENDTO_REQUIRED_PROPS;
        /// <summary>
        /// Session of the calling user; its UserInfo.UserId supplies the submitter ID and the
        /// default owner ID.
        /// </summary>
        private ISecuritySession m_session;
        /// <summary>
        /// Time zone returned by TimeZone while SI_TIMEZONE_ID is absent; setupDefaultProperties
        /// resets it to the machine's current zone.
        /// </summary>
        private System.TimeZone m_timeZone;
        /// <summary>
        /// Default end time, the default start plus MAXIMUM_YEAR years, returned by EndDate when
        /// SI_ENDTIME is absent.
        /// </summary>
        private DateTime m_defaultEndtime;
        /// <summary>
        /// Time at which setupDefaultProperties ran; BeginDate falls back to it, and
        /// fillRequiredProperties stores it when STARTTIME is missing.
        /// </summary>
        private DateTime m_defaultStartTime;
        /// <summary>
        /// Set by the ScheduleOnBehalfOf setter so the next fixupScheduleOnBehalfOf keeps that
        /// owner instead of overwriting it with the submitter; that call clears the flag, so it
        /// covers one preparation only.
        /// </summary>
        private bool m_isOwnerIDSet;

        /// <summary>
        /// Setting a begin date turns run-now off, and the date may be moved to today for
        /// calendar-driven types.
        /// </summary>
        public DateTime BeginDate
        {
            set
            {
                // Goes through fixupStartTime rather than a direct set, so a past date is moved to
                // today for NthDay, FirstMonday, LastDay, Calendar and CalendayTemplate; for
                // example with Type NthDay, a 15:15 start from last week becomes today at 15:15.
                fixupStartTime(value);
                SetProperty(SCHED_NOW, false);
            }
            get
            {
                // Falls back to the time captured by setupDefaultProperties; before initialize or
                // unpack has run that field still holds DateTime's default value.
                return GetProperty(STARTTIME) == null ? m_defaultStartTime : GetDate(STARTTIME);
            }
        }

        /// <summary>
        /// Creates an empty SI_DEPENDANTS bag on first access, so merely reading this property adds
        /// an item to the schedule; the returned Events wraps that live bag.
        /// </summary>
        public IEvents Dependants
        {
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.Property item = getItem(PropertyIds.SI_DEPENDANTS);
                if (item == null)
                {
                    item = addItem(PropertyIds.SI_DEPENDANTS, null, Property.BAG);
                }
                return new Events(item.PropertyBag);
            }
        }

        /// <summary>
        /// Same lazy creation as Dependants, for the SI_DEPENDENCIES bag.
        /// </summary>
        public IEvents Dependencies
        {
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.Property item = getItem(PropertyIds.SI_DEPENDENCIES);
                if (item == null)
                {
                    item = addItem(PropertyIds.SI_DEPENDENCIES, null, Property.BAG);
                }
                return new Events(item.PropertyBag);
            }
        }

        /// <summary>
        /// The setter stores the value as given, with no comparison against BeginDate.
        /// </summary>
        public DateTime EndDate
        {
            set
            {
                SetProperty(ENDTIME, value);
            }
            get
            {
                return GetProperty(ENDTIME) == null ? m_defaultEndtime : GetDate(ENDTIME);
            }
        }

        public ScheduleFlags Flags
        {
            set
            {
                // If this is an existing object, set the changed bit so that it will get updated.
                if (m_infoObject is IPersistInfoObject)
                {
                    ((IPersistInfoObject)m_infoObject).flag();
                }
                SetProperty(PropertyIds.SI_SCHEDULE_FLAGS, value);
            }
            get
            {
                // The stored int is cast through byte before becoming ScheduleFlags, the same way
                // Outcome reads SI_OUTCOME.
                return (ScheduleFlags)(byte)GetInt(PropertyIds.SI_SCHEDULE_FLAGS);
            }
        }

        /// <summary>
        /// Negative values raise an ArgumentException without a message; zero is accepted and is
        /// replaced by setupCalendarHourly when both hours and minutes are zero.
        /// </summary>
        public int IntervalHours
        {
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException();
                }
                SetProperty(INTERVAL_HOURS, value);
            }
            get
            {
                return GetInt(INTERVAL_HOURS);
            }
        }

        /// <summary>
        /// Same non-negative rule as IntervalHours; setupCalendarHourly keeps a nonzero minute
        /// value alongside the hours.
        /// </summary>
        public int IntervalMinutes
        {
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException();
                }
                SetProperty(INTERVAL_MINUTES, value);
            }
            get
            {
                return GetInt(INTERVAL_MINUTES);
            }
        }

        /// <summary>
        /// Zero is accepted here; setupCalendarMonthly turns a stored zero into 1 when preparing a
        /// Monthly schedule.
        /// </summary>
        public int IntervalMonths
        {
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException();
                }
                SetProperty(INTERVAL_MONTHS, value);
            }
            get
            {
                return GetInt(INTERVAL_MONTHS);
            }
        }

        /// <summary>
        /// Only non-negativity is checked; setupCalendarNthDay casts this value to DayOfMonth,
        /// turning a zero into 1 first.
        /// </summary>
        public int IntervalNthDay
        {
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException();
                }
                SetProperty(PropertyIds.SI_SCHEDULE_INTERVAL_NTHDAY, value);
            }
            get
            {
                return GetInt(PropertyIds.SI_SCHEDULE_INTERVAL_NTHDAY);
            }
        }

        /// <summary>
        /// Accepts 0 through 1000 inclusive; anything else throws ArgumentException.
        /// </summary>
        public int RetriesAllowed
        {
            set
            {
                if ((value < 0) || (value > 1000))
                {
                    throw new ArgumentException();
                }
                SetProperty(PropertyIds.SI_RETRIES_ALLOWED, value);
            }
            get
            {
                return GetInt(PropertyIds.SI_RETRIES_ALLOWED);
            }
        }

        /// <summary>
        /// Accepts 0 through 16777216 inclusive; anything else throws ArgumentException.
        /// </summary>
        public int RetryInterval
        {
            set
            {
                if ((value < 0) || (value > 16777216))
                {
                    throw new ArgumentException();
                }
                SetProperty(PropertyIds.SI_RETRY_INTERVAL, value);
            }
            get
            {
                BusinessObjects.Enterprise.Properties.IProperty prop = GetProperty(PropertyIds.SI_RETRY_INTERVAL);
                // When unset, the getter reports DEFAULT_RETRY_INTERVAL without storing it, so the
                // bag still lacks the property afterwards.
                return (prop == null ? DEFAULT_RETRY_INTERVAL : (int)prop.Value);
            }
        }

        public bool RightNow
        {
            set
            {
                // Only a Once schedule is rewritten to start immediately; for other types just the
                // SCHED_NOW flag is stored, and start time, templates and intervals stay as they
                // are.
                if (value && (Type == ScheduleType.Once))
                {
                    // Schedule happens immediately.  Clear run on templates and intervals.
                    DateTime datetime = DateTime.Now;
                    // Default cal has offsets of 60 minutes. better to set this time prior to current time.
                    Calendar cal = new GregorianCalendar();
                    // Example: set at 10:20, the stored start becomes 09:20 on the same day.
                    datetime = cal.AddHours(datetime, -1);

                    SetProperty(STARTTIME, datetime);		// Set to current time
                    clearTemplates(RUN_ON_TEMPLATE);		// Clear calendar templates
                    clearIntervals();						// Clear intervals
                }
                SetProperty(SCHED_NOW, value);
            }
            get
            {
                // An absent SCHED_NOW reads as true, matching the default that
                // fillRequiredProperties writes.
                return (GetProperty(SCHED_NOW) == null ? true : GetBoolean(SCHED_NOW));
            }
        }

        public GroupChoice ServerGroupChoice
        {
            set
            {
                // Relies on GroupChoice values being ordered so that FIRST_AVAILABLE and SPECIFIED
                // bound the accepted range; the exception message names both bounds.
                if ((value < GroupChoice.FIRST_AVAILABLE) || (value > GroupChoice.SPECIFIED))
                {
                    throw new ArgumentException("argument must be between " + GroupChoice.FIRST_AVAILABLE +
                                                      " and " + GroupChoice.SPECIFIED);
                }
                SetProperty(PropertyIds.SI_MACHINECHOICE, value);
            }
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.Property prop = getItem(PropertyIds.SI_MACHINECHOICE);
                // Reads the raw item through getItem and reports FIRST_AVAILABLE when the machine
                // choice is missing.
                return (prop != null ? (GroupChoice)prop.Value : GroupChoice.FIRST_AVAILABLE);
            }
        }

        public int ServerGroup
        {
            set
            {
                SetProperty(PropertyIds.SI_MACHINE, value);
            }
            get
            {
                return GetInt(PropertyIds.SI_MACHINE);
            }
        }

        public virtual ScheduleType Type
        {
            set
            {
                SetProperty(SCHEDULE_TYPE, (int) value);
                // The start time is fixed up again after the type changes, because the past-date
                // adjustment depends on the type; this also stores STARTTIME even when it came
                // only from the default start.
                fixupStartTime(BeginDate);
            }
            get
            {
                BusinessObjects.Enterprise.Properties.IProperty prop = GetProperty(SCHEDULE_TYPE);
                // Convert.ToInt32 accepts whichever numeric type the stored value has; a missing
                // type reads as Once.
                return (prop != null ? (ScheduleType)Convert.ToInt32(prop.Value) : DEFAULT_SCHEDULE_TYPE);
            }
        }

        public int IntervalDays
        {
            set
            {
                if (value < 0)
                {
                    throw new ArgumentException();
                }

                SetProperty(INTERVAL_NDAYS, value);
            }
            get
            {
                return GetInt(INTERVAL_NDAYS);
            }
        }

        /// <summary>
        /// Lazily creates the SI_RUN_ON_TEMPLATE bag; the returned CalendarRunDays edits that bag
        /// in place, which is how the setupCalendar methods write their run days.
        /// </summary>
        public ICalendarRunDays CalendarRunDays
        {
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.PropertyBag container = GetPropertyBag(RUN_ON_TEMPLATE);
                if (container == null)
                {
                    container = addItem(RUN_ON_TEMPLATE, null, Property.BAG).PropertyBag;
                }
                return new CalendarRunDays(container);
            }
        }

        /// <summary>
        /// Only a freshly created bag is passed through initialize; an existing bag is wrapped
        /// unchanged, so its stored settings are not reset.
        /// </summary>
        public IDestination Destination
        {
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag = GetPropertyBag(PropertyIds.SI_DESTINATION);
                Destination result;

                if (bag == null)
                {
                    bag = addItem(PropertyIds.SI_DESTINATION, null, Property.BAG).PropertyBag;
                    result = new Destination(bag, this);
                    result.initialize();
                }
                else
                {
                    result = new Destination(bag, this);
                }
                return result;
            }
        }

        public ScheduleOutcome Outcome
        {
            get
            {
                // Read-only; the stored int is narrowed through byte to ScheduleOutcome, and
                // GetErrorMessage switches on the result.
                return (ScheduleOutcome)(byte)GetInt(PropertyIds.SI_OUTCOME);
            }
        }

        public ScheduleStatus Status
        {
            get
            {
                // Unlike most getters this reads the owning info object's properties, not this
                // bag, and throws PropertyNotFoundException instead of using a default.
                BusinessObjects.Enterprise.Properties.IProperty prop = m_infoObject.Properties.GetProperty(PropertyIds.SI_SCHEDULE_STATUS);
                if (prop == null)
                {
                    throw new BusinessObjects.Enterprise.Exception.SDKException.PropertyNotFoundException(PropertyIds.SI_SCHEDULE_STATUS);
                }
                return (ScheduleStatus)(int)prop.Value;
            }
        }

        /// <summary>
        /// The setter caches the TimeZone object and stores its numeric ID; the getter prefers the
        /// stored ID, converting it back, and uses the cached object only while no ID is stored.
        /// </summary>
        public System.TimeZone TimeZone
        {
            set
            {
                m_timeZone = value;
                SetProperty(TIMEZONE_ID, TimeZoneConversion.convertToID(value));
            }
            get
            {
                return (GetProperty(TIMEZONE_ID) == null ? m_timeZone : TimeZoneConversion.convertToTimeZone(GetInt(TIMEZONE_ID)));
            }
        }

        public int ScheduleOnBehalfOf
        {
            set
            {
                // Checks the numbered right through the info object's SecurityInfo and throws
                // NoRightException with the object's ID and title when it is not held; the owner
                // ID is then written to the info object, not this bag.
                if (!m_infoObject.SecurityInfo.checkRight(6))
                {
                    throw new NoRightException(6, m_infoObject.ID, m_infoObject.Title);
                }
                m_infoObject.Properties.SetProperty(OWNERID, value);
                // Marks the owner as chosen so that the next fixupScheduleOnBehalfOf leaves it in
                // place.
                m_isOwnerIDSet = true;
            }
            get
            {
                BusinessObjects.Enterprise.Properties.IProperty prop = m_infoObject.Properties.GetProperty(OWNERID);
                int result;
                if (prop != null)
                {
                    result = ((BusinessObjects.Enterprise.Lib.Properties.Property)prop).Int;
                }
                else
                {
                    // With no stored owner the current session user is reported; an SDKException
                    // from the session is logged and yields 0.
                    try
                    {
                        result = m_session.UserInfo.UserId;
                    }
                    catch (BusinessObjects.Enterprise.Exception.SDKException e)
                    {
                        LOG.error("ScheduleOnBehalfOf: should never happen", e);
                        result = 0;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Lazily creates SI_ALERT_DESTINATION; unlike Destination, a new bag here is not passed
        /// through initialize.
        /// </summary>
        public IDestination AlertDestination
        {
            get
            {
                BusinessObjects.Enterprise.Lib.Properties.PropertyBag container = GetPropertyBag(PropertyIds.SI_ALERT_DESTINATION);
                if (container == null)
                {
                    container = addItem(PropertyIds.SI_ALERT_DESTINATION, null, Property.BAG).PropertyBag;
                }
                return new Destination(container, this);
            }
        }

        /// <summary>
        /// clearTemplates removes SI_CALENDAR_TEMPLATE_ID, so preparing a Once, Hourly, Daily or
        /// Monthly schedule, or setting RightNow on a Once schedule, discards this value.
        /// </summary>
        public int CalendarTemplate
        {
            set
            {
                SetProperty(PropertyIds.SI_CALENDAR_TEMPLATE_ID, value);
            }
            get
            {
                return GetInt(PropertyIds.SI_CALENDAR_TEMPLATE_ID);
            }
        }

        public INotifications Notifications
        {
            get
            {
                // Builds a new Notifications on each call and binds it to the SI_NOTIFICATION bag,
                // which is created empty on first access.
                Notifications notifications = new Notifications();
                BusinessObjects.Enterprise.Lib.Properties.PropertyBag container = GetPropertyBag(PropertyIds.SI_NOTIFICATION);
                if (container == null)
                {
                    container = addItem(PropertyIds.SI_NOTIFICATION, null, Property.BAG).PropertyBag;
                }
                notifications.update((IProperties) container, this);
                INotifications result = notifications;
                return (result);
            }
        }

        public virtual bool Cleanup
        {
            set
            {
                // updateDestinations sets this to false when it removes a destination, and
                // prepareSendTo writes true only when the property is absent.
                SetProperty(PropertyIds.SI_CLEANUP, value);
            }
            get
            {
                return GetBoolean(PropertyIds.SI_CLEANUP);
            }
        }

        public virtual Set MultiPassObjects
        {
            get
            {
                // Ensures an SI_MULTIPASS bag exists and returns an ObjectRelatives view over it;
                // the cast requires m_infoObject to be an InfoObject, whose IsNew flag is passed
                // along.
                if (this.Properties.GetProperty(PropertyIds.SI_MULTIPASS) == null)
                {
                    this.Properties.Add(PropertyIds.SI_MULTIPASS, null, BusinessObjects.Enterprise.Properties.Internal.PropertyFlags.Bag);
                }
                Set result = new ObjectRelatives();
                ((ObjectRelatives)result).initialize(PropertyIds.SI_MULTIPASS, this.Properties, true,
                                             ((InfoObject)m_infoObject).IsNew);
                return result;
            }
        }

        /// <summary>
        /// The instance has no info object or session until initialize or unpack supplies them.
        /// </summary>
        internal SchedulingInfo()
        {
        }

        public BusinessObjects.Enterprise.Properties.IProperties Properties
        {
            get
            {
                // The instance is itself the property bag, so it returns itself.
                return this;
            }
        }

        /// <summary>
        /// Path for a new schedule: defaults are computed first because fillRequiredProperties
        /// writes m_defaultEndtime, m_defaultStartTime and m_timeZone into the bag, and with the
        /// calls reversed those fields would still be unset.
        /// </summary>
        internal virtual void initialize(IInfoObject infoObject, ISecuritySession session)
        {
            m_infoObject = infoObject;
            m_session = session;
            setupDefaultProperties();
            fillRequiredProperties();
        }

        /// <summary>
        /// Path for a stored schedule: the bag is filled from the unpacker, then the defaults are
        /// refreshed; required properties are not filled here, but by prepareSchedule or
        /// prepareSendTo.
        /// </summary>
        internal virtual void unpack(BusinessObjects.Enterprise.Lib.Properties.IBagUnpacker unpacker, IInfoObject infoObject, ISecuritySession session)
        {
            m_infoObject = infoObject;
            m_session = session;

            unpack(unpacker);
            setupDefaultProperties();
        }

        /// <summary>
        /// Captures the current time zone and time. The end default is the start plus MAXIMUM_YEAR
        /// years; for example, a start at 14:00 in year Y gives the same day and time in year Y+10.
        /// </summary>
        private void setupDefaultProperties()
        {
            m_timeZone = System.TimeZone.CurrentTimeZone;
            m_defaultStartTime = DateTime.Now;

            Calendar cal = new GregorianCalendar();
            m_defaultEndtime = cal.AddYears(m_defaultStartTime, MAXIMUM_YEAR);
        }

        /// <summary>
        /// Fills only absent properties through SetPropertyWithoutOverwrite, so existing values,
        /// including zero intervals, stay untouched; repeated calls change nothing further.
        /// </summary>
        private void fillRequiredProperties()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: fillRequiredProperties()");
            }

            // If these fields do not exist, create them with the following defaults:
            SetPropertyWithoutOverwrite(INTERVAL_MINUTES, 0);
            SetPropertyWithoutOverwrite(INTERVAL_HOURS, 0);
            SetPropertyWithoutOverwrite(INTERVAL_MONTHS, 0);
            SetPropertyWithoutOverwrite(INTERVAL_NDAYS, 0);
            SetPropertyWithoutOverwrite(INTERVAL_NTHDAY, 0);
            SetPropertyWithoutOverwrite(ENDTIME, m_defaultEndtime);
            SetPropertyWithoutOverwrite(STARTTIME, m_defaultStartTime);
            SetPropertyWithoutOverwrite(SCHEDULE_TYPE, (int) DEFAULT_SCHEDULE_TYPE);
            SetPropertyWithoutOverwrite(TIMEZONE_ID, TimeZoneConversion.convertToID(m_timeZone));
            // SCHED_NOW defaults to true, so a new schedule runs immediately unless BeginDate is
            // set or RightNow is turned off.
            SetPropertyWithoutOverwrite(SCHED_NOW, true);

            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: fillRequiredProperties()");
            }
        }

        // This method is the place holder for the existing scheduling info object
        internal virtual void prepareSchedule()
        {
            // Order matters. Required properties are filled before updateTemplatesByType reads
            // Type, so a missing SI_SCHEDULE_TYPE is stored as Once first. Submitter and owner are
            // fixed before templates are rebuilt, and destinations are checked last.
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: prepareSchedule()");
            }
            fillRequiredProperties();
            fixupScheduleOnBehalfOf();
            updateTemplatesByType();
            updateDestinations(PropertyIds.SI_ALERT_DESTINATION);
            updateDestinations(PropertyIds.SI_DESTINATION);
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: prepareSchedule()");
            }
        }

        /// <summary>
        /// Forces a one-time immediate run. Type is set first so that RightNow's Once check passes
        /// and clears templates and intervals; required properties and the submitter and owner IDs
        /// are filled afterwards.
        /// </summary>
        internal virtual void prepareSendTo()
        {
            Set proplist = new Set(Keys);
            proplist.retainAll(SENDTO_REQUIRED_PROPS);

            // Setting Type also runs fixupStartTime, which for Once stores the begin date
            // unchanged; RightNow then overwrites it with a time one hour before now.
            Type = ScheduleType.Once;
            RightNow = true;

            fillRequiredProperties();
            fixupScheduleOnBehalfOf();

            // give cleanup a default value if user has not specified
            SetPropertyWithoutOverwrite(PropertyIds.SI_CLEANUP, true);
        }

        private void validateProperties()
        {
            // Throws ContradictingValuesException naming SI_ENDTIME and SI_STARTTIME with their
            // values when the end date is earlier than the begin date; equal dates pass.
            if (EndDate.CompareTo(BeginDate) < 0)
            {
                throw new BusinessObjects.Enterprise.Exception.SDKException.ContradictingValuesException(IDHelper.idToName(PropertyIds.SI_ENDTIME), EndDate, IDHelper.idToName(PropertyIds.SI_STARTTIME), BeginDate);
            }
        }

        /// <summary>
        /// Removes the destination bag only when its SI_PROGID item has changed since it was loaded
        /// and is now null or empty; a missing bag, a missing program ID, or an unchanged or
        /// non-empty one keeps everything as is.
        /// </summary>
        private void updateDestinations(int id)
        {
            BusinessObjects.Enterprise.Lib.Properties.PropertyBag bag = GetPropertyBag(id);
            if (bag == null)
            {
                return;
            }

            BusinessObjects.Enterprise.Lib.Properties.Property prop = bag.getItem(PropertyIds.SI_PROGID);

            if (prop == null)
            {
                return;
            }
            if (prop.Dirty)
            {
                object progID = prop.Value;
                // The cast assumes that a non-null program ID is stored as a string.
                if ((progID == null) || (((string)progID).Length == 0))
                {
                    Remove(id);
                    // Removing a destination also turns Cleanup off.
                    Cleanup = false;
                }
            }
        }

        /// <summary>
        /// Records the session user as submitter on every call; the owner is set to the same user
        /// unless ScheduleOnBehalfOf was set since the previous call.
        /// </summary>
        private void fixupScheduleOnBehalfOf()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: fixupScheduleOnBehalfOf()");
            }
            // Reads UserInfo without the try/catch used by the ScheduleOnBehalfOf getter, so an
            // SDKException here reaches the caller of prepareSchedule or prepareSendTo.
            int id = m_session.UserInfo.UserId;
            if (LOG.isDebugEnabled())
            {
                LOG.debug("User ID:" + id);
            }

            SetProperty(SUBMITTERID, id);

            if (!m_isOwnerIDSet)
            {
                if (LOG.isInfoEnabled())
                {
                    LOG.info("Setting ower ID");
                }
                m_infoObject.Properties.SetProperty(OWNERID, id);
            }
            else
            {
                // Resetting the flag means a later preparation without another ScheduleOnBehalfOf
                // call overwrites the owner with the submitter.
                m_isOwnerIDSet = false;
            }
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: fixupScheduleOnBehalfOf()");
            }
        }

        /// <summary>
        /// Brings the stored data in line with the type. Interval types (Hourly, Daily, Monthly)
        /// clear calendar templates and keep a single interval. Calendar-driven types rebuild or
        /// keep run days and zero the intervals. Once clears both.
        /// </summary>
        private void updateTemplatesByType()
        {
            ScheduleType type = Type;
            if (LOG.isDebugEnabled())
            {
                LOG.debug("Schedule Type:" + type);
            }
            switch (type)
            {
                case ScheduleType.Once:
                    clearTemplates(RUN_ON_TEMPLATE);
                    clearIntervals();
                    break;

                case ScheduleType.Hourly:
                    setupCalendarHourly();
                    break;

                case ScheduleType.Daily:
                    setupCalendarDaily();
                    break;

                case ScheduleType.Weekly:
                    setupCalendarWeekly();
                    break;

                case ScheduleType.Monthly:
                    setupCalendarMonthly();
                    break;

                case ScheduleType.NthDay:
                    setupCalendarNthDay();
                    break;

                case ScheduleType.FirstMonday:
                    setupCalendar1stMonday();
                    break;

                case ScheduleType.LastDay:
                    setupCalendarLastDay();
                    break;

                // Calendar and CalendayTemplate keep whatever run days or template ID the caller
                // set and only zero the intervals.
                case ScheduleType.Calendar:
                    clearIntervals();					// Clear intervals
                    break;

                case ScheduleType.CalendayTemplate:
                    clearIntervals();					// Clear intervals
                    break;

                // Logs the value and throws UnexpectedValueException carrying SCHEDULE_TYPE and
                // the numeric type, for any value outside the listed cases.
                default:
                    LOG.warn("Invalid schedule type: " + type);
                    throw new SDKRuntimeException.UnexpectedValueException(SCHEDULE_TYPE,(int)type);
            }
        }

        // the philosophy behind this method is to provide built-in support for common schedule types.
        // It also serves as sample code on how to use calendar API.
        private void setupCalendarLastDay()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarLastDay()");
            }
            // Moves a past begin date to today, keeping its time of day, before run days are
            // rebuilt.
            fixupStartTime(BeginDate);
            clearIntervals();	// Clear intervals
            ICalendarRunDays rundays = CalendarRunDays;
            rundays.Clear();

            // calculate last days of month
            DateTime seed = DateTime.Now;
            // Together with the next line, seed becomes day 1 of next month: from day 20 of month
            // M, AddMonths gives day 20 of M+1 and subtracting 19 days gives day 1. AddMonths
            // clamping day 31 to a shorter month still ends on day 1.
            seed = seed.AddMonths(1);
            seed = seed.AddDays(-1 * (seed.Day - 1));
            DateTime max = seed.AddYears(MAXIMUM_YEAR);
            // Each pass adds the day before seed, the last day of the preceding month. The first
            // entry is the current month's last day, and entries continue for MAXIMUM_YEAR years,
            // 120 in all.
            while (seed < max)
            {
                DateTime lastDay = seed.Subtract(TimeSpan.FromDays(1));
                // Start and end day, month and year are identical, with all weekdays and weeks
                // allowed, so each entry matches one date; date arithmetic yields 28 or 29 for
                // February and 30 or 31 for other months.
                rundays.Add((DayOfMonth)(Int16)lastDay.Day,
                    (MonthOfYear)(Int16)lastDay.Month,
                    lastDay.Year,
                    (DayOfMonth)(Int16)lastDay.Day,
                    (MonthOfYear)(Int16)lastDay.Month,
                    lastDay.Year,
                    DayOfWeek.All,
                    WeekOfMonth.All);
                seed = seed.AddMonths(1);
            }
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarLastDay()");
            }
        }

        // the philosophy behind this method is to provide built-in support for common schedule types.
        // It also serves as sample code on how to use calendar API.
        private void setupCalendar1stMonday()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendar1stMonday()");
            }
            fixupStartTime(BeginDate);
            clearIntervals();	// Clear intervals
            ICalendarRunDays rundays = CalendarRunDays;
            rundays.Clear();

            // One run-day entry covers days 1 to 7 restricted to Monday; any seven consecutive
            // days contain exactly one Monday, so it matches the first Monday of every month.
            ICalendarDay cday = rundays.Add();
            cday.StartDay = DayOfMonth.Day1;
            cday.EndDay = DayOfMonth.Day7;
            cday.DayOfWeek = DayOfWeek.Monday;
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendar1stMonday()");
            }
        }

        // the philosophy behind this method is to provide built-in support for common schedule types.
        // It also serves as sample code on how to use calendar API.
        private void setupCalendarNthDay()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarNthDay()");
            }
            int nthday = IntervalNthDay;
            // Read before clearIntervals zeroes it and written back afterwards, with 0 becoming 1;
            // a stored 15 stays 15, and a stored 0 runs on day 1.
            nthday = (nthday == 0) ? 1 : nthday;
            clearIntervals();	// Clear intervals
            IntervalNthDay = nthday;

            fixupStartTime(BeginDate);
            ICalendarRunDays rundays = CalendarRunDays;
            rundays.Clear();

            ICalendarDay cday = rundays.Add();
            // Start and end are the same day, so the entry matches that single day each month; the
            // int is cast to DayOfMonth through Int16.
            cday.StartDay = (DayOfMonth)(Int16)nthday;
            cday.EndDay = (DayOfMonth)(Int16)nthday;

            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarNthDay()");
            }
        }

        private void setupCalendarMonthly()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarMonthly()");
            }
            clearTemplates(RUN_ON_TEMPLATE);		// Clear calendar templates
            // Read before clearIntervals zeroes every interval and restored afterwards with 0
            // turned into 1, leaving IntervalMonths as the only nonzero interval.
            int months = IntervalMonths;
            clearIntervals();                // Clear intervals
            IntervalMonths = (months == 0) ? 1 : months;
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarMonthly()");
            }
        }

        private void setupCalendarDaily()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarDaily()");
            }
            clearTemplates(RUN_ON_TEMPLATE);		// Clear calendar templates
            // Same read, clear and restore sequence as the monthly case, so IntervalDays is at
            // least 1 and every other interval is zero.
            int days = IntervalDays;
            clearIntervals();
            IntervalDays = (days == 0) ? 1 : days;
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarDaily()");
            }
        }

        private void setupCalendarHourly()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarHourly()");
            }
            clearTemplates(RUN_ON_TEMPLATE);		// Clear calendar templates

            // Hours and minutes are both kept because together they form the period; only when
            // both are zero does it fall back to one hour, so 0 h 30 min stays as is and 0 h 0 min
            // becomes 1 h.
            int hours = IntervalHours;
            int minutes = IntervalMinutes;
            clearIntervals();
            if (hours == 0 && minutes == 0)
            {
                IntervalHours = 1;		// Default hours.
            }
            else
            {
                IntervalHours = hours;
                IntervalMinutes = minutes;
            }

            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarHourly()");
            }
        }

        /// <summary>
        /// Generate a weekly calendar template on the day of week of the begin date.
        /// </summary>
        private void setupCalendarWeekly()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: setupCalendarWeekly()");
            }
            // Zeroes intervals but leaves SI_CALENDAR_TEMPLATE_ID in place, and uses BeginDate as
            // stored, without fixupStartTime.
            clearIntervals();
            ICalendarRunDays rundays = CalendarRunDays;
            DateTime date = BeginDate;
            // Weekly occurrence falls on same logical DayOfWeek every week.
            GregorianCalendar tempgc = new GregorianCalendar();
            SupportClassSDK.CalendarManager.manager.SetDateTime(tempgc, date);

            // Existing run days are cleared, so only the single weekday entry remains.
            rundays.Clear();
            ICalendarDay cday = rundays.Add();
            // The weekday number from CalendarManager is cast straight to DayOfWeek through Int16,
            // so both must use the same numbering.
            cday.DayOfWeek = (DayOfWeek)(Int16)SupportClassSDK.CalendarManager.manager.Get(tempgc, SupportClassSDK.CalendarManager.DAY_OF_WEEK);
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: setupCalendarWeekly()");
            }
        }

        /// <summary>
        /// Writes zero to all five interval properties, overwriting existing values unlike
        /// fillRequiredProperties; callers that keep an interval read it beforehand.
        /// </summary>
        private void clearIntervals()
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: clearIntervals()");
            }
            SetProperty(INTERVAL_MINUTES, 0);
            SetProperty(INTERVAL_HOURS, 0);
            SetProperty(INTERVAL_MONTHS, 0);
            SetProperty(INTERVAL_NDAYS, 0);
            SetProperty(INTERVAL_NTHDAY, 0);
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: clearIntervals()");
            }
        }

        private void SetPropertyWithoutOverwrite(int id, Object value)
        {
            // Writes only when the property is absent; a property already present with any value,
            // including zero, is left as is.
            if (GetProperty(id) == null)
            {
                if (LOG.isDebugEnabled())
                {
                    LOG.debug("Overriding property " + IDHelper.idToName(id) + " with value " + value);
                }
                SetProperty(id, value);
            }
        }

        /// <summary>
        /// Nuke all calendar templates and clear template count.
        /// </summary>
        private void clearTemplates(int id)
        {
            if (LOG.isDebugEnabled())
            {
                LOG.debug("enter: clearTemplates()");
            }
            // Ensures the bag exists, creating it empty if needed, then empties its calendar run
            // days and removes SI_CALENDAR_TEMPLATE_ID from this bag.
            BusinessObjects.Enterprise.Lib.Properties.Property templates = getItem(id);
            BusinessObjects.Enterprise.Lib.Properties.PropertyBag container = null;
            if (templates != null)
            {
                container = GetPropertyBag(id);
            }
            else
            {
                container = (BusinessObjects.Enterprise.Lib.Properties.PropertyBag)addItem(id, null, Property.BAG).Value;
            }
            PropertyArrayHelper helper = new PropertyArrayHelper(container,
                                                                 PropertyIds.SI_NUM_TEMPLATE_DAYS,
                                                                 PropertyIds.SI_TEMPLATE_DAY0);
            new CalendarRunDays(container).Clear();
            Remove(PropertyIds.SI_CALENDAR_TEMPLATE_ID);
            if (LOG.isDebugEnabled())
            {
                LOG.debug("exit: clearTemplates()");
            }
        }

        public string ErrorMessage
        {
            get
            {
                // Formats the message for the current thread's culture.
                string message = GetErrorMessage(CultureInfo.CurrentCulture);
                return (message);
            }
        }

        /// <summary>
        /// PENDING and SUCCESS give an empty string, fixed failures map to resource strings, and a
        /// job-server plugin failure asks the info object to format its status info.
        /// </summary>
        public string GetErrorMessage(CultureInfo locale)
        {
            ScheduleOutcome outcome = Outcome;
            string result = null;

            switch (outcome)
            {
                case ScheduleOutcome.PENDING:
                case ScheduleOutcome.SUCCESS:
                    result = "";
                    break;

                case ScheduleOutcome.FAIL_JOBSERVER:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_JOBSVR);
                    break;

                case ScheduleOutcome.FAIL_SECURITY:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_SECURITY);
                    break;

                case ScheduleOutcome.FAIL_ENDTIME:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_ENDTIME);
                    break;

                case ScheduleOutcome.FAIL_SCHEDULE:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL);
                    break;

                // Each early break leaves result null: no status info, an empty status bag, or an
                // info object that is not ISupportJobServer; a null result from
                // formatJobServerError ends the same way.
                case ScheduleOutcome.FAIL_JOBSERVER_PLUGIN:
                {
                    BusinessObjects.Enterprise.Properties.IProperty prop = m_infoObject.Properties.GetProperty(PropertyIds.
                                                                  SI_STATUSINFO);
                    if (prop == null)
                    {
                        break;
                    }
                    IProperties statusInfoBag = (IProperties)prop.Value;

                    if (statusInfoBag.Count == 0)
                    {
                        break;
                    }

                    if (m_infoObject is ISupportJobServer)
                    {
                        result = ((ISupportJobServer)m_infoObject).formatJobServerError(locale, statusInfoBag);
                    }
                    break;
                }
                case ScheduleOutcome.FAIL_COMPONENT_FAILED:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_COMPONENT);
                    break;

                case ScheduleOutcome.FAIL_OBJECT_PACKAGE_FAILED:
                    result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_OBJECTPACKAGE);
                    break;
            }
            // default case gets caught by both explicit cases and cases that
            // leave result null.
            if (result == null)
            {
                // For example, FAIL_JOBSERVER_PLUGIN with an empty SI_STATUSINFO bag ends here
                // with the generic plugin-failure text.
                result = ResMgr.GetString(CMS_ERR_SCHED_FAIL_JOBSVRPLUGIN);
            }
            return (result);
        }

        /// <summary>
        /// Writes STARTTIME for every type, but only calendar-driven types have a past start moved
        /// to today; Once and interval types keep a past start as given.
        /// </summary>
        private void fixupStartTime(DateTime startTime)
        {
            ScheduleType type = Type;

            // Reset the start time to today if the user input a start time in the past.
            DateTime now = DateTime.Now;

            if (type == ScheduleType.NthDay || type == ScheduleType.FirstMonday || type == ScheduleType.LastDay ||
                type == ScheduleType.Calendar || type == ScheduleType.CalendayTemplate)
            {

                if (startTime.CompareTo(now) < 0)
                {
                    // Keeps hour, minute and second but drops milliseconds. At 10:00, a start
                    // three days ago at 08:30 becomes today at 08:30, still before now, because
                    // only the date is brought forward.
                    startTime = new DateTime(now.Year, now.Month, now.Day,
                                          startTime.Hour, startTime.Minute, startTime.Second);
                }
            }

            SetProperty(STARTTIME, startTime);
        }

        public void prepareCommit()
        {
            // Runs only the destination step of prepareSchedule, alert destination first, without
            // filling defaults or fixing owner and templates.
            updateDestinations(PropertyIds.SI_ALERT_DESTINATION);
            updateDestinations(PropertyIds.SI_DESTINATION);  
        }

        static SchedulingInfo()
        {
            // Creates the logger and the resource keys before any instance exists; the keys are
            // the string forms of ServerMsgIDs values and are looked up through ResMgr.GetString.
            LOG = TraceManager.getLogger(typeof(SchedulingInfo).FullName);
            CMS_ERR_SCHED_FAIL_JOBSVRPLUGIN = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_JOBSVRPLUGIN);
            CMS_ERR_SCHED_FAIL_JOBSVR = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_JOBSVR);
            CMS_ERR_SCHED_FAIL_SECURITY = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_SECURITY);
            CMS_ERR_SCHED_FAIL_ENDTIME = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_ENDTIME);
            CMS_ERR_SCHED_FAIL = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL);
            CMS_ERR_SCHED_FAIL_COMPONENT = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_COMPONENT);
            CMS_ERR_SCHED_FAIL_OBJECTPACKAGE = Convert.ToString(ServerMsgIDs.IDS_APS_ERR_SCHED_FAIL_OBJECTPACKAGE);

            ENDTIME = PropertyIds.SI_ENDTIME;
            RUN_ON_TEMPLATE = PropertyIds.SI_RUN_ON_TEMPLATE;
            STARTTIME = PropertyIds.SI_STARTTIME;
            SCHED_NOW = PropertyIds.SI_SCHED_NOW;
            SUBMITTERID = PropertyIds.SI_SUBMITTERID;
            OWNERID = PropertyIds.SI_OWNERID;
            SCHEDULE_TYPE = PropertyIds.SI_SCHEDULE_TYPE;
            TIMEZONE_ID = PropertyIds.SI_TIMEZONE_ID;
            INTERVAL_MINUTES = PropertyIds.SI_SCHEDULE_INTERVAL_MINUTES;
            INTERVAL_HOURS = PropertyIds.SI_SCHEDULE_INTERVAL_HOURS;
            INTERVAL_MONTHS = PropertyIds.SI_SCHEDULE_INTERVAL_MONTHS;
            INTERVAL_NDAYS = PropertyIds.SI_SCHEDULE_INTERVAL_NDAYS;
            INTERVAL_NTHDAY = PropertyIds.SI_SCHEDULE_INTERVAL_NTHDAY;

            SENDTO_REQUIRED_PROPS = new Set();

            ENDTIME = PropertyIds.SI_ENDTIME;
            RUN_ON_TEMPLATE = PropertyIds.SI_RUN_ON_TEMPLATE;
            STARTTIME = PropertyIds.SI_STARTTIME;
            SCHED_NOW = PropertyIds.SI_SCHED_NOW;
            SUBMITTERID = PropertyIds.SI_SUBMITTERID;
            OWNERID = PropertyIds.SI_OWNERID;
            SCHEDULE_TYPE = PropertyIds.SI_SCHEDULE_TYPE;
            TIMEZONE_ID = PropertyIds.SI_TIMEZONE_ID;
            INTERVAL_MINUTES = PropertyIds.SI_SCHEDULE_INTERVAL_MINUTES;
            INTERVAL_HOURS = PropertyIds.SI_SCHEDULE_INTERVAL_HOURS;
            INTERVAL_MONTHS = PropertyIds.SI_SCHEDULE_INTERVAL_MONTHS;
            INTERVAL_NDAYS = PropertyIds.SI_SCHEDULE_INTERVAL_NDAYS;
            INTERVAL_NTHDAY = PropertyIds.SI_SCHEDULE_INTERVAL_NTHDAY;


            // The set holds the submitter, the five intervals, type, start and end time, run-on
            // template, cleanup, destination, name, time zone and run-now IDs.
            SENDTO_REQUIRED_PROPS.Add(SUBMITTERID);
            SENDTO_REQUIRED_PROPS.Add(INTERVAL_HOURS);
            SENDTO_REQUIRED_PROPS.Add(INTERVAL_MONTHS);
            SENDTO_REQUIRED_PROPS.Add(INTERVAL_NDAYS);
            SENDTO_REQUIRED_PROPS.Add(INTERVAL_MINUTES);
            SENDTO_REQUIRED_PROPS.Add(INTERVAL_NTHDAY);
            SENDTO_REQUIRED_PROPS.Add(SCHEDULE_TYPE);
            SENDTO_REQUIRED_PROPS.Add(STARTTIME);
            SENDTO_REQUIRED_PROPS.Add(RUN_ON_TEMPLATE);
            SENDTO_REQUIRED_PROPS.Add(PropertyIds.SI_CLEANUP);
            SENDTO_REQUIRED_PROPS.Add(PropertyIds.SI_DESTINATION);
            SENDTO_REQUIRED_PROPS.Add(ENDTIME);
            SENDTO_REQUIRED_PROPS.Add(PropertyIds.SI_NAME);
            SENDTO_REQUIRED_PROPS.Add(TIMEZONE_ID);
            SENDTO_REQUIRED_PROPS.Add(SCHED_NOW);
        }
    }
}
