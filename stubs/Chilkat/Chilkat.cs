// Replaces the Chilkat mail library (namespace Chilkat) with the members this program calls.
// Mail goes out through the framework's System.Net.Mail. The unlock check stays in force: this
// replacement cannot validate an unlock code, so UnlockBundle always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;

namespace Chilkat
{
    public class Global
    {
        public string LastErrorText { get; private set; }

        public bool UnlockBundle(string unlockCode)
        {
            LastErrorText = "This replacement of the mail component cannot validate unlock codes, so it stays locked.";
            return false;
        }
    }

    public class Email
    {
        private readonly List<string> _to = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        public string From { get; set; }
        public string FromAddress { get { return string.IsNullOrWhiteSpace(From) ? string.Empty : new MailAddress(From).Address; } }
        public string Subject { get; set; }
        public string Body { get; set; }

        /// <summary>
        /// The name argument is dropped, so recipients carry only their address, unlike Chilkat,
        /// which puts the friendly name in the To header.
        /// </summary>
        public void AddTo(string name, string address) { _to.Add(address); }
        public void AddFileAttachment(string path) { _attachments.Add(path); }

        public int NumTo { get { return _to.Count; } }
        public string GetToAddr(int i) { return _to[i]; }
        /// <summary>
        /// This stub keeps no CC or BCC recipients, so both counts are always 0, unlike Chilkat's
        /// Email, which can hold them.
        /// </summary>
        public int NumCC { get { return 0; } }
        public string GetCcAddr(int i) { throw new ArgumentOutOfRangeException("i"); }
        public int NumBcc { get { return 0; } }
        public string GetBccAddr(int i) { throw new ArgumentOutOfRangeException("i"); }
        public int NumAttachments { get { return _attachments.Count; } }
        public string GetAttachmentFilename(int i) { return Path.GetFileName(_attachments[i]); }
        internal IEnumerable<string> Attachments { get { return _attachments; } }
    }

    public class MailMan : IDisposable
    {
        public MailMan()
        {
            SmtpPort = 25;
            // AutoFix is stored but never read here, while in Chilkat it adjusts StartTLS and
            // SmtpSsl to the port before connecting.
            AutoFix = true;
            SmtpFailReason = "Success";
        }

        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; }
        public bool StartTLS { get; set; }
        public bool SmtpSsl { get; set; }
        public bool AutoFix { get; set; }
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool VerboseLogging { get; set; }
        public string DebugLogFilePath { get; set; }
        public string SmtpFailReason { get; private set; }
        public int LastSmtpStatus { get; private set; }

        /// <summary>Sends the email; on failure SmtpFailReason names what failed.</summary>
        public bool SendEmail(Email email)
        {
            LastSmtpStatus = 0;
            if (string.IsNullOrWhiteSpace(SmtpHost)) return Fail("NoSmtpHostname", "No SMTP host name.");
            if (email.NumTo == 0) return Fail("NoRecipients", "No recipients.");
            if (string.IsNullOrWhiteSpace(email.From)) return Fail("NoFrom", "No FROM address.");
            Log(string.Format("Sending to {0} through {1}:{2} (TLS {3}) from {4}, subject '{5}'.",
                string.Join(";", Enumerable.Range(0, email.NumTo).Select(email.GetToAddr)), SmtpHost, SmtpPort, StartTLS || SmtpSsl, email.From, email.Subject));
            try
            {
                using (var message = new MailMessage())
                using (var client = new SmtpClient(SmtpHost, SmtpPort))
                {
                    message.From = new MailAddress(email.From);
                    for (int i = 0; i < email.NumTo; i++) message.To.Add(email.GetToAddr(i));
                    message.Subject = email.Subject;
                    message.Body = email.Body;
                    foreach (var file in email.Attachments) message.Attachments.Add(new Attachment(file));
                    // SmtpSsl and StartTLS both map to EnableSsl, which in System.Net.Mail
                    // negotiates STARTTLS, so no implicit TLS connection is made as Chilkat makes
                    // for SmtpSsl.
                    client.EnableSsl = StartTLS || SmtpSsl;
                    client.Timeout = 30000;
                    if (!string.IsNullOrEmpty(SmtpUsername)) client.Credentials = new NetworkCredential(SmtpUsername, SmtpPassword);
                    client.Send(message);
                }
                LastSmtpStatus = 250;
                SmtpFailReason = "Success";
                Log("Sent.");
                return true;
            }
            catch (SmtpFailedRecipientException e)
            {
                LastSmtpStatus = (int)e.StatusCode;
                return Fail("NoValidRecipients", e.Message);
            }
            catch (SmtpException e)
            {
                LastSmtpStatus = (int)e.StatusCode;
                return Fail(Reason(e), e.Message + (e.InnerException != null ? " " + e.InnerException.Message : ""));
            }
            catch (Exception e)
            {
                return Fail("Failed", e.Message);
            }
        }

        private static string Reason(SmtpException e)
        {
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
                if (inner is SocketException) return "ConnectFailed";
                if (inner is System.Security.Authentication.AuthenticationException) return "StartTlsFailed";
            }
            if (e.Message.IndexOf("secure", StringComparison.OrdinalIgnoreCase) >= 0 || e.Message.IndexOf("TLS", StringComparison.Ordinal) >= 0) return "StartTlsFailed";
            switch (e.StatusCode)
            {
                case SmtpStatusCode.ClientNotPermitted: return "AuthFailure";
                case SmtpStatusCode.MailboxUnavailable:
                case SmtpStatusCode.MailboxNameNotAllowed: return "NoValidRecipients";
                case SmtpStatusCode.TransactionFailed: return "DataFailure";
                case SmtpStatusCode.ServiceNotAvailable: return "ConnectFailed";
                default: return e.InnerException is IOException ? "Timeout" : "Failed";
            }
        }

        private bool Fail(string reason, string detail)
        {
            SmtpFailReason = reason;
            Log("Failed: " + reason + ". " + detail);
            return false;
        }

        private void Log(string line)
        {
            if (!VerboseLogging || string.IsNullOrEmpty(DebugLogFilePath)) return;
            File.AppendAllText(DebugLogFilePath, DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
        }

        /// <summary>
        /// Dispose does nothing here, unlike Chilkat, where it releases the component's resources.
        /// </summary>
        public void Dispose() { }
    }
}
