/*
 * Edits and runs jobs that create, and optionally post, Sage 300 recurring A/R charges, A/P
 * payables and G/L entries for a list of companies. When started with one argument, the
 * constructor reads that settings XML file. When Logging.Interactive is false, Form1_Load then
 * runs the job and exits. Otherwise the user edits the login, grid and email settings, then runs
 * or schedules the job. A run copies the controls into _settings through UnloadForm.
 * AutomateRecurringEntries then signs on for each enabled source and hands it to ProcessAR,
 * ProcessAP or ProcessGL, and logs and optionally emails the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutomateRecurringEntries.Properties;
using AccpacCOMAPI;
using Microsoft.Win32.TaskScheduler;
using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Session for the company being processed. It is null until the first enabled source is
        /// reached, is logged off and replaced for each later source, and is logged off again when
        /// the run ends.
        /// </summary>
        private AccpacLink _accpac;
        /// <summary>
        /// Exists only while AutomateRecurringEntries runs, which sets it to null in its finally
        /// block. This is why btnCancel_Click checks for null and why the test handlers build their
        /// own Logging instead of using this one.
        /// </summary>
        private Logging _log;
        /// <summary>
        /// Makes sure the license check and LoadForm in Form1_Activated happen only once.
        /// Form1_Load sets it first in unattended mode, so a later Activated event does nothing.
        /// </summary>
        private bool _bDisplayed;
        /// <summary>
        /// Indexes into dgRecurring. They must match the order in which InitializeComponent adds
        /// the seven columns, because every grid read and write in this class goes through them.
        /// </summary>
        private const int ColumnSourceCompanyId = 0;
        private const int ColumnSourceCompanyName = 1;
        private const int ColumnRecurringId = 2;
        private const int ColumnRangeFrom = 3;
        private const int ColumnRangeTo = 4;
        private const int ColumnPostEntries = 5;
        private const int ColumnEnabled = 6;
        /// <summary>
        /// Maps each production company ID from Sage 300 to a display name. Each value starts equal
        /// to its key. btnSourceSignonTest replaces it with the real company name after a
        /// successful sign-on, and dgRecurring_CellValidating copies the value into the name
        /// column.
        /// </summary>
        private readonly Dictionary<string, string> _orgs = new Dictionary<string, string>();
        /// <summary>
        /// Number of days before expiry during which the license is reported as about to expire,
        /// both in run logs and in the interactive prompt.
        /// </summary>
        private const int LicenseGracePeriod = 30;
        private License.LicenseData _licenseData;
        private Chilkat.Global _chilkatGlobal;
        private Settings _settings;
        /// <summary>
        /// Set by a KeyDown handler and read by the KeyPress that follows it. The port box and both
        /// delay boxes share this one flag, which works because only one key is handled at a time.
        /// </summary>
        private bool _nonNumberEntered;
        /// <summary>
        /// View handles for the source being processed. The Open*Views methods create and open
        /// them, and the Close*Views methods close and null them, so each source starts with fresh
        /// views.
        /// </summary>
        private AccpacViewHandle _vARRCUR;
        private AccpacViewHandle _vARIBC;
        private AccpacViewHandle _vARIBH;
        private AccpacViewHandle _vARIBD;
        private AccpacViewHandle _vARIBHO;
        private AccpacViewHandle _vARIBDO;
        private AccpacViewHandle _vARIBS;
        private AccpacViewHandle _vARIVPT;
        private AccpacViewHandle _vAPRCUR;
        private AccpacViewHandle _vAPIBC;
        private AccpacViewHandle _vAPIBH;
        private AccpacViewHandle _vAPIBD;
        private AccpacViewHandle _vAPIBHO;
        private AccpacViewHandle _vAPIBDO;
        private AccpacViewHandle _vAPIBS;
        private AccpacViewHandle _vAPIVPT;
        private AccpacViewHandle _vGLCRE;
        private AccpacViewHandle _vGLBCTL;
        private AccpacViewHandle _vGLJPST;

        /// <summary>
        /// A Mail To address containing this text, in any letter case, is refused. A run then logs
        /// a warning instead of sending, and Send Test Email fails before any connection is made.
        /// </summary>
        private const string YourCompanyEmail = "emailto@yourcompany.com";
        /// <summary>
        /// Supplies the log text line by line to PrintTextFileHandler while btnPrint_Click prints.
        /// It is closed once printing returns.
        /// </summary>
        private StreamReader _readerLog;

        /// <summary>
        /// Prepares the grid choices and loads settings before Load runs. When the settings or the
        /// company list cannot be read, the process ends here with exit code 2.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Log level names are added in the order Enum.GetNames returns them, which is by
            // underlying value. LoadForm relies on this when it uses the enum value as
            // SelectedIndex.
            cboLogLevel.Items.Clear();
            foreach (string sLevel in Enum.GetNames(typeof(Logging.LogLevel)))
                cboLogLevel.Items.Add(sLevel);

            btnCreateScheduledTask.Visible = String.Compare(Environment.OSVersion.Version.Major.ToString(CultureInfo.InvariantCulture), "6", StringComparison.InvariantCultureIgnoreCase) >= 0;
            btnStartTaskScheduler.Visible = String.Compare(Environment.OSVersion.Version.Major.ToString(CultureInfo.InvariantCulture), "6", StringComparison.InvariantCultureIgnoreCase) >= 0;

            // Exactly one argument after the executable path marks an unattended run, and that
            // argument is the settings file path, as CreateTask registers it. In this mode the
            // company combo is not filled from Sage 300; LoadForm adds each source's ID when it
            // fills the rows.
            if (Environment.GetCommandLineArgs().Length == 2)
            {
                _settings = ReadStartupSettings();
                if (_settings == null) Environment.Exit(2);
            }
            else
            {
                if (!LoadOrgs()) Environment.Exit(2);
                // The company column's choices are the production company IDs gathered by
                // LoadOrgs, added in the dictionary's enumeration order.
                var cbo = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnSourceCompanyId];
                cbo.Items.Clear();
                foreach (var org in _orgs)
                    cbo.Items.Add(org.Key);

                // With no remembered file, the default settings file name is placed in the user's
                // Documents folder. ReadSettings returns defaults when that file does not exist
                // yet.
                txtSettingsFile.Text = string.IsNullOrEmpty(Properties.Settings.Default.LAST_XML_FILE)
                                          ? Helper.AppendPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Properties.Settings.Default.DEFAULT_SETTINGS_XML_FILE)
                                          : Properties.Settings.Default.LAST_XML_FILE;
                _settings = ReadSettings();
            }

            lblSmtpServer.Text = Resources.MAIL_SERVER_LABEL;
        }

        /// <summary>
        /// Builds the notification subject from the configured template. The exit code picks a
        /// status word, and any code other than Success or Notes counts as failure. Then four
        /// tokens from application settings are replaced: the job and task tokens both become
        /// JobName, the date-time token becomes the current time in DATE_FORMAT, and the status
        /// token becomes the chosen word. A template without any token comes back unchanged.
        /// </summary>
        private string Subject(Logging.ExitCodes exitCode)
        {
            string status;
            switch (exitCode)
            {
                case Logging.ExitCodes.Success:
                    status = Resources.STATUS_SUCCESS;
                    break;
                case Logging.ExitCodes.Notes:
                    status = Resources.STATUS_NOTES;
                    break;
                case Logging.ExitCodes.Fail:
                    status = Resources.STATUS_FAIL;
                    break;
                default:
                    status = Resources.STATUS_FAIL;
                    break;
            }
            return (_settings.Email.Subject.Replace(Properties.Settings.Default.MAIL_SUBJECT_JOB, _settings.JobName)
                             .Replace(Properties.Settings.Default.MAIL_SUBJECT_TASK, _settings.JobName)
                             .Replace(Properties.Settings.Default.MAIL_SUBJECT_DATETIME, DateTime.Now.ToString(Properties.Settings.Default.DATE_FORMAT))
                             .Replace(Properties.Settings.Default.MAIL_SUBJECT_STATUS, status));
        }

        /// <summary>
        /// Checks the license at the start of a run. If it is not activated or already expired, the
        /// error is logged, shown, and false is returned so the run stops. Inside the grace period
        /// it only logs a notice: 0 days left uses the expires-today text, 1 uses the one-day text,
        /// and any other count, such as 12, is formatted into the about-to-expire text.
        /// </summary>
        private bool LicenseValid()
        {
            string sMsg;
            if (!_licenseData.Activated())
            {
                sMsg = string.Format(Resources.ERROR_LICENSE_INVALID, Application.ProductName);
                _log.Append(sMsg, EventLogEntryType.Error);
                Logging.DisplayError(sMsg);
                return false;
            }
            if (_licenseData.Expired(0))
            {
                sMsg = string.Format(Resources.ERROR_LICENSE_EXPIRED, Application.ProductName);
                _log.Append(sMsg, EventLogEntryType.Error);
                Logging.DisplayError(sMsg);
                return false;
            }
            int iDaysToExpire = 0;
            // Expired fills iDaysToExpire through the ref parameter and returns true when expiry
            // falls within LicenseGracePeriod days.
            if (_licenseData.Expired(LicenseGracePeriod, ref iDaysToExpire))
            {
                switch (iDaysToExpire)
                {
                    case 0:
                        _log.Append(string.Format(Resources.ERROR_LICENSE_EXPIRES_TODAY, Application.ProductName));
                        break;
                    case 1:
                        _log.Append(string.Format(Resources.ERROR_LICENSE_EXPIRES_IN_ONE_DAY, Application.ProductName));
                        break;
                    default:
                        _log.Append(string.Format(Resources.ERROR_LICENSE_ABOUT_TO_EXPIRE, Application.ProductName, iDaysToExpire));
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Folder for run logs. It is the Sage 300 company path joined with the product name after
        /// forward and back slashes are removed, so a product name of "A/R Tool" gives a folder
        /// named "AR Tool". Any exception yields an empty string. That stops
        /// AutomateRecurringEntries before it logs anything and makes btnLogFiles report that there
        /// are no log files.
        /// </summary>
        private string LogFolder
        {
            get
            {
                try
                {
                    return Path.Combine(AccpacConfig.GetInstance().CompanyPath, Application.ProductName.Replace(@"/", "").Replace(@"\", ""));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Runs one job from _settings. It logs a banner, checks the license and that something is
        /// enabled, logs the options, then processes each enabled source in turn. Callers must run
        /// UnloadForm first, because AnythingToProcess and LogOptions read the grid and controls
        /// while the loop reads _settings. The finally block always writes the outcome banner,
        /// sends any notification and logs off.
        /// </summary>
        private void AutomateRecurringEntries()
        {
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            _log = new Logging { LogFilePath = LogFolder, TextBox = txtLog, Level = _settings.Loglevel, Delay = _settings.Delay, MaximumDelay = _settings.MaximumDelay };
            // This return comes before the try, so no outcome banner, email or logoff follows when
            // the log folder cannot be determined.
            if (string.IsNullOrEmpty(_log.LogFilePath)) return;
            try
            {
                _log.Append(Application.ProductName + " " + Helper.BuildNumber + " " + string.Format(Resources.LOG_BANNER, Resources.STARTED, Environment.MachineName));
                _log.Append(string.Empty);

                if (!LicenseValid()) return;
                LogLicense();

                // An empty source list and a list with nothing enabled are reported differently.
                // The first is a plain message; the second is logged with the Error entry type.
                if (_settings.Recurring.Sources.Count < 1)
                {
                    _log.Append("No companies defined to Automate Recurring Entries.");
                    return;
                }

                if (!AnythingToProcess)
                {
                    _log.Append(Resources.MSG_NO_SOURCE_COMPANIES_ENABLED, EventLogEntryType.Error);
                    return;
                }
                _log.Append(string.Format(Resources.MSG_STARTED, Application.ProductName));

                LogOptions();

                // Sources run in list order. A cancel takes effect before the next source, never
                // partway through one. Disabled sources are skipped without any log line.
                foreach (Source source in _settings.Recurring.Sources)
                {
                    if (_log.CancelButtonPressed) break;
                    if (!source.Enabled) continue;

                    // Each enabled source gets a new session, and the transaction date from
                    // settings becomes its session date.
                    // The previous source's session is logged off before the next one replaces it.
                    if (_accpac != null) _accpac.Logoff();
                    _accpac = new AccpacLink { CompanyId = source.CompanyId, UserId = _settings.Accpac.Userid, Password = _settings.Accpac.ClearPassword, SystemDate = _settings.Recurring.TransactionDate };
                    // The recurring combo column's item texts serve as display names, and
                    // RecurringId indexes into them. The enum order must therefore match the three
                    // items the designer adds.
                    var cboRecurring = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnRecurringId];
                    try
                    {
                        _log.Append(string.Format("Processing {0} for {1} started...", cboRecurring.Items[(int) source.RecurringId], _accpac.CompanyId));
                        // Nesting indents the lines logged for this source. The finally block
                        // undoes it even when Login fails and continue runs, so a failed sign-on
                        // still logs its completed line.
                        _log.Nesting++;
                        if (!_accpac.Login(_log)) continue;
                        // A RecurringId outside these three cases does nothing for that source
                        // apart from the started and completed lines.
                        switch (source.RecurringId)
                        {
                            case Source.RecurringEntryId.ARRecurringCharges:
                                ProcessAR(source);
                                break;
                            case Source.RecurringEntryId.APRecurringPayables:
                                ProcessAP(source);
                                break;
                            case Source.RecurringEntryId.GLRecurringEntries:
                                ProcessGL(source);
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception in one source is logged here and the loop carries on with
                        // the next source. The session is included when one exists so that its
                        // messages are logged too.
                        if (_accpac.Session != null)
                            _log.Append(_accpac.Session, "AutomateRecurringEntries", exception);
                        else
                            _log.Append("AutomateRecurringEntries", exception);
                    }
                    finally
                    {
                        _log.Nesting--;
                        _log.Append(string.Format("Processing {0} for {1} completed.", cboRecurring.Items[(int)source.RecurringId], _accpac.CompanyId));
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "AutomateRecurringEntries", exception);
            }
            finally
            {
                stopwatch.Stop();

                // The cancel line is written before the outcome banner, so a cancelled run shows
                // both the cancellation and the failed, warnings or succeeded result.
                if (_log.CancelButtonPressed) _log.Append(string.Format(Resources.MSG_CANCELED_BY_USER, Application.ProductName));

                string sMsg;
                // Outcome order: any error gives the failed message; otherwise any warning gives
                // the warnings message; otherwise the run succeeded. The same log state feeds the
                // email subject through ExitCode.
                if (_log.Errors)
                    sMsg = Resources.MSG_FAILED;
                else if (_log.Warnings)
                    sMsg = Resources.MSG_WARNINGS;
                else
                    sMsg = Resources.MSG_SUCCEEDED;

                sMsg = string.Format(sMsg, Application.ProductName);
                _log.Append(string.Empty);
                _log.Append(string.Format(Resources.LOG_BANNER, sMsg, Environment.MachineName) + " " + string.Format(Resources.MSG_TOTAL_TIME, Helper.ElapsedTime(stopwatch)));

                // Email is attempted only when notification is on, a server name is set and the To
                // address does not contain YourCompanyEmail. Each of the other cases logs a
                // warning instead.
                if (_settings.Email.Notification)
                {
                    if (!string.IsNullOrWhiteSpace(_settings.Email.ServerName))
                    {
                        if (!EmailToYourCompanyDotCom(_settings.Email.To))
                        {
                            // Each failed Send increments retries and asks
                            // BinaryExponentialBackoff whether to try again with that count. When
                            // it returns false, the failure is logged as an error and the loop
                            // stops. Subject is called on every attempt, so its time token
                            // reflects that attempt.
                            int retries = 0;
                            bool bRetry;
                            while (!_settings.Email.Send(_accpac, _log, false, out bRetry, Subject(_log.ExitCode)))
                            {
                                retries++;
                                if (!_log.BinaryExponentialBackoff(retries))
                                {
                                    _log.Append(string.Format(Resources.ERROR_EMAIL_FAILED, _settings.Email.To), EventLogEntryType.Error);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            _log.Append(_settings.Email.To + " is not a valid email address.", EventLogEntryType.Warning);
                        }
                    }
                    else
                    {
                        _log.Append(string.Format(Resources.ERROR_CANNOT_BE_BLANK, Resources.MAIL_SERVER_LABEL), EventLogEntryType.Warning);
                    }
                }

                // Logs off the last source's session. Earlier sessions were logged off when the
                // next source replaced them.
                if (_accpac != null) _accpac.Logoff();
                // Clearing the log marks the run as over for btnCancel_Click.
                _log = null;
            }
        }

        /// <summary>
        /// Creates the A/R views and opens each one on the current company link. It then composes
        /// _vARIBC, _vARIBH, _vARIBD, _vARIBHO, _vARIBDO and _vARIBS with one another. Every view
        /// is opened before the first Compose call, because each Compose call is given handles of
        /// the other views. _vARRCUR and _vARIVPT are opened but not composed.
        /// </summary>
        private void OpenARViews()
        {
            _vARRCUR = new AccpacViewHandle("AR0059");
            _vARIVPT = new AccpacViewHandle("AR0048");
            _vARIBC = new AccpacViewHandle(ARIBC.ROTOID);
            _vARIBH = new AccpacViewHandle("AR0032");
            _vARIBD = new AccpacViewHandle(ARIBD.ROTOID);
            _vARIBHO = new AccpacViewHandle("AR0402");
            _vARIBDO = new AccpacViewHandle(ARIBDO.ROTOID);
            _vARIBS = new AccpacViewHandle("AR0034");

            _vARRCUR.Open(_accpac.CompanyDbLink);
            _vARIVPT.Open(_accpac.CompanyDbLink);
            _vARIBC.Open(_accpac.CompanyDbLink);
            _vARIBH.Open(_accpac.CompanyDbLink);
            _vARIBD.Open(_accpac.CompanyDbLink);
            _vARIBHO.Open(_accpac.CompanyDbLink);
            _vARIBDO.Open(_accpac.CompanyDbLink);
            _vARIBS.Open(_accpac.CompanyDbLink);

            _vARIBC.Compose(new[] { _vARIBH });
            _vARIBH.Compose(new[] { _vARIBC, _vARIBD, _vARIBS, _vARIBHO });
            _vARIBD.Compose(new[] { _vARIBH, _vARIBC, _vARIBDO });
            _vARIBHO.Compose(new[] { _vARIBH });
            _vARIBDO.Compose(new[] { _vARIBD });
            _vARIBS.Compose(new[] { _vARIBH });
        }

        /// <summary>
        /// Closes and nulls whichever A/R views exist. The null checks let ProcessAR's finally
        /// block call it even when OpenARViews stopped partway through.
        /// </summary>
        private void CloseARViews()
        {
            if (_vARRCUR != null)
            {
                _vARRCUR.Close();
                _vARRCUR = null;
            }
            if (_vARIVPT != null)
            {
                _vARIVPT.Close();
                _vARIVPT = null;
            }
            if (_vARIBC != null)
            {
                _vARIBC.Close();
                _vARIBC = null;
            }
            if (_vARIBH != null)
            {
                _vARIBH.Close();
                _vARIBH = null;
            }
            if (_vARIBD != null)
            {
                _vARIBD.Close();
                _vARIBD = null;
            }
            if (_vARIBHO != null)
            {
                _vARIBHO.Close();
                _vARIBHO = null;
            }
            if (_vARIBDO != null)
            {
                _vARIBDO.Close();
                _vARIBDO = null;
            }
            if (_vARIBS != null)
            {
                _vARIBS.Close();
                _vARIBS = null;
            }
        }

        /// <summary>
        /// Runs A/R recurring charges for one source. A/R must be active at 56A or later, and the
        /// option read by ProcessARRecurringCharges must be set. It then fills _vARRCUR from the
        /// source's range and the run date picker, processes it, and posts the new batch when the
        /// source's Post flag is set. Views are closed in the finally block whether the method
        /// completes, returns early or throws.
        /// </summary>
        private void ProcessAR(Source source)
        {
            if (!_accpac.IsAppActive("AR", "56A"))
            {
                _log.Append("Accounts Receivable 56A or higher is not active for " + _accpac.CompanyId + ".", EventLogEntryType.Error);
                return;
            }

            if (!ProcessARRecurringCharges)
            {
                _log.Append("Process Recurring Charges is not enabled in A/R Options for " + _accpac.Session.CompanyID + ".");
                return;
            }

            try
            {
                OpenARViews();
                _vARRCUR.RecordClear();
                // The next invoice batch number is read before Process, so that
                // PostARRecurringBatch can find the batch this Process creates by that number.
                int iNextARInvoiceBatch = NextARInvoiceBatch;
                _vARRCUR.PutValue(1, (short) 1, true);
                _vARRCUR.PutValue(2, source.RangeFrom, true);
                _vARRCUR.PutValue(3, source.RangeTo, true);
                _vARRCUR.PutValue(11, (short) 0, true);
                // The run date comes from the date picker, not from _settings. In unattended runs,
                // LoadForm has already copied the saved transaction date into the picker.
                _vARRCUR.PutValue(4, dateRunDate.Value, true);
                _vARRCUR.PutValue(12, (short) 1, true);
                _vARRCUR.Process();
                _log.Append(_accpac.Session);
                // A nonzero value in field 10 after Process ends this source without posting, even
                // when Post is set.
                if (Convert.ToInt16(_vARRCUR.GetValue(10)) != 0) return;
                if (source.Post) PostARRecurringBatch(iNextARInvoiceBatch);
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "ProcessAR", exception);
            }
            finally
            {
                CloseARViews();
            }
        }

        /// <summary>
        /// ParamGet takes an array of field indexes by reference and returns their values as an
        /// object array in the same order. Only one index is requested here, so the first value is
        /// the batch number.
        /// </summary>
        private int NextARInvoiceBatch
        {
            get
            {
                object parms = new int[] {3};
                var parmValues = (object[])_accpac.CompanyDbLink.ParamGet("AR0002", ref parms);
                return Convert.ToInt32(parmValues[0]);
            }
        }

        /// <summary>
        /// True when the A/R option at index 9 is nonzero. PostARRecurringBatch then leaves the
        /// batch open and logs that it must be printed first.
        /// </summary>
        private bool ForceARBatchListing
        {
            get
            {
                object sParm = new int[] { 9 };
                var confValues = (object[])_accpac.CompanyDbLink.ParamGet("AR0001", ref sParm);
                return Convert.ToInt16(confValues[0]) != 0;
            }
        }

        /// <summary>
        /// True when the A/R option at index 7 is nonzero. Otherwise ProcessAR logs a message and
        /// skips the source.
        /// </summary>
        private bool ProcessARRecurringCharges
        {
            get
            {
                object sParm = new int[] { 7 };
                var confValues = (Object[])_accpac.CompanyDbLink.ParamGet("AR0001", ref sParm);
                return Convert.ToInt16(confValues[0]) != 0;
            }

        }

        /// <summary>
        /// Finds the batch created by Process and posts it. It returns with a log message if no
        /// matching batch is fetched or if batch listing is forced. Otherwise it marks the batch
        /// Ready To Post, saves that, and runs _vARIVPT over a range that starts and ends at this
        /// batch. Any exception is logged along with a failed-post line naming the batch.
        /// </summary>
        private void PostARRecurringBatch(int nextARInvoiceBatch)
        {
            try
            {
                // The key is set to the batch number read before Process. The filter keeps only
                // recurring batches that are still open, and only the first record fetched is posted.
                _vARIBC.PutValue(ARIBC.IDX_CNTBTCH, nextARInvoiceBatch, false);
                string browse = string.Format("({0}={1}) AND ({2}={3})", _vARIBC.Field(ARIBC.IDX_BTCHTYPE).Name, ARIBC.BTCHTYPE_Recurring, _vARIBC.Field(ARIBC.IDX_BTCHSTTS).Name, ARIBC.BTCHSTTS_Open);
                _vARIBC.Browse(browse, true);
                if (_vARIBC.Fetch())
                {
                    if (ForceARBatchListing)
                    {
                        _log.Append(string.Format("A/R Recurring Charges batch {0} must be printed first before it can be posted.", _vARIBC.GetValue(ARIBC.IDX_CNTBTCH)));
                        return;
                    }
                }
                else
                {
                    _log.Append("No A/R Recurring Charges batch created that can be posted.");
                    return;
                }
                _log.Append(string.Format("Setting A/R Recurring Charges batch {0} 'Ready To Post'.", _vARIBC.GetValue(ARIBC.IDX_CNTBTCH)));
                // The status is saved with Update before the posting view runs. If Update throws,
                // nothing is posted.
                _vARIBC.PutValue(ARIBC.IDX_BTCHSTTS, ARIBC.BTCHSTTS_ReadyToPost, true);
                _vARIBC.Update();
                _log.Append(string.Format("Posting A/R Recurring Charges batch {0} started...", _vARIBC.GetValue(ARIBC.IDX_CNTBTCH)));
                // Fields 2 and 3 receive the same batch number, which makes the posting range
                // exactly one batch.
                _vARIVPT.PutValue(1, (short) 0, true);
                _vARIVPT.PutValue(2, _vARIBC.GetValue(ARIBC.IDX_CNTBTCH), true);
                _vARIVPT.PutValue(3, _vARIBC.GetValue(ARIBC.IDX_CNTBTCH), true);
                _vARIVPT.Process();
                // Messages from the posting view are logged one level deeper than the batch lines
                // around them.
                _log.Nesting++;
                _log.Append(_accpac.Session);
                _log.Nesting--;
                _log.Append(string.Format("Posting A/R Recurring Charges batch {0} succeeded.", _vARIBC.GetValue(ARIBC.IDX_CNTBTCH)));
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "PostARRecurringBatch", exception);
                _log.Append(string.Format("Posting A/R Recurring Charges batch {0} failed.", _vARIBC.GetValue(ARIBC.IDX_CNTBTCH)), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Sets up the A/P views the same way OpenARViews sets up the A/R views. All views are
        /// opened on the company link before the Compose calls, and _vAPRCUR and _vAPIVPT are left
        /// uncomposed.
        /// </summary>
        private void OpenAPViews()
        {
            _vAPRCUR = new AccpacViewHandle(APRCUR.ROTOID);
            _vAPIVPT = new AccpacViewHandle(APIVPT.ROTOID);
            _vAPIBC = new AccpacViewHandle(APIBC.ROTOID);
            _vAPIBH = new AccpacViewHandle(APIBH.ROTOID);
            _vAPIBD = new AccpacViewHandle(APIBD.ROTOID);
            _vAPIBHO = new AccpacViewHandle(APIBHO.ROTOID);
            _vAPIBDO = new AccpacViewHandle(APIBDO.ROTOID);
            _vAPIBS = new AccpacViewHandle(APIBS.ROTOID);

            _vAPRCUR.Open(_accpac.CompanyDbLink);
            _vAPIVPT.Open(_accpac.CompanyDbLink);
            _vAPIBC.Open(_accpac.CompanyDbLink);
            _vAPIBH.Open(_accpac.CompanyDbLink);
            _vAPIBD.Open(_accpac.CompanyDbLink);
            _vAPIBHO.Open(_accpac.CompanyDbLink);
            _vAPIBDO.Open(_accpac.CompanyDbLink);
            _vAPIBS.Open(_accpac.CompanyDbLink);

            _vAPIBC.Compose(new[] { _vAPIBH });
            _vAPIBH.Compose(new[] { _vAPIBC, _vAPIBD, _vAPIBS, _vAPIBHO });
            _vAPIBD.Compose(new[] { _vAPIBH, _vAPIBC, _vAPIBDO });
            _vAPIBHO.Compose(new[] { _vAPIBH });
            _vAPIBDO.Compose(new[] { _vAPIBD });
            _vAPIBS.Compose(new[] { _vAPIBH });
        }

        /// <summary>
        /// Closes and nulls whichever A/P views exist. The null checks let it run after OpenAPViews
        /// stopped partway through.
        /// </summary>
        private void CloseAPViews()
        {
            if (_vAPRCUR != null)
            {
                _vAPRCUR.Close();
                _vAPRCUR = null;
            }
            if (_vAPIVPT != null)
            {
                _vAPIVPT.Close();
                _vAPIVPT = null;
            }
            if (_vAPIBC != null)
            {
                _vAPIBC.Close();
                _vAPIBC = null;
            }
            if (_vAPIBH != null)
            {
                _vAPIBH.Close();
                _vAPIBH = null;
            }
            if (_vAPIBD != null)
            {
                _vAPIBD.Close();
                _vAPIBD = null;
            }
            if (_vAPIBHO != null)
            {
                _vAPIBHO.Close();
                _vAPIBHO = null;
            }
            if (_vAPIBDO != null)
            {
                _vAPIBDO.Close();
                _vAPIBDO = null;
            }
            if (_vAPIBS != null)
            {
                _vAPIBS.Close();
                _vAPIBS = null;
            }
        }

        /// <summary>
        /// Runs A/P recurring payables for one source in the same steps as ProcessAR, using named
        /// field constants. It selects by recurring payable code, uses the source's From and To
        /// codes, applies the run-date method with the picker's date, and asks for a new batch.
        /// </summary>
        private void ProcessAP(Source source)
        {
            if (!_accpac.IsAppActive("AP", "56A"))
            {
                _log.Append("Accounts Payable 56A or higher is not active for " + _accpac.CompanyId + ".", EventLogEntryType.Error);
                return;
            }

            if (!ProcessAPRecurringPayables)
            {
                _log.Append("Process Recurring Payables is not enabled in A/P Options for " + _accpac.Session.CompanyID + ".");
                return;
            }

            try
            {
                OpenAPViews();
                _vAPRCUR.RecordClear();
                // Read before Process for the same reason as in ProcessAR: PostAPRecurringBatch
                // positions on this number afterwards.
                int iNextAPInvoiceBatch = NextAPInvoiceBatch;
                _vAPRCUR.PutValue(APRCUR.IDX_SELECTBY, APRCUR.SELECTBY_RecurringPayableCode, true);
                _vAPRCUR.PutValue(APRCUR.IDX_RECURRFROM, source.RangeFrom, true);
                _vAPRCUR.PutValue(APRCUR.IDX_RECURRTO, source.RangeTo, true);
                _vAPRCUR.PutValue(APRCUR.IDX_SWDATEMETH, APRCUR.SWDATEMETH_RunDate, true);
                _vAPRCUR.PutValue(APRCUR.IDX_DATERUN, dateRunDate.Value, true);
                _vAPRCUR.PutValue(APRCUR.IDX_SWBTCHMETH, APRCUR.SWBTCHMETH_NewBatch, true);
                _vAPRCUR.Process();
                _log.Append(_accpac.Session);
                // A status other than Processed ends this source without posting, even
                // when Post is set.
                if (Convert.ToInt16(_vAPRCUR.GetValue(APRCUR.IDX_STATUS)) != APRCUR.STATUS_Processed) return;
                if (source.Post) PostAPRecurringBatch(iNextAPInvoiceBatch);
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "ProcessAP", exception);
            }
            finally
            {
                CloseAPViews();
            }
        }

        /// <summary>
        /// Next A/P invoice batch number, taken from the APP02 record's IDX_INVCBTCH field through
        /// ParamGet in the same way as the A/R number.
        /// </summary>
        private int NextAPInvoiceBatch
        {
            get
            {
                object parms = new int[] { APP02.IDX_INVCBTCH };
                var parmValues = (object[])_accpac.CompanyDbLink.ParamGet(APP02.ROTOID, ref parms);
                return Convert.ToInt32(parmValues[0]);
            }
        }

        /// <summary>
        /// True when the APP01 option IDX_SWFRCLST is nonzero. Posting then stops and the batch
        /// stays open.
        /// </summary>
        private bool ForceAPBatchListing
        {
            get
            {
                object sParm = new int[] { APP01.IDX_SWFRCLST };
                var confValues = (object[])_accpac.CompanyDbLink.ParamGet(APP01.ROTOID, ref sParm);
                return Convert.ToInt16(confValues[0]) != 0;
            }
        }

        private bool ProcessAPRecurringPayables
        {
            get { return true; }
        }

        /// <summary>
        /// Works like PostARRecurringBatch. It positions on the saved batch number and browses for
        /// a recurring batch that is still open, stopping if there is none or if listing is forced.
        /// It then sets Ready To Post and calls Update, and posts through _vAPIVPT with all-batches
        /// off and From and To both set to this batch.
        /// </summary>
        private void PostAPRecurringBatch(int nextAPInvoiceBatch)
        {
            try
            {
                _vAPIBC.PutValue(APIBC.IDX_CNTBTCH, nextAPInvoiceBatch, false);
                string browse = string.Format("({0}={1}) AND ({2}={3})", _vAPIBC.Field(APIBC.IDX_BTCHTYPE).Name, APIBC.BTCHTYPE_Recurring, _vAPIBC.Field(APIBC.IDX_BTCHSTTS).Name, APIBC.BTCHSTTS_Open);
                _vAPIBC.Browse(browse, true);
                if (_vAPIBC.Fetch())
                {
                    if (ForceAPBatchListing)
                    {
                        _log.Append(string.Format("A/P Recurring Payables batch {0} must be printed first before it can be posted.", _vAPIBC.GetValue(APIBC.IDX_CNTBTCH)));
                        return;
                    }
                }
                else
                {
                    _log.Append("No A/P Recurring Payables batch created that can be posted.");
                    return;
                }
                _log.Append(string.Format("Setting A/P Recurring Payables batch {0} 'Ready To Post'.", _vAPIBC.GetValue(APIBC.IDX_CNTBTCH)));
                _vAPIBC.PutValue(APIBC.IDX_BTCHSTTS, APIBC.BTCHSTTS_ReadyToPost, true);
                _vAPIBC.Update();
                _log.Append(string.Format("Posting A/P Recurring Payables batch {0} started...", _vAPIBC.GetValue(APIBC.IDX_CNTBTCH)));
                _vAPIVPT.PutValue(APIVPT.IDX_SWALLBTCH, APIVPT.SWALLBTCH_DoNoPostAllBatches, true);
                _vAPIVPT.PutValue(APIVPT.IDX_BATCHIDFR, _vAPIBC.GetValue(APIBC.IDX_CNTBTCH), true);
                _vAPIVPT.PutValue(APIVPT.IDX_BATCHIDTO, _vAPIBC.GetValue(APIBC.IDX_CNTBTCH), true);
                _vAPIVPT.Process();
                _log.Nesting++;
                _log.Append(_accpac.Session);
                _log.Nesting--;
                _log.Append(string.Format("Posting A/P Recurring Payables batch {0} succeeded.", _vAPIBC.GetValue(APIBC.IDX_CNTBTCH)));
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "PostAPRecurringBatch", exception);
                _log.Append(string.Format("Posting A/P Recurring Payables batch {0} failed.", _vAPIBC.GetValue(APIBC.IDX_CNTBTCH)), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Opens the three G/L views on the company link. Unlike the A/R and A/P setup, no Compose
        /// calls are made.
        /// </summary>
        private void OpenGLViews()
        {
            _vGLCRE = new AccpacViewHandle(GLCRE.ROTOID);
            _vGLBCTL = new AccpacViewHandle(GLBCTL.ROTOID);
            _vGLJPST = new AccpacViewHandle(GLJPST.ROTOID);
            _vGLCRE.Open(_accpac.CompanyDbLink);
            _vGLBCTL.Open(_accpac.CompanyDbLink);
            _vGLJPST.Open(_accpac.CompanyDbLink);
        }

        private void CloseGLViews()
        {
            if (_vGLCRE != null)
            {
                _vGLCRE.Close();
                _vGLCRE = null;
            }
            if (_vGLBCTL != null)
            {
                _vGLBCTL.Close();
                _vGLBCTL = null;
            }
            if (_vGLJPST != null)
            {
                _vGLJPST.Close();
                _vGLJPST = null;
            }
        }

        /// <summary>
        /// Runs G/L recurring entries for one source in the same way as ProcessAP, with two
        /// differences. The batch number is a zero-padded string, and no date-method field is set;
        /// only IDX_DATERUN carries the picker's date.
        /// </summary>
        private void ProcessGL(Source source)
        {
            if (!_accpac.IsAppActive("GL", "56A"))
            {
                _log.Append("General Ledger 56A or higher is not active for " + _accpac.CompanyId + ".", EventLogEntryType.Error);
                return;
            }

            if (!ProcessGLRecurringEntries)
            {
                _log.Append("Process Recurring Entries is not enabled in G/L Options for " + _accpac.Session.CompanyID + ".");
                return;
            }

            try
            {
                OpenGLViews();
                _vGLCRE.RecordClear();
                // Read before Process. NextGLBatch has already added one to the stored number, so
                // this names the batch ID that follows the stored value.
                string sNextBatch = NextGLBatch;
                _vGLCRE.PutValue(GLCRE.IDX_SELECTBY, GLCRE.SELECTBY_RecurringEntryCode, true);
                _vGLCRE.PutValue(GLCRE.IDX_RECFROM, source.RangeFrom, true);
                _vGLCRE.PutValue(GLCRE.IDX_RECTO, source.RangeTo, true);
                _vGLCRE.PutValue(GLCRE.IDX_DATERUN, dateRunDate.Value, true);
                _vGLCRE.PutValue(GLCRE.IDX_SWBTCHMETH, GLCRE.SWBTCHMETH_NewBatch, true);
                _vGLCRE.Process();
                _log.Append(_accpac.Session);
                // A status other than Processed ends this source without posting, even
                // when Post is set.
                if (Convert.ToInt16(_vGLCRE.GetValue(GLCRE.IDX_STATUS)) != GLCRE.STATUS_Processed) return;
                if (source.Post) PostGLBatch(sNextBatch);
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "ProcessGL", exception);
            }
            finally
            {
                CloseGLViews();
            }
        }

        /// <summary>
        /// Takes the GLOPT field IDX_NEXTBTCHNO, adds one, and left-pads the result with zeros to
        /// GLBCTL.LEN_BATCHID characters. For example, a stored 41 with a length of 6 gives
        /// "000042". A string is returned because the GLBCTL batch ID key is set from it.
        /// </summary>
        private string NextGLBatch
        {
            get
            {
                object parms = new int[] { GLOPT.IDX_NEXTBTCHNO };
                var parmValues = (object[])_accpac.CompanyDbLink.ParamGet(GLOPT.ROTOID, ref parms);
                return Convert.ToString(Convert.ToInt32(parmValues[0]) + 1).PadLeft(GLBCTL.LEN_BATCHID, '0');
            }
        }

        /// <summary>
        /// True when the GLOPT option IDX_SWPRTPBTCH is nonzero. PostGLBatch then leaves the batch
        /// open and logs that it must be printed first.
        /// </summary>
        private bool ForceGLBatchListing
        {
            get
            {
                object sParm = new int[] { GLOPT.IDX_SWPRTPBTCH };
                var confValues = (object[])_accpac.CompanyDbLink.ParamGet(GLOPT.ROTOID, ref sParm);
                return Convert.ToInt16(confValues[0]) != 0;
            }
        }

        private bool ProcessGLRecurringEntries
        {
            get { return true; }
        }

        /// <summary>
        /// Follows the same steps as the A/R and A/P posting, using _vGLBCTL and _vGLJPST. The
        /// browse filter puts the batch type and status values in double quotes, unlike the A/R and
        /// A/P filters. Posting runs by batch range, with From and To both equal to the fetched
        /// batch ID.
        /// </summary>
        private void PostGLBatch(string nextGLBatch)
        {
            try
            {
                _vGLBCTL.PutValue(GLBCTL.IDX_BATCHID, nextGLBatch, false);
                string browse = "(" + _vGLBCTL.Field(GLBCTL.IDX_BATCHTYPE).Name + "=\"" + GLBCTL.BATCHTYPE_Recurring + "\") AND (" + _vGLBCTL.Field(GLBCTL.IDX_BATCHSTAT).Name + "=\"" + GLBCTL.BATCHSTAT_Open + "\")";
                _vGLBCTL.Browse(browse, true);
                if (_vGLBCTL.Fetch())
                {
                    if (ForceGLBatchListing)
                    {
                        _log.Append(string.Format("G/L Recurring Entries batch {0} must be printed first before it can be posted.", _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID)));
                        return;
                    }
                }
                else
                {
                    _log.Append("No G/L Recurring Entries batch created that can be posted.");
                    return;
                }
                _log.Append(string.Format("Setting G/L Recurring Entries batch {0} 'Ready To Post'.", _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID)));
                _vGLBCTL.PutValue(GLBCTL.IDX_BATCHSTAT, GLBCTL.BATCHSTAT_ReadyToPost, true);
                _vGLBCTL.Update();
                _log.Append(string.Format("Posting G/L Recurring Entries batch {0} started...", _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID)));
                _vGLJPST.PutValue(GLJPST.IDX_ALLBTCHSW, GLJPST.ALLBTCHSW_PostByBatchRange, true);
                _vGLJPST.PutValue(GLJPST.IDX_BATCHIDFR, _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID), true);
                _vGLJPST.PutValue(GLJPST.IDX_BATCHIDTO, _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID), true);
                _vGLJPST.Process();
                _log.Nesting++;
                _log.Append(_accpac.Session);
                _log.Nesting--;
                _log.Append(string.Format("Posting G/L Recurring Entries batch {0} succeeded.", _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID)));
            }
            catch (Exception exception)
            {
                _log.Append(_accpac.Session, "PostGLRecurringBatch", exception);
                _log.Append(string.Format("Posting G/L Recurring Entries batch {0} failed.", _vGLBCTL.GetValue(GLBCTL.IDX_BATCHID)), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Prepares the form for a run. Every top-level control is disabled, and that includes the
        /// tab control and every page inside it. Process and Close are hidden, and Cancel is moved
        /// into Process's place and shown. An exception from a single control is ignored so the
        /// loop still reaches the rest. DoEvents repaints before the run starts on the UI thread.
        /// </summary>
        private void DisableControls()
        {
            foreach (Control c in Controls)
            {
                try
                {
                    c.Enabled = false;
                }
                catch (Exception) {}
            }
            txtLog.Enabled = true;
            btnProcess.Visible = false;
            btnClose.Visible = false;
            btnCancel.Location = btnProcess.Location;
            btnCancel.Enabled = true;
            btnCancel.Visible = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Reverses DisableControls. Cancel must be hidden again here, because Form1_FormClosing
        /// refuses a user close while Cancel is visible.
        /// </summary>
        private void EnableControls()
        {
            foreach (Control c in Controls)
            {
                try
                {
                    c.Enabled = true;
                }
                catch (Exception) { }
            }
            btnCancel.Visible = false;
            btnCancel.Enabled = false;
            btnProcess.Visible = true;
            btnClose.Visible = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Starts an interactive run. Any answer other than Yes in the confirmation, whose default
        /// button is the second one, does nothing. The settings file path is remembered, the log is
        /// cleared and brought to the front, and UnloadForm copies the form into _settings before
        /// the job runs. EnableControls in the finally block restores the form even if the run
        /// throws.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            if (
                MessageBox.Show(Resources.MSG_PROCEED, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            try
            {
                DisableControls();
                Properties.Settings.Default.LAST_XML_FILE = txtSettingsFile.Text;
                Properties.Settings.Default.Save();
                txtLog.Clear();
                TabConfig.SelectTab(tabLog);
                TabConfig.Refresh();
                Application.DoEvents();
                UnloadForm();
                AutomateRecurringEntries();
            }
            catch (Exception exception)
            {
                Logging.DisplayException("btnProcess_Click", exception);
            }
            finally
            {
                EnableControls();
            }
        }

        /// <summary>
        /// Tests the Settings tab user and password against one company chosen in SelectCompany,
        /// logging to the Log tab. The form is disabled during the attempt, and Logoff runs in the
        /// finally block whether Login succeeds, fails or throws.
        /// </summary>
        private void btnSignOnTest_Click(object sender, EventArgs e)
        {
            if (_orgs.Count < 1)
            {
                Logging.DisplayError("There are no Sage 300 companies set up to " + btnSignOnTest.Text + ".");
                return;
            }
            var form = new SelectCompany(_orgs);
            if (form.ShowDialog(Owner) != DialogResult.OK) return;
            Application.DoEvents();
            var log = new Logging { TextBox = txtLog };
            var accpac = new AccpacLink { CompanyId = form.OrgId, UserId = txtAccpacUser.Text, Password = txtAccpacPassword.Text, SystemDate = dateRunDate.Value };
            try
            {
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                log.Screen(string.Format(Resources.MSG_STARTED, btnSignOnTest.Text));
                if (accpac.Login(log, true))
                {
                    string sMsg = string.Format(Resources.MSG_SUCCEEDED, btnSignOnTest.Text);
                    log.Screen(sMsg);
                    Logging.DisplayMessage(sMsg);
                }
                else
                {
                    string sMsg = string.Format(Resources.MSG_FAILED, btnSignOnTest.Text);
                    log.Screen(sMsg);
                    Logging.DisplayError(sMsg + " " + Resources.MSG_SEE_LOG_TAB);
                }
            }
            catch (Exception exception)
            {
                log.Screen(accpac.Session, null, exception);
            }
            finally
            {
                accpac.Logoff();
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Upper-cases letters typed into the company combo and leaves other characters unchanged.
        /// </summary>
        private void org_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetter(e.KeyChar))
                e.KeyChar = char.ToUpper(e.KeyChar);
        }

        /// <summary>
        /// Adjusts the editing control each time a cell enters edit mode. For the company column,
        /// the combo becomes a DropDown so that IDs not in the list can be typed, up to 6
        /// characters, with letters upper-cased by org_KeyPress. DataGridView reuses editing
        /// controls, so the handler is removed before it is added to keep exactly one subscription.
        /// </summary>
        private void dgRecurring_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            switch (dgRecurring.CurrentCell.ColumnIndex)
            {
                case ColumnSourceCompanyId:
                    var combo = (DataGridViewComboBoxEditingControl)e.Control;
                    if (combo == null) break;
                    combo.DropDownStyle = ComboBoxStyle.DropDown;
                    combo.MaxLength = 6;
                    combo.Sorted = true;
                    combo.KeyPress -= org_KeyPress;
                    combo.KeyPress += org_KeyPress;
                    break;
                // The From Entry Code box is upper-cased, and its maximum length follows the row's
                // recurring type: 16 for A/R, APRCUR.LEN_RECURRFROM for A/P and GLCRE.LEN_RECFROM
                // for G/L. The type is the index of the row's combo value among its items. A value
                // not in the list gives -1, which matches no case and leaves the length unchanged.
                case ColumnRangeFrom:
                    var tb = e.Control as TextBox;
                    tb.CharacterCasing = CharacterCasing.Upper;
                    switch ((Source.RecurringEntryId)((DataGridViewComboBoxCell)dgRecurring.Rows[dgRecurring.CurrentCell.RowIndex].Cells[ColumnRecurringId]).Items.
                                                                                IndexOf(dgRecurring.Rows[dgRecurring.CurrentCell.RowIndex].Cells[ColumnRecurringId].Value))
                    {
                        case Source.RecurringEntryId.ARRecurringCharges:
                            if (tb != null) tb.MaxLength = 16;
                            break;
                        case Source.RecurringEntryId.APRecurringPayables:
                            if (tb != null) tb.MaxLength = APRCUR.LEN_RECURRFROM;
                            break;
                        case Source.RecurringEntryId.GLRecurringEntries:
                            if (tb != null) tb.MaxLength = GLCRE.LEN_RECFROM;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks only the company cells of existing rows. A blank ID shows a message and cancels
        /// the edit. A typed ID that is not yet among the combo items is added, because a combo
        /// cell cannot hold a value that is missing from its items. The name column is then set
        /// from _orgs, or emptied for an ID that is not a known company.
        /// </summary>
        private void dgRecurring_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgRecurring.Rows[e.RowIndex].IsNewRow) return;
            if (e.ColumnIndex == ColumnSourceCompanyId)
            {
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    Logging.DisplayError(dgRecurring.Columns[e.ColumnIndex].HeaderText + " cannot be blank.");
                    e.Cancel = true;
                    return;
                }
                var column = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnSourceCompanyId];
                if (!column.Items.Contains(e.FormattedValue))
                {
                    column.Items.Add(e.FormattedValue);
                    dgRecurring.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = e.FormattedValue;
                }
                dgRecurring.Rows[e.RowIndex].Cells[ColumnSourceCompanyName].Value =
                    _orgs.ContainsKey(e.FormattedValue.ToString())
                        ? _orgs[e.FormattedValue.ToString()]
                        : string.Empty;
            }
        }

        /// <summary>
        /// Copies _settings into every control. The grid rows are rebuilt from scratch. Each
        /// source's company ID is added to the combo items before it is assigned, so IDs that are
        /// not in _orgs still display. The recurring type is stored as the item text at index
        /// RecurringId.
        /// </summary>
        private void LoadForm()
        {
            txtTaskName.Text = _settings.JobName;
            txtAccpacUser.Text = _settings.Accpac.Userid;
            txtAccpacPassword.Text = _settings.Accpac.ClearPassword;
            dateRunDate.Value = _settings.Recurring.TransactionDate;

            dgRecurring.Rows.Clear();
            int iRow = 0;
            foreach (Source source in _settings.Recurring.Sources)
            {
                dgRecurring.Rows.Insert(iRow, 1);
                DataGridViewRow row = dgRecurring.Rows[iRow];
                var cboRecurring = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnRecurringId];
                var cboCompany = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnSourceCompanyId];
                if (!cboCompany.Items.Contains(source.CompanyId))
                {
                    cboCompany.Items.Add(source.CompanyId);
                }
                row.Cells[ColumnSourceCompanyId].Value = source.CompanyId;
                row.Cells[ColumnSourceCompanyName].Value = source.CompanyName;
                row.Cells[ColumnRecurringId].Value = cboRecurring.Items[(int)source.RecurringId].ToString();
                row.Cells[ColumnRangeFrom].Value = source.RangeFrom;
                row.Cells[ColumnRangeTo].Value = source.RangeTo;
                row.Cells[ColumnPostEntries].Value = source.Post;
                row.Cells[ColumnEnabled].Value = source.Enabled;
                iRow++;
            }
            txtDelay.Text = _settings.Delay.ToString(CultureInfo.InvariantCulture);
            txtMaxDelay.Text = _settings.MaximumDelay.ToString(CultureInfo.InvariantCulture);

            chkSendMailTo.Checked = _settings.Email.Notification;
            txtSmtpServer.Text = _settings.Email.ServerName;
            txtSmtpPort.Text = _settings.Email.ServerPort.ToString(CultureInfo.InvariantCulture);
            chkEnableSSL.Checked = _settings.Email.EnableSsl;
            txtSMTPAccountName.Text = _settings.Email.Account;
            txtSMTPPassword.Text = _settings.Email.ClearPassword;
            txtMailFrom.Text = _settings.Email.From;
            txtMailTo.Text = _settings.Email.To;
            txtMailSubject.Text = _settings.Email.Subject;
            // Setting Checked raises CheckedChanged only when the value actually changes, so the
            // email group's enabled state is synced here directly.
            chkSendMailTo_CheckedChanged();

            // The index equals the enum value only when the log levels are numbered 0, 1, 2 and so
            // on, matching the order in which the constructor filled the combo.
            cboLogLevel.SelectedIndex = (int)_settings.Loglevel;
        }

        /// <summary>
        /// Copies every control back into _settings. The grid replaces the source list entirely,
        /// skipping the new-row placeholder. Cells are read as formatted text, so Post and Enabled
        /// are parsed from "True" or "False", and CellFormatting supplies Source defaults for cells
        /// that were never set. RecurringId is the index of the cell value among the row's combo
        /// items.
        /// </summary>
        private void UnloadForm()
        {
            _settings.JobName = txtTaskName.Text;
            _settings.Accpac.Userid = txtAccpacUser.Text;
            _settings.Accpac.ClearPassword = txtAccpacPassword.Text;
            var sources = new List<Source>();
            foreach (DataGridViewRow row in dgRecurring.Rows)
            {
                if (row.IsNewRow) continue;
                var cbo = (DataGridViewComboBoxCell)row.Cells[ColumnRecurringId];
                var source = new Source
                {
                    CompanyId = row.Cells[ColumnSourceCompanyId].FormattedValue.ToString(),
                    CompanyName = row.Cells[ColumnSourceCompanyName].FormattedValue.ToString(),
                    RecurringId = (Source.RecurringEntryId)cbo.Items.IndexOf(row.Cells[ColumnRecurringId].Value),
                    RangeFrom = row.Cells[ColumnRangeFrom].FormattedValue.ToString(),
                    RangeTo = row.Cells[ColumnRangeTo].FormattedValue.ToString(),
                    Post = Convert.ToBoolean(row.Cells[ColumnPostEntries].FormattedValue.ToString()),
                    Enabled = Convert.ToBoolean(row.Cells[ColumnEnabled].FormattedValue.ToString()),
                    Changed = false
                };
                sources.Add(source);
            }
            // Each row becomes a new Source with Changed false, so sources read earlier are not
            // kept.
            _settings.Recurring.Sources = sources;
            // A number box left empty leaves its setting as it was.
            int number;
            if (int.TryParse(txtDelay.Text, out number)) _settings.Delay = number;
            if (int.TryParse(txtMaxDelay.Text, out number)) _settings.MaximumDelay = number;

            _settings.Email.Notification = chkSendMailTo.Checked;
            _settings.Email.ServerName = txtSmtpServer.Text;
            if (int.TryParse(txtSmtpPort.Text, out number)) _settings.Email.ServerPort = number;
            _settings.Email.EnableSsl = chkEnableSSL.Checked;
            _settings.Email.Account = txtSMTPAccountName.Text;
            _settings.Email.ClearPassword = txtSMTPPassword.Text;
            _settings.Email.From = txtMailFrom.Text;
            _settings.Email.To = txtMailTo.Text;
            _settings.Email.Subject = txtMailSubject.Text;
            // Enum.Parse reads the combo text, so the combo needs a selection; an empty text
            // throws.
            _settings.Loglevel = (Logging.LogLevel)Enum.Parse(typeof(Logging.LogLevel), cboLogLevel.Text);
            _settings.Recurring.TransactionDate = dateRunDate.Value;
        }

        /// <summary>
        /// Serializes _settings as XML to the path in the settings box, replacing any existing
        /// file. It then clears Changed and remembers the path for the next start. A failure before
        /// the write completes shows the error and leaves Changed set.
        /// </summary>
        private void SaveSettings()
        {
            try
            {
                using (var writer = new StreamWriter(txtSettingsFile.Text))
                {
                    var x = new XmlSerializer(_settings.GetType());
                    x.Serialize(writer, _settings);
                    _settings.Changed = false;
                    Properties.Settings.Default.LAST_XML_FILE = txtSettingsFile.Text;
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception exception)
            {
                Logging.DisplayError(string.Format(Resources.ERROR_SAVE_SETTINGS, txtSettingsFile.Text, exception.Message));
            }
        }

        /// <summary>
        /// UnloadForm runs before the dialog so that the saved file holds what is on screen. If the
        /// dialog is cancelled, _settings is still updated but nothing is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            UnloadForm();
            SaveFileDialog1.FileName = txtSettingsFile.Text;
            SaveFileDialog1.Filter = Resources.XML_FILE_FILTER;
            SaveFileDialog1.DefaultExt = "xml";
            if (SaveFileDialog1.ShowDialog() != DialogResult.OK) return;
            txtSettingsFile.Text = SaveFileDialog1.FileName;
            SaveSettings();
        }

        /// <summary>
        /// Opening a file replaces _settings with whatever ReadSettings returns, including defaults
        /// when the file cannot be parsed, and reloads every control. Unsaved edits are dropped
        /// without a prompt.
        /// </summary>
        private void btnSettingsFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.FileName = txtSettingsFile.Text;
            OpenFileDialog1.Filter = Resources.XML_FILE_FILTER;
            OpenFileDialog1.DefaultExt = "xml";
            OpenFileDialog1.CheckFileExists = true;
            if (OpenFileDialog1.ShowDialog() != DialogResult.OK) return;
            txtSettingsFile.Text = OpenFileDialog1.FileName;
            _settings = ReadSettings();
            LoadForm();
        }

        /// <summary>
        /// Returns the settings in the file named in the settings box, or new defaults when the
        /// file is missing. If parsing fails, the error is shown and the defaults created at the
        /// start are returned. A null result from the serializer is also replaced by defaults.
        /// Changed is cleared on whatever comes from an existing file.
        /// </summary>
        private Settings ReadSettings()
        {
            var settings = new Settings();
            if (File.Exists(txtSettingsFile.Text))
            {
                using (var reader = new StreamReader(txtSettingsFile.Text))
                {
                    try
                    {
                        var x = new XmlSerializer(settings.GetType());
                        settings = (Settings)x.Deserialize(reader) ?? new Settings();
                    }
                    catch (Exception)
                    {
                        Logging.DisplayError(string.Format(Resources.ERROR_READ_SETTINGS, txtSettingsFile.Text, lblSettingsFile.Text));
                    }
                }
                settings.Changed = false;
                return settings;
            }
            return new Settings();
        }

        /// <summary>
        /// Reads the file named by the first command-line argument and also shows its path in the
        /// settings box. Every failure is written to the event log rather than shown in a dialog,
        /// and null is returned, which makes the constructor exit with code 2. A file that
        /// deserializes to null is reported and returned as null too.
        /// </summary>
        private Settings ReadStartupSettings()
        {
            string sFile = Environment.GetCommandLineArgs()[1];
            txtSettingsFile.Text = sFile;

            if (File.Exists(sFile))
            {
                using (var reader = new StreamReader(sFile))
                {
                    try
                    {
                        var settings = new Settings();
                        var x = new XmlSerializer(settings.GetType());
                        var generalSettings = (Settings)x.Deserialize(reader);
                        if (generalSettings == null) Logging.WriteToEventLog(string.Format(Resources.ERROR_READ_SETTINGS, txtSettingsFile.Text, lblSettingsFile.Text), EventLogEntryType.Error);
                        return generalSettings;
                    }
                    catch (Exception)
                    {
                        Logging.WriteToEventLog(string.Format(Resources.ERROR_READ_SETTINGS, txtSettingsFile.Text, lblSettingsFile.Text), EventLogEntryType.Error);
                    }
                }
            }
            else
            {
                Logging.WriteToEventLog(string.Format(Resources.ERROR_READ_SETTINGS, txtSettingsFile.Text, lblSettingsFile.Text), EventLogEntryType.Error);
            }
            return null;
        }

        /// <summary>
        /// Path of the license file: the common application data folder for this company and
        /// product, with the LICENSE_FILE name from application settings.
        /// </summary>
        private static string LicenseFilePath
        {
            get
            {
                var dataFolder = new CommonApplicationData(Application.CompanyName, Application.ProductName);
                return Helper.AppendPath(dataFolder.ApplicationFolderPath, Properties.Settings.Default.LICENSE_FILE);
            }
        }

        /// <summary>
        /// Returns the licensee and key from the license file. A missing or unreadable file yields
        /// an empty LicenseData, which Activated rejects, so the caller then prompts for a license
        /// or exits.
        /// </summary>
        private License.LicenseData ReadLicense()
        {
            var licenseData = new License.LicenseData();
            if (File.Exists(LicenseFilePath))
            {
                var license = new LicenseFile();
                using (var reader = new StreamReader(LicenseFilePath))
                {
                    try
                    {
                        var x = new XmlSerializer(license.GetType());
                        license = (LicenseFile)x.Deserialize(reader);
                        if (license != null)
                        {
                            licenseData.Licensee = license.Licensee;
                            licenseData.LicenseKey = license.LicenseKey;
                        }
                    }
                    catch (Exception)
                    {
                        licenseData = new License.LicenseData();
                    }
                }
            }
            return licenseData;
        }

        /// <summary>
        /// Writes the license key to the license file. The licensee is written only when
        /// ActiveOldMethod is true and is null otherwise. If the file cannot be written, the error
        /// is shown and false is returned; the checks in Form1_Activated then exit with code 2.
        /// </summary>
        private bool SaveLicense()
        {
            try
            {
                using (var writer = new StreamWriter(LicenseFilePath))
                {
                    var license = new LicenseFile();
                    var x = new XmlSerializer(license.GetType());
                    license.Licensee = _licenseData.ActiveOldMethod ? _licenseData.Licensee : null;
                    license.LicenseKey = _licenseData.LicenseKey;
                    x.Serialize(writer, license);
                    return true;
                }
            }
            catch (Exception exception)
            {
                Logging.DisplayError(string.Format(Resources.ERROR_SAVE_LICENSE, Application.ProductName, exception.Message));
            }
            return false;
        }

        /// <summary>
        /// Applies the window state saved by SaveFormState. A zero width or height, or no saved
        /// state, keeps the designer layout. A normal window keeps its saved location only if it
        /// fits the primary screen's working area. For example, x = 1800 with width 400 ends at
        /// 2200 on a 1920-wide area, so the window moves to 0,0. A size too large for the area is
        /// ignored. Any exception leaves the form as it is.
        /// </summary>
        private void RestoreFormState()
        {
            try
            {
                Point location = Properties.Settings.Default.Location;
                var size = Properties.Settings.Default.Size;
                string sWindowState = Properties.Settings.Default.WindowState;
                if (size.Width == 0 || size.Height == 0 || string.IsNullOrWhiteSpace(sWindowState)) return;
                var winState = sWindowState.Equals("Maximized")
                                   ? FormWindowState.Maximized
                                   : FormWindowState.Normal;
                switch (winState)
                {
                    case FormWindowState.Normal:
                        bool bValidLocation = !(location.X < 0
                                                || location.Y < 0
                                                || location.X + size.Width > Screen.PrimaryScreen.WorkingArea.Width
                                                || location.Y + size.Height > Screen.PrimaryScreen.WorkingArea.Height);
                        bool bValidSize = size.Height <= Screen.PrimaryScreen.WorkingArea.Height && size.Height > 0 && size.Width <= Screen.PrimaryScreen.WorkingArea.Width && size.Width > 0;
                        WindowState = FormWindowState.Normal;
                        StartPosition = FormStartPosition.Manual;
                        if (bValidSize) Size = size;
                        Location = bValidLocation ? location : new Point(0, 0);
                        break;
                    // The saved bounds are applied first and the window is maximized afterwards,
                    // so restoring it later returns to those bounds.
                    case FormWindowState.Maximized:
                        StartPosition = FormStartPosition.Manual;
                        Location = location;
                        Size = size;
                        WindowState = FormWindowState.Maximized;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds gives its normal-size bounds.
        /// Only Maximized is remembered as a state, so a minimized window is saved as Normal.
        /// </summary>
        private void SaveFormState()
        {
            Rectangle rBounds = WindowState != FormWindowState.Normal ? RestoreBounds : DesktopBounds;
            Properties.Settings.Default.WindowState = WindowState == FormWindowState.Maximized ? "Maximized" : "Normal";
            Properties.Settings.Default.Location = rBounds.Location;
            Properties.Settings.Default.Size = rBounds.Size;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Exits with code 2 if Sage 300 is not installed, its shared data folder cannot be
        /// accessed, or the Chilkat bundle cannot be unlocked. When Logging.Interactive is true,
        /// the license check and form load are left to Form1_Activated. Otherwise this is an
        /// unattended run: the license must be activated and unexpired, the job runs with the form
        /// disabled, and the process exits with code 0 afterwards.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The designer size becomes the smallest size the user can shrink the window to.
            MinimumSize = Size;
            // Upgrade runs only once, because the flag is cleared and saved immediately
            // afterwards.
            if (Properties.Settings.Default.UpgradeRequired)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeRequired = false;
                Properties.Settings.Default.Save();
            }
            RestoreFormState();
            Text = Application.ProductName;
            var config = AccpacConfig.GetInstance();
            if (!config.IsInstalled)
            {
                Logging.DisplayError(Resources.MSG_ACCPAC_NOT_INSTALLED);
                Environment.Exit(2);
            }

            if (!config.CanAccessSharedDataDirectory)
            {
                Logging.DisplayError("You do not have access to the Sage 300 shared data folder.");
                Environment.Exit(2);
            }

            if (!UnlockChilkat()) Environment.Exit(2);
            if (Logging.Interactive)
            {
                Form1_Activated(sender, e);
                return;
            }
            _bDisplayed = true;
            _licenseData = ReadLicense();
            if (!_licenseData.Activated())
            {
                Logging.DisplayError(string.Format(Resources.ERROR_INVALID_LICENSE_KEY, Application.ProductName));
                Environment.Exit(2);
            }
            if (_licenseData.Expired(0))
            {
                Logging.DisplayError(string.Format(Resources.ERROR_LICENSE_EXPIRED, Application.ProductName));
                Environment.Exit(2);
            }
            // LoadForm must run before UnloadForm because AnythingToProcess and LogOptions read
            // the grid and controls, not _settings.
            LoadForm();
            Enabled = false;
            UnloadForm();
            AutomateRecurringEntries();
            Enabled = true;
            Environment.Exit(0);
        }

        /// <summary>
        /// Asks whether to enter a new license. No returns No; otherwise the License dialog opens,
        /// and any result other than Cancel counts as Yes. Callers still check Expired again, so
        /// Yes alone does not mean the license is now valid.
        /// </summary>
        private DialogResult ExpiredLicensePrompt()
        {
            DialogResult result = MessageBox.Show(string.Format(Resources.MSG_LICENSE_EXPIRED, Application.ProductName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return result;
            var license = new License(_licenseData);
            return license.ShowDialog(Owner) != DialogResult.Cancel ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// Works like ExpiredLicensePrompt, with the message chosen by the number of days left. 0
        /// and 1 have their own texts, and any other count is formatted into the general text.
        /// </summary>
        private DialogResult ExpiringLicensePrompt(int iDaysToExpire)
        {
            string sMsg;
            switch (iDaysToExpire)
            {
                case 0:
                    sMsg = string.Format(Resources.MSG_LICENSE_EXPIRES_TODAY, Application.ProductName);
                    break;
                case 1:
                    sMsg = string.Format(Resources.MSG_LICENSE_EXPIRES_IN_ONE_DAY, Application.ProductName,
                                         iDaysToExpire);
                    break;
                default:
                    sMsg = string.Format(Resources.MSG_LICENSE_ABOUT_TO_EXPIRE, Application.ProductName,
                                         iDaysToExpire);
                    break;
            }
            DialogResult result = MessageBox.Show(sMsg, Application.ProductName,
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No) return result;
            var license = new License(_licenseData);
            return license.ShowDialog(Owner) != DialogResult.Cancel ? DialogResult.Yes : DialogResult.No;
        }

        /// <summary>
        /// Does its work only on the first activation. In interactive mode it shows the License
        /// dialog until the license is activated, then shows the expired prompt until the license
        /// is no longer expired. Cancel, No or a failed save in those loops exits with code 2.
        /// Inside the grace period the user is offered a renewal once. LoadForm runs after all the
        /// checks.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            if (!_bDisplayed)
            {
                _bDisplayed = true;
                _licenseData = ReadLicense();
                if (Logging.Interactive)
                {
                    while (!_licenseData.Activated())
                    {
                        var license = new License(_licenseData);
                        if (license.ShowDialog(Owner) == DialogResult.Cancel)
                        {
                            Environment.Exit(2);
                        }
                        if (!SaveLicense())
                        {
                            Environment.Exit(2);
                        }
                    }
                    int iDaysToExpire = 0;
                    if (_licenseData.Expired(0))
                    {
                        while (_licenseData.Expired(0))
                        {
                            if ((ExpiredLicensePrompt() != DialogResult.Yes) ||
                                 !SaveLicense())
                            {
                                Environment.Exit(2);
                            }
                        }
                    }
                    else if (_licenseData.Expired(LicenseGracePeriod, ref iDaysToExpire))
                    {
                        // Expired(0) was false when this branch was entered, so the expiring
                        // prompt is the one shown. Answering No keeps the current license;
                        // answering Yes followed by a failed save exits.
                        if ((_licenseData.Expired(0) ?
                              ExpiredLicensePrompt() :
                              ExpiringLicensePrompt(iDaysToExpire)) == DialogResult.Yes &&
                             !SaveLicense())
                        {
                            Environment.Exit(2);
                        }
                        // A renewal that leaves the license expired falls into the same loop as an
                        // already expired license.
                        if (_licenseData.Expired(0))
                        {
                            while (_licenseData.Expired(0))
                            {
                                if ((ExpiredLicensePrompt() != DialogResult.Yes) ||
                                     !SaveLicense())
                                {
                                    Environment.Exit(2);
                                }
                            }
                        }
                    }
                }
                LoadForm();
            }
        }

        /// <summary>
        /// Case-insensitive substring search under the current culture. True means the address
        /// contains YourCompanyEmail anywhere, including inside a list of several addresses.
        /// </summary>
        private bool EmailToYourCompanyDotCom(string sEmail)
        {
            return sEmail.IndexOf(YourCompanyEmail, 0, StringComparison.CurrentCultureIgnoreCase) != -1;
        }

        /// <summary>
        /// Sends one test message built from the current controls without touching _settings. A
        /// blank server, an address containing YourCompanyEmail, or a port that does not convert to
        /// an integer (an empty one included) throws into the catch block, which logs and shows the
        /// failure. When Send sets bRetry, the message shown says the send worked only with Enable
        /// SSL unchecked. On failure, the protocol log is offered if EmailLogFile exists.
        /// </summary>
        private void btnMailTest_Click(object sender, EventArgs e)
        {
            var log = new Logging { TextBox = txtLog };
            try
            {
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                log.Screen(string.Format(Resources.MSG_STARTED, btnMailTest.Text));
                if (string.IsNullOrWhiteSpace(txtSmtpServer.Text)) throw new Exception(string.Format(Resources.ERROR_CANNOT_BE_BLANK, Resources.MAIL_SERVER_LABEL));
                if (EmailToYourCompanyDotCom(txtMailTo.Text)) throw new Exception("emailto@yourcompany.com is not a valid email address.");
                var settings = new EmailSettings
                {
                    ServerName = txtSmtpServer.Text,
                    ServerPort = Convert.ToInt32(txtSmtpPort.Text),
                    EnableSsl = chkEnableSSL.Checked,
                    Account = txtSMTPAccountName.Text,
                    ClearPassword = txtSMTPPassword.Text,
                    From = txtMailFrom.Text,
                    To = txtMailTo.Text,
                    Subject = Application.ProductName,
                    Body = string.Format(Resources.TEST_EMAIL_BODY, Application.ProductName)
                };
                bool bRetry;
                if (settings.Send(null, log, true, out bRetry, Application.ProductName))
                {
                    string sMsg = !bRetry
                                      ? string.Format(Resources.MSG_SUCCEEDED, btnMailTest.Text)
                                      : string.Format(
                                          @"{0} failed with '{1}' checked. However, {0} succeeded with '{1}' unchecked. {2} {3} does not support '{1}' so it should be unchecked.",
                                          btnMailTest.Text, chkEnableSSL.Text, lblSmtpServer.Text, txtSmtpServer.Text);
                    log.Screen(sMsg);
                    Logging.DisplayMessage(sMsg);
                }
                else
                {
                    string sMsg = string.Format(Resources.MSG_FAILED, btnMailTest.Text);
                    log.Screen(sMsg);
                    sMsg = btnMailTest.Text + " failed. See Log tab for a failure summary.";
                    if (!File.Exists(EmailSettings.EmailLogFile))
                    {
                        Logging.DisplayError(sMsg);
                        return;
                    }
                    sMsg += "\r\n\r\nThere is also a communication protocol log that provides technical details of the failure. Do you want to see this log now?";
                    if (MessageBox.Show(sMsg, Resources.MSG_TITLE_ERROR, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        Process.Start(EmailSettings.EmailLogFile);
                    }
                }
            }
            catch (Exception exception)
            {
                log.Screen(exception.Message);
                log.Screen(string.Format(Resources.MSG_FAILED, btnMailTest.Text));
                Logging.DisplayError(string.Format(Resources.MSG_FAILED, btnMailTest.Text) + " " + Resources.MSG_SEE_LOG_TAB);
            }
            finally
            {
                Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        private void txtSmtpPort_KeyDown(object sender, KeyEventArgs e)
        {
            IsKeyNonNumeric(e.KeyCode);
        }

        /// <summary>
        /// Marks every key except the top-row digits, keypad digits and Backspace as non-numeric.
        /// KeyDown sets the flag, and the KeyPress that follows suppresses the character when the
        /// flag is set.
        /// </summary>
        private void IsKeyNonNumeric(Keys keyCode)
        {
            _nonNumberEntered = false;
            if (keyCode < Keys.D0 || keyCode > Keys.D9)
            {
                if (keyCode < Keys.NumPad0 || keyCode > Keys.NumPad9)
                {
                    if (keyCode != Keys.Back)
                    {
                        _nonNumberEntered = true;
                    }
                }
            }
        }

        private void txtSmtpPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = _nonNumberEntered;
        }

        /// <summary>
        /// Resets the server, port, SSL, account, password, From and To fields to the defaults of a
        /// new EmailSettings. Subject and the notification checkbox keep their current values.
        /// </summary>
        private void btnDefaultEmail_Click(object sender, EventArgs e)
        {
            var settings = new EmailSettings();
            txtSmtpServer.Text = settings.ServerName;
            txtSmtpPort.Text = settings.ServerPort.ToString(CultureInfo.InvariantCulture);
            chkEnableSSL.Checked = settings.EnableSsl;
            txtSMTPAccountName.Text = settings.Account;
            txtSMTPPassword.Text = settings.ClearPassword;
            txtMailFrom.Text = settings.From;
            txtMailTo.Text = settings.To;
        }

        private void txtDelay_KeyDown(object sender, KeyEventArgs e)
        {
            IsKeyNonNumeric(e.KeyCode);
        }

        private void txtDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = _nonNumberEntered;
        }

        private void txtMaxDelay_KeyDown(object sender, KeyEventArgs e)
        {
            IsKeyNonNumeric(e.KeyCode);
        }

        private void txtMaxDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = _nonNumberEntered;
        }

        /// <summary>
        /// Only marks the current run's log as canceled. AutomateRecurringEntries sees the flag
        /// before the next source, so the source in progress runs to the end.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_log != null) _log.Canceled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aboutWindow = new AboutBox();
            aboutWindow.ShowDialog();
        }

        /// <summary>
        /// Goes through btnClose_Click, so Form1_FormClosing applies its checks and save prompt.
        /// </summary>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// SaveLicense runs only when the dialog returns OK.
        /// </summary>
        private void LicenseInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var license = new License(_licenseData);
            if (license.ShowDialog() == DialogResult.OK) SaveLicense();
        }

        /// <summary>
        /// The user guide path is relative to the program folder. A missing file is reported
        /// instead of opened.
        /// </summary>
        private void UserGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sPath = Path.Combine(Application.StartupPath, Properties.Settings.Default.PathUserGuide);

            if (File.Exists(sPath))
            {
                Process.Start(sPath);
                return;
            }

            Logging.DisplayError(string.Format(Resources.ERROR_NOT_EXIST, sPath));
        }

        private void TaiRoxSoftwareIncHomePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Properties.Settings.Default.URLTaiRox);
        }

        /// <summary>
        /// A user close is refused while Cancel is visible, which means a run is in progress.
        /// Otherwise the controls are written back into _settings. If Changed is then set, Yes
        /// saves, No closes without saving, and Cancel keeps the form open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && btnCancel.Visible)
            {
                e.Cancel = true;
                return;
            }

            UnloadForm();

            if (_settings.Changed)
                switch (MessageBox.Show(string.Format(Resources.MSG_SAVE_XML, txtSettingsFile.Text), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        SaveSettings();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
        }

        /// <summary>
        /// True as soon as one existing grid row shows Enabled as True. It reads the grid, so the
        /// grid must hold the current sources.
        /// </summary>
        private bool AnythingToProcess
        {
            get {
                foreach (DataGridViewRow row in dgRecurring.Rows)
                    if (!row.IsNewRow && Convert.ToBoolean(row.Cells[ColumnEnabled].FormattedValue.ToString()))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Signs on to each enabled row's company with the Settings tab user and password and logs
        /// each result. A successful sign-on fills a blank name cell with the company name, or with
        /// the ID when the name is empty. It also updates _orgs, so that later ID edits show the
        /// name. Each session is logged off and the nesting restored per row, and one summary
        /// reports whether any row failed.
        /// </summary>
        private void btnSourceSignonTest_Click(object sender, EventArgs e)
        {
            if (!AnythingToProcess)
            {
                Logging.DisplayError(Resources.MSG_NO_SOURCE_COMPANIES_ENABLED);
                return;
            }
            var log = new Logging { TextBox = txtLog };
            int iNesting = log.Nesting;
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            bool bFailed = false;
            foreach (DataGridViewRow row in dgRecurring.Rows)
            {
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[ColumnEnabled].FormattedValue.ToString()))
                {
                    var target = new AccpacLink { CompanyId = row.Cells[ColumnSourceCompanyId].FormattedValue.ToString(), UserId = txtAccpacUser.Text, Password = txtAccpacPassword.Text, SystemDate = dateRunDate.Value };
                    log.Screen(string.Format(Resources.MSG_STARTED, string.Format(Resources.MSG_SIGNING_ON_TO, target.CompanyId)));
                    try
                    {
                        string sResult;
                        if (target.Login(null))
                        {
                            if (string.IsNullOrEmpty(row.Cells[ColumnSourceCompanyName].FormattedValue.ToString()))
                                row.Cells[ColumnSourceCompanyName].Value =
                                    !string.IsNullOrEmpty(target.Session.CompanyName)
                                        ? target.Session.CompanyName
                                        : target.Session.CompanyID;
                            if (_orgs.ContainsKey(target.Session.CompanyID) &&
                                !string.IsNullOrEmpty(target.Session.CompanyName))
                                _orgs[target.Session.CompanyID] = target.Session.CompanyName;

                            sResult = string.Format(Resources.MSG_SUCCEEDED,
                                                    string.Format(Resources.MSG_SIGNING_ON_TO, target.CompanyId));
                        }
                        else
                        {
                            sResult = string.Format(Resources.MSG_FAILED, string.Format(Resources.MSG_SIGNING_ON_TO, target.CompanyId));
                            bFailed = true;
                        }
                        log.Screen(sResult);
                    }
                    catch (Exception exception)
                    {
                        log.Screen(target.Session, "btnSourceSignonTest_Click", exception);
                        bFailed = true;
                    }
                    finally
                    {
                        target.Logoff();
                        log.Nesting = iNesting;
                    }
                }
            }
            Enabled = true;
            Cursor = Cursors.Default;
            if (!bFailed)
                Logging.DisplayMessage(String.Format(Resources.MSG_SUCCEEDED, btnSourceSignonTest.Text));
            else
                Logging.DisplayError(String.Format(Resources.MSG_FAILED, btnSourceSignonTest.Text) + " " + Resources.MSG_SEE_LOG_TAB);
        }

        /// <summary>
        /// Opens Explorer on the log folder. An empty LogFolder, or a folder that has not been
        /// created yet, is reported as no log files.
        /// </summary>
        private void btnLogFiles_Click(object sender, EventArgs e)
        {
            string sFolder = LogFolder;
            if (Directory.Exists(sFolder))
            {
                Process.Start("explorer.exe", sFolder);
                return;
            }
            Logging.DisplayError(string.Format(Resources.ERROR_NO_LOG_FILES, Application.ProductName));
        }

        /// <summary>
        /// Prints one page of the log per call. Lines per page is the margin height divided by the
        /// font's line height; for example, 900 / 12.5 gives 72 lines. The count test comes before
        /// ReadLine, so a full page stops without consuming the next line. HasMorePages is true
        /// whenever the last ReadLine returned text.
        /// </summary>
        private void PrintTextFileHandler(object sender, PrintPageEventArgs ppeArgs)
        {
            Graphics g = ppeArgs.Graphics;
            int count = 0;
            int leftMargin = ppeArgs.MarginBounds.Left;
            int yPos = ppeArgs.MarginBounds.Top;
            string line = null;
            float linesPerPage = ppeArgs.MarginBounds.Height / txtLog.Font.GetHeight(g);
            while (count < linesPerPage && ((line = _readerLog.ReadLine()) != null))
            {
                float yPosition = yPos + (count * txtLog.Font.GetHeight(g));
                g.DrawString(line, txtLog.Font, Brushes.Black, leftMargin, yPosition, new StringFormat());
                count++;
            }
            ppeArgs.HasMorePages = (line != null);
        }

        /// <summary>
        /// Nothing is printed for an empty log. The text is encoded as ASCII, so characters outside
        /// that range print as question marks. Print returns only after all pages are done, and the
        /// reader is closed after that.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (txtLog.Text.Length == 0)
            {
                Logging.DisplayError(string.Format(Resources.ERROR_NOTHING_TO_PRINT, Application.ProductName));
                return;
            }
            _readerLog = new StreamReader(new MemoryStream(Encoding.ASCII.GetBytes(txtLog.Text)));
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += PrintTextFileHandler;
            doc.Print();
            if (_readerLog != null)
                _readerLog.Close();
        }

        /// <summary>
        /// Sets Enabled on every existing row and leaves the new-row placeholder alone; Select None
        /// below does the same with false.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgRecurring.Rows)
            {
                if (row.IsNewRow) continue;
                row.Cells[ColumnEnabled].Value = true;
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgRecurring.Rows)
            {
                if (row.IsNewRow) continue;
                row.Cells[ColumnEnabled].Value = false;
            }
        }

        /// <summary>
        /// Shows the Source defaults for Post and Enabled cells that have no value yet. That way
        /// the check boxes, UnloadForm and AnythingToProcess all see the default instead of a null.
        /// </summary>
        private void dgRecurring_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case ColumnPostEntries:
                    if (e.Value == null)
                    {
                        var source = new Source();
                        e.Value = source.Post;
                    }
                    break;
                case ColumnEnabled:
                    if (e.Value == null)
                    {
                        var source = new Source();
                        e.Value = source.Enabled;
                    }
                    break;
            }
        }

        /// <summary>
        /// In the new-row placeholder, only the company cell can be edited first. Editing any other
        /// cell there is cancelled until a company ID is present.
        /// </summary>
        private void dgRecurring_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!dgRecurring.Rows[e.RowIndex].IsNewRow) return;
            if (e.ColumnIndex == ColumnSourceCompanyId) return;
            if (dgRecurring.Rows[e.RowIndex].Cells[ColumnSourceCompanyId].FormattedValue == null) 
            {
                e.Cancel = true;
                return;
            }
            if (string.IsNullOrEmpty(dgRecurring.Rows[e.RowIndex].Cells[ColumnSourceCompanyId].FormattedValue.ToString()))
                e.Cancel = true;
        }

        /// <summary>
        /// Writes the grid to the log as a fixed-width table. Each column is as wide as the longest
        /// of its header and formatted values; for example, Enabled is 7 wide when its values are
        /// True and False. A header line and a line of underscores come first, then one line per
        /// existing row, with one space between cells. Any exception ends the table without a
        /// message.
        /// </summary>
        private void LogGrid(DataGridView dg)
        {
            try
            {
                var maxWidths = new int[dg.ColumnCount];
                for (int i = 0; i < dg.ColumnCount; i++)
                    maxWidths[i] = dg.Columns[i].HeaderText.Length;

                foreach (DataGridViewRow row in dg.Rows)
                {
                    if (row.IsNewRow) continue;
                    for (int i = 0; i < dg.ColumnCount; i++)
                    {
                        if (row.Cells[i] == null) continue;
                        if (row.Cells[i].FormattedValue == null) continue;
                        if (row.Cells[i].FormattedValue.ToString().Length > maxWidths[i])
                            maxWidths[i] = row.Cells[i].FormattedValue.ToString().Length;
                    }
                }
                var header = string.Empty;
                var lines = string.Empty;
                for (int i = 0; i < dg.ColumnCount; i++)
                {
                    if (i > 0)
                    {
                        header += " ";
                        lines += " ";
                    }
                    header += dg.Columns[i].HeaderText.PadRight(maxWidths[i], ' ');
                    lines += string.Empty.PadRight(maxWidths[i], '_');
                }
                _log.Append(header);
                _log.Append(lines);
                foreach (DataGridViewRow row in dg.Rows)
                {
                    if (row.IsNewRow) continue;
                    var text = string.Empty;
                    for (int i = 0; i < dg.ColumnCount; i++)
                    {
                        if (i > 0) text += " ";
                        if (row.Cells[i] != null && row.Cells[i].FormattedValue != null)
                            text += row.Cells[i].FormattedValue.ToString().PadRight(maxWidths[i], ' ');
                        else
                            text += string.Empty.PadRight(maxWidths[i], ' ');
                    }
                    _log.Append(text);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Logs the user, the run date and the grid under the login group's title. The nesting
        /// level is restored in the finally block, even if logging throws.
        /// </summary>
        private void LogOptions()
        {
            int iNesting = _log.Nesting;
            try
            {
                _log.Append(string.Empty);
                _log.Append(groupSage300LoginInformation.Text + @":");
                _log.Nesting++;
                _log.Append(lblAccpacUser.Text + @": " + txtAccpacUser.Text);
                _log.Append(lblTransactionDate.Text + @": " + dateRunDate.Value.ToShortDateString());
                _log.Append(string.Empty);
                LogGrid(dgRecurring);
                _log.Append(string.Empty);

            }
            catch
            {
            }
            finally
            {
                _log.Nesting = iNesting;
            }
        }

        /// <summary>
        /// A new row starts with the item text of the default recurring type, taken from a freshly
        /// created Source.
        /// </summary>
        private void dgRecurring_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            var cboRecurring = (DataGridViewComboBoxColumn)dgRecurring.Columns[ColumnRecurringId];
            var source = new Source();
            e.Row.Cells[ColumnRecurringId].Value = cboRecurring.Items[(int)source.RecurringId].ToString();
        }

        /// <summary>
        /// Rejects a row whose From code sorts after its To code under invariant-culture
        /// comparison. Blank codes count as empty text. A blank From always passes, a From of "B"
        /// with a To of "A" is refused, and any non-blank From with a blank To is refused.
        /// </summary>
        private void dgRecurring_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            var sFrom = string.Empty;
            var sTo = string.Empty;
            if (dgRecurring.Rows[e.RowIndex].Cells[ColumnRangeFrom].FormattedValue != null)
                sFrom = dgRecurring.Rows[e.RowIndex].Cells[ColumnRangeFrom].FormattedValue.ToString();
            if (dgRecurring.Rows[e.RowIndex].Cells[ColumnRangeTo].FormattedValue != null)
                sTo = dgRecurring.Rows[e.RowIndex].Cells[ColumnRangeTo].FormattedValue.ToString();
            if (String.Compare(sFrom, sTo, StringComparison.InvariantCulture) <= 0) return;
            Logging.DisplayError(dgRecurring.Columns[ColumnRangeFrom].HeaderText + @" cannot be greater than " + dgRecurring.Columns[ColumnRangeTo].HeaderText + @".");
            e.Cancel = true;
        }

        /// <summary>
        /// Fills _orgs with the ID of every production company, storing the ID as its value too. It
        /// shows a message and returns false when the company list is null, when no production
        /// company exists, or when reading throws; the constructor then exits with code 2.
        /// </summary>
        private bool LoadOrgs()
        {
            try
            {
                Dictionary<string, AccpacOrg> orgs = AccpacOrgs.GetOrgs();
                if (orgs == null)
                {
                    Logging.DisplayError("System Error. Cannot read companies from Sage 300.");
                    return false;
                }
                foreach (AccpacOrg org in orgs.Values)
                    if (org.OrgType == AccpacOrgType.Production)
                    {
                        _orgs.Add(org.OrgID, org.OrgID);
                    }
                if (_orgs.Count < 1)
                {
                    Logging.DisplayError("System Error. There are no companies defined in Sage 300.");
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Logging.DisplayException("System Error. Cannot read companies from Sage 300.", exception);
                return false;
            }
        }

        /// <summary>
        /// True when the current Windows identity is in the Administrators role. Under UAC this
        /// normally requires an elevated process. Any failure counts as not an administrator.
        /// </summary>
        private static bool IsAdministrator
        {
            get
            {
                try
                {
                    bool isAdmin;
                    using (var identity = WindowsIdentity.GetCurrent())
                    {
                        var principal = new WindowsPrincipal(identity);
                        isAdmin = principal.IsInRole(WindowsBuiltInRole.Administrator);
                    }
                    return isAdmin;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Registers a Windows scheduled task that runs this program with the settings file as its
        /// only argument, which the constructor treats as an unattended run. It requires
        /// administrator rights, an existing settings file and a job name. A task with the same
        /// name in the root folder is replaced only after the user confirms. The task is registered
        /// without credentials, so the user is told to finish it in Task Scheduler.
        /// </summary>
        private void CreateTask()
        {
            if (!IsAdministrator)
            {
                Logging.DisplayError("You must have Administrative privileges in order to create Scheduled Task '" + txtTaskName.Text + "'");
                return;
            }
            if (string.IsNullOrEmpty(txtSettingsFile.Text))
            {
                Logging.DisplayError("In order to create a Scheduled Task the '" + lblSettingsFile.Text + "' cannot be blank.");
                return;
            }
            if (!File.Exists(txtSettingsFile.Text))
            {
                Logging.DisplayError("In order to create a Scheduled Task the '" + lblSettingsFile.Text + "' must exist.");
                return;
            }
            if (string.IsNullOrEmpty(txtTaskName.Text))
            {
                Logging.DisplayError("In order to create a Scheduled Task the '" + lblTaskName.Text + "' cannot be blank.");
                return;
            }
            try
            {
                TaskFolder folder = TaskService.Instance.GetFolder("\\");
                // Names are compared without regard to case. The loop stops once the first match
                // has been deleted.
                foreach (Task task in folder.GetTasks())
                {
                    if (!task.Name.Equals(txtTaskName.Text, StringComparison.InvariantCultureIgnoreCase)) continue;
                    if (MessageBox.Show("Scheduled Task '" + txtTaskName.Text + "' already exists. Do you want to replace it?",
                                        Application.ProductName,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        return;
                    try
                    {
                        folder.DeleteTask(txtTaskName.Text, true);
                        break;
                    }
                    catch (Exception)
                    {
                        Logging.DisplayError("Cannot delete Scheduled Task '" + txtTaskName.Text +
                                             "' in order to replace it. You may need to run " + Application.ProductName +
                                             " as 'Run as administrator in order to create a Scheduled Task.");
                        return;
                    }
                }

                TaskDefinition definition = TaskService.Instance.NewTask();
                definition.RegistrationInfo.Description = Application.ProductName;
                definition.RegistrationInfo.Author = Environment.UserDomainName + @"/" + Environment.UserName;
                definition.Settings.Enabled = true;
                definition.Settings.Hidden = false;
                // A run is stopped after 23 hours, and a start while a run is still going is
                // ignored.
                definition.Settings.ExecutionTimeLimit = new TimeSpan(23, 0, 0);
                definition.Settings.MultipleInstances = TaskInstancesPolicy.IgnoreNew;
                definition.Settings.DisallowStartIfOnBatteries = true;
                definition.Settings.AllowHardTerminate = true;
                definition.Settings.StartWhenAvailable = false;
                definition.Settings.RunOnlyIfNetworkAvailable = false;
                definition.Settings.AllowDemandStart = true;
                definition.Settings.RunOnlyIfIdle = false;
                definition.Settings.WakeToRun = true;
                definition.Settings.Priority = ProcessPriorityClass.High;
                definition.Settings.IdleSettings.StopOnIdleEnd = true;
                definition.Settings.IdleSettings.RestartOnIdle = false;
                // A weekly trigger with every day selected and a one-week interval fires daily at
                // 22:00, starting today.
                var trigger = new WeeklyTrigger(DaysOfTheWeek.Sunday, 1) { Enabled = true, StartBoundary = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 22, 0, 0), WeeksInterval = 1, DaysOfWeek = DaysOfTheWeek.AllDays };
            definition.Triggers.Add(trigger);
                // The program path and the settings path are each quoted, so paths with spaces
                // arrive as single arguments. This keeps the argument count at two, which the
                // constructor checks for.
                definition.Actions.Add("\"" + Application.ExecutablePath + "\"", "\"" + txtSettingsFile.Text + "\"");
                folder.RegisterTaskDefinition(txtTaskName.Text, definition);
            if (MessageBox.Show("Scheduled Task '" + txtTaskName.Text + "' has been created. You must use Task Scheduler to provide credentials and to complete configuration information. Do you want to start the Task Scheduler now?",
                                        Application.ProductName,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    btnStartTaskScheduler_Click(null, null);
            }
            catch (Exception exception)
            {
                // The message depends on the connection state. Without a connection to the task
                // service the exception is shown; otherwise the message points to missing rights.
                if (!TaskService.Instance.Connected)
                    Logging.DisplayException("Cannot connect to Scheduled Task Service.", exception);
                else
                    Logging.DisplayError("Cannot create Scheduled Task '" + txtTaskName.Text +
                                         "'. You may need to run " + Application.ProductName + 
                                         " as 'Run as administrator in order to create a Scheduled Task.");
            }
        }

        private void btnCreateScheduledTask_Click(object sender, EventArgs e)
        {
            CreateTask();
        }

        /// <summary>
        /// Opens the Task Scheduler console, but only for administrators.
        /// </summary>
        private void btnStartTaskScheduler_Click(object sender, EventArgs e)
        {
            if (!IsAdministrator)
            {
                Logging.DisplayError("You must have Administrative privileges in order to start the Task Scheduler.");
                return;
            }
            Process.Start("taskschd.msc", "/s");
        }

        /// <summary>
        /// A null licensee or key is logged as an empty line, followed by a blank separator line.
        /// </summary>
        private void LogLicense()
        {
            _log.Append(_licenseData.Licensee ?? "");
            _log.Append(_licenseData.FormattedLicenseKey ?? "");
            _log.Append(string.Empty);
        }

        /// <summary>
        /// Closes the form when it is first shown if Sage 300 is not installed.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            if (!AccpacConfig.GetInstance().IsInstalled)
            {
                Logging.DisplayError(string.Format(Resources.MSG_ACCPAC_NOT_INSTALLED, Application.ProductName));
                Close();
            }
        }

        /// <summary>
        /// The whole email group is enabled only while notification is checked. LoadForm calls this
        /// overload directly.
        /// </summary>
        private void chkSendMailTo_CheckedChanged()
        {
            gpbEmail.Enabled = chkSendMailTo.Checked;
        }

        private void chkSendMailTo_CheckedChanged(object sender, EventArgs e)
        {
            chkSendMailTo_CheckedChanged();
        }

        /// <summary>
        /// The window state is saved after every close that was not cancelled.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveFormState();
        }

        /// <summary>
        /// Passes the build date to CheckForUpdates, which shows its own dialog.
        /// </summary>
        private void checkForProductUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var updater = new CheckForUpdates(Helper.BuildDate);
            updater.ShowDialog();
        }

        /// <summary>
        /// Unlocks the Chilkat bundle with the code from application settings. A failed unlock or
        /// an exception shows the error and returns false, which makes Form1_Load exit with code 2.
        /// </summary>
        private bool UnlockChilkat()
        {
            try
            {
                _chilkatGlobal = new Chilkat.Global();

                if (!_chilkatGlobal.UnlockBundle(Properties.Settings.Default.CHILKAT_UNLOCKING_CODE))
                {
                    Logging.DisplayError("Cannot unlock ChilkatDotNet.dll for API access. Error=" + _chilkatGlobal.LastErrorText);
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                Logging.DisplayError("Cannot unlock ChilkatDotNet.dll for API access. Error=" + exception.Message);
                return false;
            }
        }
    }
}
