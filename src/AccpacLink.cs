/*
 * Wraps one AccpacSession. Login creates and opens the session with the stored company, user,
 * password and date. CompanyDbLink and SystemDbLink open their database links lazily on first
 * access. Release closes the links, then the session, and frees their COM objects. Until Login
 * succeeds, IsAppActive returns false. Logoff, a failed Login and the finalizer all go through
 * Release, which leaves Session null.
 */
using System;
using System.Runtime.InteropServices;

using AccpacCOMAPI;
using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
    public class AccpacLink
    {
        private AccpacDBLink _companyDbLink;
        private AccpacDBLink _systemDbLink;

        public AccpacLink()
        {
            _companyDbLink = null;
            _systemDbLink = null;
            // SystemDate defaults to the construction time and is the date passed to Session.Open,
            // so set it before calling Login to open the session at another date.
            SystemDate = DateTime.Now;
        }

        public string CompanyId { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }

        public AccpacSession Session { get; set; }

        public DateTime SystemDate { get; set; }

        public bool Login(Logging log)
        {
            return Login(log, false);
        }
        public bool Login(Logging log, bool bTest)
        {
            try
            {
                Session = new AccpacSession();
                Session.Init("", "XX", "XX9999", "56A");

                // When the configuration does not report support for more complex passwords, the
                // password is upper-cased before Open; a stored "Secret" is sent as "SECRET".
                if (AccpacConfig.GetInstance().SupportsIncreasedPasswordComplexity)
                {
                    Session.Open(UserId, Password, CompanyId, SystemDate, 1, "");
                }
                else
                {
                    Session.Open(UserId, Password.ToUpper(), CompanyId, SystemDate, 1, "");
                }

                return true;
            }
            catch (Exception e)
            {
                // Release runs before logging, so a session that failed part-way through opening
                // is closed and Session is null when false is returned.
                Release();

                if (log != null)
                {
                    // bTest chooses the output. An ordinary failure is written with log.Append as
                    // an Error entry, while a test login shows the same message through
                    // log.Screen.
                    if (!bTest)
                    {
                        log.Append(string.Format(Properties.Resources.ERROR_CONNECT_FAILED, CompanyId, e.Message),
                            System.Diagnostics.EventLogEntryType.Error);
                    }
                    else
                    {
                        log.Screen(string.Format(Properties.Resources.ERROR_CONNECT_FAILED, CompanyId, e.Message));
                    }
                }

                return false;
            }
        }

        public void Logoff()
        {
            Release();
        }

        public AccpacDBLink CompanyDbLink
        {
            get 
            {
                if (_companyDbLink == null)
                {
                    if (Session != null)
                    {
                        // The link is created only once the session is open. Until then the getter
                        // returns null and tries again on the next access.
                        if (Session.IsOpened)
                        {
                            _companyDbLink = Session.OpenDBLink(tagDBLinkTypeEnum.DBLINK_COMPANY, tagDBLinkFlagsEnum.DBLINK_FLG_READWRITE);
                        }
                    }
                }
                
                return _companyDbLink; 
            }
        }
        public AccpacDBLink SystemDbLink
        {
            get
            {
                if (_systemDbLink == null)
                {
                    if (Session != null)
                    {
                        if (Session.IsOpened)
                        {
                            _systemDbLink = Session.OpenDBLink(tagDBLinkTypeEnum.DBLINK_SYSTEM, tagDBLinkFlagsEnum.DBLINK_FLG_READWRITE);
                        }
                    }
                }

                return _systemDbLink;
            }
        }
        private void Release()
        {
            if (Session != null)
            {
                if (Session.IsOpened)
                {
                    // Both links, which were opened from the session, are closed and released
                    // before Session.Close.
                    if (_companyDbLink != null)
                    {
                        _companyDbLink.Close();
                        Marshal.FinalReleaseComObject(_companyDbLink);
                        _companyDbLink = null;
                    }

                    if (_systemDbLink != null)
                    {
                        _systemDbLink.Close();
                        Marshal.FinalReleaseComObject(_systemDbLink);
                        _systemDbLink = null;
                    }

                    Session.Close();
                    Marshal.FinalReleaseComObject(Session);
                }
            }

            // Session is set to null even when it was not open. Afterwards IsAppActive returns
            // false, and the link getters return null unless a link is still held.
            Session = null;
        }

        public bool IsAppActive(string appid, string appVer = "")
        {
            // If no session information then return
            if (Session == null) return false;

            AccpacActiveApp aApps = CompanyDbLink.GetActiveApp();
            for (int i = 0; i < aApps.Count; i++)
            {
                AccpacApplication app = aApps.Item(i);
                // The first entry whose PgmID matches and that is installed decides the result,
                // and later entries are not checked.
                if (app.PgmID.Equals(appid) && app.IsInstalled)
                {
                    if (string.IsNullOrEmpty(appVer))
                    {
                        return true;
                    }

                    // Versions are compared as strings, ignoring case. With appVer "56A", an
                    // installed "57A" gives true and "55A" gives false. An empty appVer accepts
                    // any installed version.
                    return string.Compare(app.PgmVer, appVer,
                        StringComparison.InvariantCultureIgnoreCase) >= 0;
                }
            }

            return false;
        }

        /// <summary>
        /// The finalizer calls Release, so an object that is dropped without Logoff still closes
        /// its session when it is finalized.
        /// </summary>
        ~AccpacLink()
        {
            Release();
        }
    }
}
