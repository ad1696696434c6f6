// Stands in for Sage 300's COM API session objects: session, database links, errors, active
// applications and organizations, working on the stand-in's in-memory data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace AccpacCOMAPI
{
    public enum tagDBLinkTypeEnum { DBLINK_COMPANY = 1, DBLINK_SYSTEM = 2 }
    public enum tagDBLinkFlagsEnum { DBLINK_FLG_READONLY = 0, DBLINK_FLG_READWRITE = 1 }
    public enum tagErrorPriority { accpacErrLowest = 0, accpacErrInformational = 1, accpacErrWarn = 2, accpacErrHighest = 3, accpacErrTerminal = 4 }

    public class AccpacSession
    {
        private Sage300Company _company;

        public AccpacSession() { Errors = new AccpacErrors(); }

        public AccpacErrors Errors { get; private set; }
        public string AppID { get; private set; }
        public bool IsOpened { get; private set; }
        public string CompanyID { get { return _company == null ? "" : _company.Id; } }
        public string CompanyName { get { return _company == null ? "" : _company.Name; } }

        /// <summary>Sage 300's organizations, readable once the session is initialised.</summary>
        public AccpacOrganizations Organizations
        {
            get { return new AccpacOrganizations(Sage300Data.Orgs.Select(o => new AccpacOrganization { ID = o.Id, Type = o.Type }).ToList()); }
        }

        public void Init(string objectHandle, string appId, string programName, string appVersion)
        {
            AppID = appId;
        }

        /// <summary>
        /// The session date, flags and reserved arguments are ignored in this stub, unlike Sage
        /// 300, where the session date becomes the session's working date.
        /// </summary>
        public void Open(string userId, string password, string companyId, DateTime sessionDate, int flags, string reserved)
        {
            var company = Sage300Data.Org(companyId);
            string error = null;
            if (company == null || company.Type == "System")
                error = string.Format("Database {0} does not exist or is not a company database.", companyId);
            else if (userId == null || !Sage300Data.Users.ContainsKey(userId.Trim()) || Sage300Data.Users[userId.Trim()] != password)
                error = "Invalid Signon. The user ID or password is incorrect.";
            if (error != null)
            {
                Errors.Add(error, tagErrorPriority.accpacErrHighest);
                throw new Exception(error);
            }
            _company = company;
            IsOpened = true;
        }

        public AccpacDBLink OpenDBLink(tagDBLinkTypeEnum type, tagDBLinkFlagsEnum flags)
        {
            if (!IsOpened) throw new Exception("The session is not open.");
            return new AccpacDBLink(this, type == tagDBLinkTypeEnum.DBLINK_COMPANY ? _company : Sage300Data.Orgs.First(o => o.Type == "System"));
        }

        public void Close()
        {
            IsOpened = false;
        }
    }

    public class AccpacDBLink
    {
        internal readonly AccpacSession Session;
        internal readonly Sage300Company Company;

        internal AccpacDBLink(AccpacSession session, Sage300Company company)
        {
            Session = session;
            Company = company;
        }

        public void OpenView(string viewId, out AccpacView view)
        {
            view = new AccpacView(this, viewId);
        }

        /// <summary>Returns the values of the given fields of an options record.</summary>
        public object ParamGet(string viewId, ref object fieldIds)
        {
            if (!Company.Options.ContainsKey(viewId)) throw new Exception("Options view " + viewId + " does not exist.");
            var record = Company.Options[viewId];
            return ((int[])fieldIds).Select(id =>
            {
                if (!record.ContainsKey(id)) throw new Exception(string.Format("Field {0} does not exist in {1}.", id, viewId));
                return record[id];
            }).ToArray();
        }

        public AccpacActiveApp GetActiveApp()
        {
            return new AccpacActiveApp(Company.Apps);
        }

        /// <summary>
        /// Closing a link does nothing in this stub, unlike Sage 300, where it releases the
        /// database link.
        /// </summary>
        public void Close() { }
    }

    public class AccpacApplication
    {
        public string PgmID { get; set; }
        public string PgmVer { get; set; }
        public string Selector { get; set; }
        public bool IsInstalled { get; set; }
    }

    public class AccpacActiveApp
    {
        private readonly List<AccpacApplication> _apps;
        internal AccpacActiveApp(List<AccpacApplication> apps) { _apps = apps; }
        public int Count { get { return _apps.Count; } }
        public AccpacApplication Item(int i) { return _apps[i]; }
        [IndexerName("App")]
        public AccpacApplication this[int i] { get { return _apps[i]; } }
    }

    public class AccpacOrganization
    {
        public string ID { get; set; }
        /// <summary>"System" for a system database, "Production" for a company.</summary>
        public string Type { get; set; }
    }

    public class AccpacOrganizations
    {
        private readonly List<AccpacOrganization> _orgs;
        internal AccpacOrganizations(List<AccpacOrganization> orgs) { _orgs = orgs; }
        public int Count { get { return _orgs.Count; } }
        public AccpacOrganization Item(int i) { return _orgs[i]; }
    }

    public class AccpacErrors
    {
        private readonly List<KeyValuePair<string, tagErrorPriority>> _errors = new List<KeyValuePair<string, tagErrorPriority>>();

        internal void Add(string message, tagErrorPriority priority)
        {
            _errors.Add(new KeyValuePair<string, tagErrorPriority>(message, priority));
        }

        public int Count { get { return _errors.Count; } }

        public string Item(int i) { return _errors[i].Key; }

        /// <summary>
        /// Only the message and priority are filled here; the error number, source and help fields
        /// always come back empty or zero, whereas Sage 300 reports them for each error.
        /// </summary>
        public void Get(int i, out string message, out tagErrorPriority priority, out string errorNumber, out string source, out string helpFile, out int helpContext)
        {
            message = _errors[i].Key;
            priority = _errors[i].Value;
            errorNumber = string.Empty;
            source = string.Empty;
            helpFile = string.Empty;
            helpContext = 0;
        }

        public void Clear() { _errors.Clear(); }
    }
}
