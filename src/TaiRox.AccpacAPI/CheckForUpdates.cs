/*
 * Shows a fixed dialog that, while it is being constructed, downloads a text file from the update
 * address and compares the release date in it with the build date passed in. The outcome, or the
 * error message, goes into one centered label above an OK button. The download runs synchronously
 * in the constructor, so the dialog can be shown only after the request finishes or fails.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace TaiRox.AccpacAPI
{
    /// <summary>
    /// Help > Check for Updates: compares the running build's date with the latest release's date
    /// read from the update address (URLCheckForUpdates, relative to the program's folder).
    /// </summary>
    public class CheckForUpdates : Form
    {
        private readonly Label lblResult = new Label { Name = "lblResult", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public CheckForUpdates(DateTime buildDate)
        {
            Text = "Check for Updates";
            ClientSize = new Size(420, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The button is added last and so docks first along the bottom; the label then fills
            // whatever space is left.
            Controls.Add(lblResult);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            try
            {
                // Trimming any trailing separator and adding one '/' makes a relative setting
                // resolve inside the program's folder instead of replacing its last segment.
                var address = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/"), AutomateRecurringEntries.Properties.Settings.Default.URLCheckForUpdates);
                string latest;
                using (var client = new WebClient()) latest = client.DownloadString(address);
                // The first line that is not a # comment holds the release date, yyyy-MM-dd.
                var release = DateTime.ParseExact(latest.Split('\n').Select(l => l.Trim()).First(l => l.Length > 0 && !l.StartsWith("#")),
                                                  "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Only the dates are compared, so a release dated the same day as the build
                // reports this build as the latest.
                lblResult.Text = release.Date > buildDate.Date
                    ? string.Format("A newer build, released {0:yyyy/MM/dd}, is available.", release)
                    : string.Format("This build, created on {0:yyyy/MM/dd}, is the latest.", buildDate);
            }
            catch (Exception exception)
            {
                // An unreachable address, a file with no non-comment line, or a date not in
                // yyyy-MM-dd form all end here.
                lblResult.Text = "Could not check for updates. " + exception.Message;
            }
        }
    }
}
