/*
 * Holds a signed-in user's identity (name, description, numeric id, authentication method) and
 * reads and writes that user's settings through a remote session stub. The constructor builds the
 * stub from the handler and then calls loadUserInfo, which fills the fields from the supplied
 * property bag or, when the bag is null, from one GetUserInfo call on the stub. Password expiry,
 * locale and time zone are cached in fields guarded by lock(this), with sentinel values meaning
 * "not loaded yet", so the first read fetches from the stub. Locale and time-zone setters update
 * the cache and then store the value as a decimal string through SetProfileString. Remote failures
 * arrive as oca_abuse and are rethrown through SDKException.map.
 */
using System;
using System.Collections;
using System.Globalization;
using BusinessObjects.CELIB.Conversion;
using BusinessObjects.Enterprise.Exception;
using BusinessObjects.Enterprise.Lib.Properties;
using BusinessObjects.Enterprise.Lib.Tracing;
using BusinessObjects.Enterprise.OcaFramework;
using BusinessObjects.Enterprise.OcaFramework.Oca;
using BusinessObjects.Enterprise.Properties;
using PropertyIds = BusinessObjects.Enterprise.Properties.Internal.PropertyIds;

namespace BusinessObjects.Enterprise.Security.Internal
{
    internal class UserInfo : IUserInfo
    {
        #region Constructors
        public UserInfo(IManagedService handler, IProperties loginInfoBag)
        {
            m_handler     = handler;
            // The stub must exist before loadUserInfo runs, because the null-bag path and every
            // later profile read or write go through it.
            m_sessionStub = new _SessionExProxy(m_handler);
            loadUserInfo(loginInfoBag);
        }
        #endregion

        #region Constants
        /// <summary>
        /// Sentinel for "unknown": the starting value of the user id, locale and time zone, and the
        /// result of LocaleConversion.convertToID that setLocale treats as an unmappable culture.
        /// </summary>
        private const int UNDEF = -1;

        private static readonly ILogger LOG = TraceManager.getLogger(typeof(UserInfo).FullName);
        /// <summary>
        /// Property name of SI_LOCALE, used as the profile key that the locale methods read and
        /// write.
        /// </summary>
        private static readonly string LOCALE_ID = IDHelper.idToName(PropertyIds.SI_LOCALE);
        #endregion

        #region AuthenMethod Property
        public string AuthenMethod
        {
            get
            {
                return m_auth;
            }
        }
        #endregion

        #region UserDesc Property
        public virtual string UserDesc
        {
            get
            {
                return m_userDesc;
            }
        }
        #endregion

        #region UserId Property
        public virtual int UserId
        {
            get
            {
                return m_userID;
            }
        }
        #endregion

        #region UserName Property
        public virtual string UserName
        {
            get
            {
                return m_userName;
            }
        }
        #endregion

        #region PasswordExpiry Property
        public long PasswordExpiry
        {
            get
            {
                // Holding the lock across the check and the remote fetch means concurrent callers
                // load the value once and all see the same result.
                lock (this)
                {
                    // int.MinValue marks "not loaded"; it is replaced by SI_PASSWORD_EXPIRY from
                    // the login bag when present, otherwise by this remote fetch.
                    if (m_passwordExpiry == int.MinValue)
                    {
                        try
                        {
                            ThirdParty.OMG.CORBA.IntHolder holder = new ThirdParty.OMG.CORBA.IntHolder();
                            int RetVal = m_sessionStub.GetPasswordExpiry(holder);

                            // The status code goes to LOG.assertLog instead of being branched on
                            // here; the holder value is read on the next step.
                            LOG.assertLog(RetVal == OcaFramework.Oca.Session.S_OK_Fields.S_OK, "Assertion failed");

                            m_passwordExpiry = holder.value_Renamed;
                        }
                        catch (oca_abuse abuse)
                        {
                            throw SDKException.map(abuse);
                        }
                    }
                    return m_passwordExpiry;
                }
            }
        }
        #endregion

        /// <summary>
        /// Only forwards both passwords to the session; no cached field here is changed, so
        /// m_passwordExpiry keeps whatever was loaded earlier.
        /// </summary>
        public void SetPassword(string oldPassword, string newPassword)
        {
            try
            {
                int RetVal = m_sessionStub.ChangePassword(oldPassword, newPassword);

                LOG.assertLog(RetVal == 0, "Assertion failed");
            }
            catch (oca_abuse abuse)
            {
                throw SDKException.map(abuse);
            }
        }

        /// <summary>
        /// Reads a named string from the session through an out holder; nothing is cached, so each
        /// call is one round trip.
        /// </summary>
        public string GetProfileString(string name)
        {
            try
            {
                ThirdParty.OMG.CORBA.StringHolder holder = new ThirdParty.OMG.CORBA.StringHolder();
                int               RetVal = m_sessionStub.GetSecondaryCredential(name, holder);

                LOG.assertLog(RetVal == 0, "Assertion failed");

                return holder.value_Renamed;
            }
            catch (oca_abuse abuse)
            {
                throw SDKException.map(abuse);
            }
        }

        public void SetProfileString(string name, string value)
        {
            try
            {
                int RetVal = m_sessionStub.SetSecondaryCredential(name, value);

                LOG.assertLog(RetVal == 0, "Assertion failed");
            }
            catch (oca_abuse abuse)
            {
                throw SDKException.map(abuse);
            }
        }

        public string GetSecondaryCredential(string name)
        {
            // just make another CORBA call, not worth the local cache.
            return GetProfileString(name);
        }

        public void SetSecondaryCredential(string name, string value)
        {
            SetProfileString(name, value);
        }

        #region Locale handling

        /// <summary>
        /// Loads the locale id on first use. A null or empty profile value means the user default;
        /// otherwise int.Parse converts it, and a non-numeric value throws FormatException to the
        /// caller.
        /// </summary>
        public virtual bool isUserDefaultLocale()
        {
            lock (this)
            {
                if (m_locale == UNDEF)
                {
                    string localeStr = GetProfileString(LOCALE_ID);

                    if (localeStr == null || localeStr.Length == 0)
                        // if no value is specified than default to user locale 
                        m_locale = LocaleConversion.ceLocaleUserDefault;
                    else
                        m_locale = int.Parse(localeStr);
                }
                // For example, a stored "1033" gives m_locale 1033, and the result is true only if
                // that equals ceLocaleUserDefault.
                return m_locale == LocaleConversion.ceLocaleUserDefault;
            }
        }

        public virtual void setUserDefaultLocale()
        {
            lock (this)
            {
                m_locale = LocaleConversion.ceLocaleUserDefault;

                SetProfileString(LOCALE_ID, LocaleConversion.ceLocaleUserDefault.ToString());
            }
        }

        /// <summary>
        /// There is no concrete culture for the user-default setting, so that case throws
        /// PropertyNotFoundException; isUserDefaultLocale also performs the lazy load. Taking the
        /// same lock again inside it is allowed because Monitor locks are reentrant.
        /// </summary>
        public virtual CultureInfo getLocale()
        {
            lock (this)
            {
                if (isUserDefaultLocale())
                {
                    throw new SDKException.PropertyNotFoundException(LOCALE_ID);
                }

                return LocaleConversion.convertToLocale(m_locale);
            }
        }

        public virtual void setLocale(CultureInfo value)
        {
            lock (this)
            {
                int id = LocaleConversion.convertToID(value);
                if (id == UNDEF)
                {
                    throw new SDKException.InvalidArgumentException(value.ToString());
                }

                // The cache is updated before the remote write, so if SetProfileString throws,
                // this object already holds the new id.
                m_locale = id;

                SetProfileString(LOCALE_ID, id.ToString());
            }
        }
        #endregion

        #region Time zone handling

        /// <summary>
        /// Loads the time-zone id on first use. A missing or empty value becomes 0, and non-numeric
        /// text becomes UnexpectedValueException. A new TimeZone is converted from the cached id on
        /// each call.
        /// </summary>
        public virtual TimeZone getTimeZone()
        {
            lock (this)
            {
                if (m_timezone == UNDEF)
                {
                    string tzStr = GetProfileString(IDHelper.idToName(PropertyIds.SI_TIMEZONE));

                    if (tzStr == null || tzStr.Length == 0)
                                m_timezone = 0;
                    else
                    {
                        try
                        {
                            m_timezone = int.Parse(tzStr);
                        }
                        catch (FormatException)
                        {
                            throw new SDKException.UnexpectedValueException(PropertyIds.SI_TIMEZONE, tzStr);
                        }
                    }
                }
                return TimeZoneConversion.convertToTimeZone(m_timezone);
            }
        }

        public virtual void setTimeZone(TimeZone value)
        {
            lock (this)
            {
                int id = TimeZoneConversion.convertToID(value);

                // As in setLocale, the cached id changes before the remote write is attempted.
                m_timezone = id;

                SetProfileString(IDHelper.idToName(PropertyIds.SI_TIMEZONE), id.ToString());
            }
        }
        #endregion

        #region Personal objects handling

        /// <summary>
        /// The Hashtable indexer returns null for an unknown key, so an unmapped kind throws
        /// InvalidArgumentException; otherwise the boxed value is unboxed to int.
        /// </summary>
        public virtual int getPersonalObjectID(string kind)
        {
            Object o = m_userCollateralIDs[kind];

            if (o == null)
            {
                throw new SDKException.InvalidArgumentException(kind);
            }
            return (int) o;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Fills the identity fields from the login bag when one is given and skips absent
        /// properties. Otherwise it makes one remote GetUserInfo call. Locale and time zone are
        /// only defaulted on the bag path; on the other path they stay UNDEF and are fetched
        /// lazily.
        /// </summary>
        protected internal virtual void loadUserInfo(IProperties loginInfoBag)
        {
            if (loginInfoBag != null)
            {
                Object o = getValue(loginInfoBag, PropertyIds.SI_USERNAME);
                if (o != null)
                {
                    m_userName = (string) o;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_DESCRIPTION);
                if (o != null)
                {
                    m_userDesc = (string) o;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_USERID);
                if (o != null)
                {
                    // The bag holds the user id as a string, so it is parsed rather than unboxed.
                    m_userID = int.Parse((string) o);
                }
                o = getValue(loginInfoBag, PropertyIds.SI_AUTHEN_METHOD);
                if (o != null)
                {
                    m_auth = (string) o;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_PASSWORD_EXPIRY);
                if (o != null)
                {
                    // Expects a boxed int here; the field stays int.MinValue when the property is
                    // absent.
                    m_passwordExpiry = (int) o;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_LOCALE);
                if (o != null)
                {
                    m_locale = (int) o;
                }
                else
                {
                    // A bag without SI_LOCALE means the user default, so isUserDefaultLocale will
                    // not go remote later.
                    m_locale = LocaleConversion.ceLocaleUserDefault;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_TIMEZONE);
                if (o != null)
                {
                    m_timezone = (int) o;
                }
                else
                {
                    // Absent time zone defaults to 0, the same value getTimeZone uses for an empty
                    // profile string.
                    m_timezone = 0;
                }
                o = getValue(loginInfoBag, PropertyIds.SI_COLLATERAL_IDS);
                if (o != null)
                {
                    // Walks the collateral-id array, whose element count is read from SI_TOTAL,
                    // and maps each element's SI_KIND string to its SI_ID value. A repeated kind
                    // overwrites the earlier entry.
                    PropertyArrayHelper arr = new PropertyArrayHelper((PropertyBag) o, PropertyIds.SI_TOTAL);
                    IEnumerator         i   = arr.GetEnumerator();
                    // Replaces the empty default table, sized to the number of elements.
                    m_userCollateralIDs = new Hashtable(arr.size());

                    while (i.MoveNext())
                    {
                        PropertyBag bag = (PropertyBag) i.Current;
                        m_userCollateralIDs[bag.GetString(PropertyIds.SI_KIND)] =
                            bag.getItem(PropertyIds.SI_ID).Value;
                    }
                }
            }
            else
            {
                try
                {
                    ThirdParty.OMG.CORBA.StringHolder name           = new ThirdParty.OMG.CORBA.StringHolder();
                    ThirdParty.OMG.CORBA.StringHolder description    = new ThirdParty.OMG.CORBA.StringHolder();
                    ThirdParty.OMG.CORBA.StringHolder id             = new ThirdParty.OMG.CORBA.StringHolder();
                    ThirdParty.OMG.CORBA.StringHolder authentication = new ThirdParty.OMG.CORBA.StringHolder();
                    // One call fills all four out holders.
                    int RetVal = m_sessionStub.GetUserInfo(name, description, id, authentication);

                    LOG.assertLog(RetVal == 0, "Assertion failed");

                    m_userName = name.value_Renamed;
                    m_userDesc = description.value_Renamed;
                    // Drops the first character of the returned id and parses the rest. For
                    // example, "X57" gives 57; a string of one character or fewer throws.
                    m_userID   = int.Parse(id.value_Renamed.Substring(1));
                    m_auth     = authentication.value_Renamed;
                }
                catch (oca_abuse abuse)
                {
                    throw SDKException.map(abuse);
                }
            }
        }

        /// <summary>
        /// Returns null for an absent property so loadUserInfo can tell "missing" apart from a
        /// present value.
        /// </summary>
        private Object getValue(IProperties bag, int id)
        {
            IProperty o = bag.GetProperty(id);

            return o == null ? null : o.Value;
        }

        public override string ToString()
        {
            // Includes only the identity fields; locale, time zone and password expiry are left
            // out.
            return "(UserInfo: username=" + m_userName + ",userID=" + m_userID + ",userDesc=" + m_userDesc + ",auth=" +
                   m_auth + ")";
        }
        #endregion

        #region Private Members

        private IManagedService m_handler;
        private OcaFramework.Oca.Session.Session m_sessionStub;

        private int    m_passwordExpiry        = int.MinValue;
        private string m_userName              = null;
        private string m_userDesc              = null;
        private int    m_userID                = UNDEF;
        private string m_auth                  = null;
        private int    m_locale                = UNDEF;
        private int    m_timezone              = UNDEF;
        /// <summary>
        /// Starts empty rather than null, so getPersonalObjectID throws InvalidArgumentException
        /// when no collateral ids were loaded.
        /// </summary>
        private IDictionary m_userCollateralIDs = new Hashtable();

        #endregion
    }
}
