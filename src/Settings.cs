/*
 * Root of the XML settings document: it combines the connection, recurrence and email sections
 * with the job name, log level and delay values, each initialized from application defaults.
 * Change tracking is layered. Property setters raise this object's own flag, and the Changed
 * getter also reports any section's flag. Assigning false clears every section and then this
 * object, which is how the constructor leaves a fresh instance unmodified. ApplicationLogFolder is
 * static and also gives EmailSettings its log path.
 */
using System;
using System.IO;
using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlRoot(ElementName = "SETTINGS")]
    public class Settings
    {

        public Settings()
        {
            Accpac = new AccpacSettings();
            JobName = Properties.Settings.Default.DEFAULT_TASK_NAME;
            Recurring = new RecurringSettings();
            Email = new EmailSettings();
            Delay = Properties.Settings.Default.DEFAULT_DELAY;
            MaximumDelay = Properties.Settings.Default.DEFAULT_MAXIMUM_DELAY;
            // Must stay last: the setters above raise the flag, and this assignment also clears
            // the flags of the new sections.
            Changed = false;
        }

        private string _jobName = null;
        [System.Xml.Serialization.XmlElement("JOBNAME")]
        public string JobName
        {
            get { return _jobName; }
            set
            {
                // Update the Changed flag.
                //
                if (_jobName != null)
                {
                    // A null previous value always counts as a change, as in the other
                    // reference-typed setters here.
                    SetChanged(_jobName != value);
                }
                else
                {
                    SetChanged(true);
                }
                _jobName = value;
            }
        }

        private Logging.LogLevel _loglevel = new Logging.LogLevel();
        [System.Xml.Serialization.XmlElement("LOGLEVEL")]
        public Logging.LogLevel Loglevel
        {
            get { return _loglevel; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_loglevel != value);
                _loglevel = value;
            }
        }

        private AccpacSettings _accpac = null;
        [System.Xml.Serialization.XmlElement("ACCPAC")]
        public AccpacSettings Accpac
        {
            get { return _accpac; }
            set
            {
                // Update the Changed flag.
                //
                if (_accpac != null)
                {
                    SetChanged(_accpac != value);
                }
                else
                {
                    SetChanged(true);
                }
                _accpac = value;
            }
        }


        private RecurringSettings _recurringSettings = null;
        [System.Xml.Serialization.XmlElement("RECURRING")]
        public RecurringSettings Recurring
        {
            get { return _recurringSettings; }
            set
            {
                // Update the Changed flag.
                //
                if (_recurringSettings != null)
                {
                    SetChanged(_recurringSettings != value);
                }
                else
                {
                    SetChanged(true);
                }
                _recurringSettings = value;
            }
        }

        private EmailSettings _email = null;
        [System.Xml.Serialization.XmlElement("EMAIL")]
        public EmailSettings Email
        {
            get { return _email; }
            set
            {
                // Update the Changed flag.
                //
                if (_email != null)
                {
                    // EmailSettings defines no equality operator, so this compares references.
                    // Assigning a different instance counts as a change even when its contents are
                    // equal, while assigning the same instance again does not.
                    SetChanged(_email != value); 
                }
                else
                {
                    SetChanged(true);
                }
                _email = value;
            }
        }

        private int _delay;
        [System.Xml.Serialization.XmlElement("DELAY")]
        public int Delay
        {
            get { return _delay; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_delay != value);
                _delay = value;
            }
        }

        private int _maximumDelay;
        [System.Xml.Serialization.XmlElement("MAXIMUMDELAY")]
        public int MaximumDelay
        {
            get { return _maximumDelay; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_maximumDelay != value);
                _maximumDelay = value;
            }
        }

        public static string ApplicationLogFolder
        {
            // The folder is created on first access and checked on every access. Any exception
            // gives an empty string instead of a path, so callers such as
            // EmailSettings.EmailLogFile end up with a bare file name.
            get //Application log Folder: C:\ProgramData\<company>\<product>\Logs
            {
                try
                {
                    CommonApplicationData commonApplicationData = new CommonApplicationData(System.Windows.Forms.Application.CompanyName, System.Windows.Forms.Application.ProductName);
                    var applicationFolder = Path.Combine(commonApplicationData.ApplicationFolderPath, "Logs"); 
                    if (!System.IO.Directory.Exists(applicationFolder)) { System.IO.Directory.CreateDirectory(applicationFolder); }
                    return applicationFolder;
                }
                catch (System.Exception)
                {
                    return String.Empty;
                }
            }
        }

        private bool _changed;
        [System.Xml.Serialization.XmlIgnore]
        public bool Changed
        {
            // True if this object or any non-null section reports a change, so an edit inside
            // EmailSettings is seen here without this object's own flag being set.
            get { return _changed || (Accpac != null && Accpac.Changed) || (Recurring != null && Recurring.Changed) || (Email != null && Email.Changed); }
            set
            {
                // Only false cascades to the sections; true marks just this object, which the
                // getter already treats as changed overall.
                if (!value)
                {
                    // Clear the changed flags in the object.
                    //
                    if (Accpac != null) { Accpac.Changed = false; }
                    if (Recurring != null) { Recurring.Changed = false; }
                    if (Email != null) { Email.Changed = false; }
                }
                // Through SetChanged the setters only ever pass true here, so an earlier change
                // stays recorded until false is assigned.
                _changed = value;
            }
        }

        /// <summary>
        /// Set the Changed property to the specified value.
        /// </summary>
        private void SetChanged(bool bChanged)
        {
            // If the value hasn't been changed, just
            // return.
            //
            if (!bChanged) { return; }
            // otherwise, set our Changed value to the given value.
            //
            Changed = bChanged;
        }

        public enum RateProviders { Oanda }

    }
}
