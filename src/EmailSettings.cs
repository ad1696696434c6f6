/*
 * Holds the SMTP notification settings that are read from and written to XML, and sends the
 * notification mail through the Chilkat MailMan. Every serialized setter reports through
 * SetChanged, which can only raise Changed. The constructor therefore clears the flag after
 * loading defaults, and the owning Settings clears it through its own Changed setter. The password
 * is stored as TripleDES-encrypted bytes and only decrypted through ClearPassword, which Send
 * hands to the mailer. Send builds one message from From, To, the given subject and the log
 * contents, optionally retries a test without encryption, and reports failures to the log, the
 * event log or the screen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using TaiRox.AccpacAPI;
using System.Windows.Forms;
using Chilkat;

namespace AutomateRecurringEntries
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    [System.Xml.Serialization.XmlRoot(ElementName = "EMAIL")]
    public class EmailSettings
    {
        public EmailSettings()
        {
            InitializeClass();
        }

        /// <summary>
        /// Each assignment here goes through a property setter, and the string setters raise
        /// Changed when the old value is null. For that reason Changed is reset to false last;
        /// moving that line earlier would leave a fresh object marked as modified.
        /// </summary>
        private void InitializeClass()
        {
            Notification = false;
            To = Properties.Settings.Default.DEFAULT_MAIL_TO;
            From = Properties.Settings.Default.DEFAULT_MAIL_FROM;
            ServerName = Properties.Settings.Default.DEFAULT_SMTP_SERVER;
            ServerPort = Properties.Settings.Default.DEFAULT_SMTP_PORT;
            Subject = DefaultMailSubject;
            Body = string.Empty;
            EnableSsl = Properties.Settings.Default.DEFAULT_SMTP_ENABLE_SSL;
            Account = Properties.Settings.Default.DEFAULT_SMTP_ACCOUNT_NAME;
            // The stored default is a whitespace-separated list of byte values that becomes the
            // encrypted password bytes; a malformed entry makes StrToPassword throw, which fails
            // construction.
            Password = TripleDES.StrToPassword(Properties.Settings.Default.DEFAULT_SMTP_ENCODED_PASSWORD);
            Attachments = new List<string>();
            Changed = false;
        }

        private bool _notification;
        [System.Xml.Serialization.XmlElement("NOTIFICATION")]
        public bool Notification
        {
            get { return _notification; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_notification != value);
                _notification = value;
            }
        }


        private string _serverName = null;
        [System.Xml.Serialization.XmlElement("SERVERNAME")]
        public string ServerName
        {
            get { return _serverName; }
            set
            {
                // A null old value always counts as a change, even when the new value is also
                // null; To, From, Subject and Account follow the same rule.
                if (_serverName != null)
                {
                    SetChanged(_serverName != value);
                }
                else
                {
                    SetChanged(true);
                }
                _serverName = value;
            }
        }

        private int _serverPort;
        [System.Xml.Serialization.XmlElement("SERVERPORT")]
        public int ServerPort
        {
            get { return _serverPort; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_serverPort != value);
                _serverPort = value;
            }
        }

        private bool _enableSsl;
        [System.Xml.Serialization.XmlElement("ENABLESSL")]
        public bool EnableSsl
        {
            get { return _enableSsl; }
            set
            {
                // Update the Changed flag.
                //
                SetChanged(_enableSsl != value);
                _enableSsl = value;
            }
        }

        private string _account;
        [System.Xml.Serialization.XmlElement("ACCOUNT")]
        public string Account
        {
            get { return _account; }
            set
            {
                if (_account != null)
                {
                    SetChanged(_account != value);
                }
                else
                {
                    SetChanged(true);
                }
                _account = value;
            }
        }

        /// <summary>
        /// Only this encrypted form is written to XML, where the serializer stores a byte array as
        /// base64; ClearPassword is excluded.
        /// </summary>
        private byte[] _password;
        [System.Xml.Serialization.XmlElement("PASSWORD")]
        public byte[] Password
        {
            get { return _password; }
            set
            {
                // Changes are judged on the decrypted text, so a different byte array that
                // decrypts to the same password does not raise Changed, while a null on either
                // side always does. Decrypt returns an empty string on failure, so two
                // undecryptable arrays compare as equal.
                if (_password != null && value != null)
                {
                    SetChanged(!TripleDES.Decrypt(_password).Equals(TripleDES.Decrypt(value)));
                }
                else
                {
                    SetChanged(true);
                }
                _password = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string ClearPassword
        {
            // Each read decrypts again; a null Password gives an empty string, and so does a
            // failed decryption. Writes encrypt and go through Password, so they update Changed by
            // the same rule.
            get { return Password == null ? string.Empty : TripleDES.Decrypt(Password); }
            set { Password = TripleDES.Encrypt(value); }
        }

        private string _to;
        [System.Xml.Serialization.XmlElement("TO")]
        public string To
        {
            get { return _to; }
            set
            {
                if (_to != null)
                {
                    SetChanged(_to != value);
                }
                else
                {
                    SetChanged(true);
                }
                _to = value;
            }
        }

        private string _from;
        [System.Xml.Serialization.XmlElement("FROM")]
        public string From
        {
            get { return _from; }
            set
            {
                if (_from != null)
                {
                    SetChanged(_from != value);
                }
                else
                {
                    SetChanged(true);
                }
                _from = value;
            }
        }

        private string _subject;
        [System.Xml.Serialization.XmlElement("SUBJECT")]
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (_subject != null)
                {
                    SetChanged(_subject != value);
                }
                else
                {
                    SetChanged(true);
                }
                _subject = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Body { get;  set; }


        /// <summary>
        /// Kept out of the XML and filled in code; Send adds each path as a file attachment only
        /// for non-test messages.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public List<string> Attachments { get; set; }


        /// <summary>
        /// Rooted in the application log folder; if that folder cannot be resolved it comes back
        /// empty and this becomes the bare file name EMAIL.log.
        /// </summary>
        public static string EmailLogFile
        {
            get { return Path.Combine(Settings.ApplicationLogFolder, "EMAIL.log"); }
        }

        /// <summary>
        /// Send an email notification
        /// </summary>
        /// <param name="accpacLink">Accpac Link object</param>
        /// <param name="log">The log object. If an exception occurs, the message and log is appended</param>
        /// <param name="bTestEmail">True to send a test email</param>
        /// <param name="bSucceededInsecure">Set to true when a test email only succeeded without TLS/SSL</param>
        /// <param name="emailSubject">Email subject</param>
        /// <returns>True if the email was sent</returns>
        public bool Send(AccpacLink accpacLink, Logging log, bool bTestEmail, out bool bSucceededInsecure, string emailSubject)
        {
            // The caller's nesting depth is saved so that the finally block restores it on every
            // exit, including the early returns and the catch path.
            int nLogNesting = log.Nesting;
            bSucceededInsecure = false;
            try
            {
                log.Nesting++;
                using (var mailer = new MailMan())
                {
                    if (bTestEmail)
                    {
                        // A test send starts a fresh verbose debug log; a failed delete is ignored
                        // and the old file stays in place.
                        if (File.Exists(EmailLogFile))
                        {
                            try { File.Delete(EmailLogFile); }
                            catch
                            {
                                //do nothing
                            }
                        }
                        // Path.Combine returns its second argument when that argument is rooted,
                        // so with a resolved log folder the debug log is written to EmailLogFile
                        // itself; only a bare EMAIL.log lands in the temp folder.
                        mailer.DebugLogFilePath = Path.Combine(Path.GetTempPath(), EmailLogFile);
                        mailer.VerboseLogging = true;
                    }
                    mailer.SmtpHost = ServerName;
                    mailer.SmtpPort = ServerPort;
                    // EnableSsl maps to STARTTLS, which upgrades a plain connection; SmtpSsl is
                    // not assigned here.
                    mailer.StartTLS = EnableSsl;
                    mailer.SmtpUsername = Account;
                    mailer.SmtpPassword = ClearPassword;
                    var email = new Email();
                    email.From = From;

                    // Add the recipients
                    char[] separator = new char[] { ';' };
                    foreach (string mailTo in To.Replace(',', ';').Split(separator))
                    {
                        if (mailTo.Trim() != string.Empty) { email.AddTo(mailTo.Trim(), mailTo.Trim()); }
                    }
                    email.Subject = emailSubject ?? string.Empty;
                    // A test message gets a fixed body formatted with the product name; a real
                    // notification carries the whole contents of the log.
                    email.Body = bTestEmail ? 
                        string.Format(Properties.Resources.TEST_EMAIL_BODY, Application.ProductName) : 
                        log.LogFileContents;
                    if (bTestEmail == false && Attachments != null)
                    {
                        foreach(var attachment in Attachments) { email.AddFileAttachment(attachment); }
                    }
                    if (mailer.SendEmail(email))
                    {
                        // The CSEMLAUD.Log call runs only when a link is supplied; a send without
                        // a link still returns true.
                        if (accpacLink != null) { CSEMLAUD.Log(accpacLink, mailer, email); }
                        return true;
                    }
                    //If test email fails, then try with Autofix off and Start TLS and SMTPSSL set to false,
                    //but only without an account, so no credentials go out in clear text
                    if (bTestEmail && string.IsNullOrEmpty(Account))
                    {
                        // The retry happens only if the first attempt used STARTTLS or SSL.
                        // AutoFix is switched off together with both flags so that the second
                        // attempt goes out unencrypted. bSucceededInsecure then tells the caller
                        // that only the unencrypted send worked.
                        if (mailer.StartTLS || mailer.SmtpSsl)
                        {
                            mailer.AutoFix = false;
                            mailer.StartTLS = false;
                            mailer.SmtpSsl = false;
                            if (mailer.SendEmail(email))
                            {
                                bSucceededInsecure = true;
                                if (accpacLink != null) { CSEMLAUD.Log(accpacLink, mailer, email); }
                                return true;
                            }
                        }
                    }
                    // The failure code is looked up without regard to case: a known code such as
                    // AuthFailure appends its description, while an unknown one appends only the
                    // code.
                    var errorMessage = string.Format(Properties.Resources.ERROR_EMAIL_FAILED, To);
                    if (SmtpFailReasonDictionary.ContainsKey(mailer.SmtpFailReason)) { errorMessage = errorMessage + " Error=" + mailer.SmtpFailReason + ". " + SmtpFailReasonDictionary[mailer.SmtpFailReason]; }
                    else //unknown failure message
                    {
                        errorMessage = errorMessage + " Error=" + mailer.SmtpFailReason + ".";
                    }
                    // A real run writes the warning to the run log and, when not interactive, to
                    // the Windows event log too; a test only shows it on screen.
                    if (!bTestEmail)
                    {
                        if (!Logging.Interactive) { Logging.WriteToEventLog(errorMessage, EventLogEntryType.Warning); }
                        log.Append(errorMessage, EventLogEntryType.Warning);
                    }
                    else { log.Screen(errorMessage); }
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building or sending the message are reported the same way,
                // except that the run log receives only the exception message.
                var errorMessage = string.Format(Properties.Resources.ERROR_EMAIL_FAILED, To) + " Error=" + ex.Message;
                if (!bTestEmail)
                {
                    if (!Logging.Interactive) { Logging.WriteToEventLog(errorMessage, EventLogEntryType.Warning); }
                    log.Append(ex.Message, EventLogEntryType.Warning);
                }
                else { log.Screen(errorMessage); }
                return false;
            }
            finally { log.Nesting = nLogNesting; }
        }

        /// <summary>
        /// Three configured parts joined by single spaces; used only when the constructor sets the
        /// initial Subject.
        /// </summary>
        private string DefaultMailSubject =>
            Properties.Settings.Default.MAIL_SUBJECT_TASK + " " +
            Properties.Settings.Default.MAIL_SUBJECT_DATETIME + " " +
            Properties.Settings.Default.MAIL_SUBJECT_STATUS;

        /// <summary>
        /// Keyed by the mailer's SmtpFailReason codes with a case-insensitive comparer, so the
        /// lookup in Send does not depend on how the code is cased.
        /// </summary>
        private static readonly Dictionary<string, string> SmtpFailReasonDictionary =
            new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
            {
                {"Success", "The method call was successful."},
                {"Failed", "A general failure not covered by any of the other possible keywords."},
                {"NoValidRecipients", "The SMTP server rejected all recipients."},
                {"NoRecipients", "The app failed to provide any recipients (TO, CC, or BCC)."},
                {"SomeBadRecipients", "The AllOrNone property is true, and some recipients were rejected by the SMTP server."},
                {"Aborted", "The application aborted the method."},
                {"NoFrom", "The failed to provide a FROM address."},
                {"FromFailure", "The SMTP replied with an error in response to the 'MAIL FROM' command."},
                {"NoCredentials", "The application did not provide the required credentials, such as username or password."},
                {"AuthFailure", "The login (authentication) failed."},
                {"DataFailure", "The SMTP replied with an error in response to the 'DATA' command."},
                {"NoSmtpHostname", "The application failed to provide an SMTP hostname or IP address."},
                {"StartTlsFailed", "Failed to convert the TCP connection to TLS via STARTTLS."},
                {"ConnectFailed", "Unable to establish a TCP or TLS connection to the SMTP server."},
                {"GreetingError", "The SMTP server immediately responded with an error status in the initial greeting."},
                {"ConnectionLost", "The connection to the SMTP server was lost at some point during the method call."},
                {"Timeout", "A timeout occurred when reading or writing the socket connection."},
                {"RenderFailed", "A failure occurred when rendering the email. (Rendering the email for sending includes tasks such as signing or encrypting.)"},
                {"NotUnlocked", "The UnlockComponent method was not previously called on at least one instance of the mailman object."},
                {"InternalFailure", "An internal failure that should be reported to Chilkat support."}
            };

        /// <summary>
        /// Not serialized. The setters only ever set it to true through SetChanged; it returns to
        /// false only by explicit assignment, as in the constructor and in Settings.Changed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool Changed { get; set; }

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
            Changed = bChanged;
        }
    }
}
