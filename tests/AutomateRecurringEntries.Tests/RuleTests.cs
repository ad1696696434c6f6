/*
 * Checks, with xUnit facts, the rules the jobs depend on: how the log indents, ranks entries into
 * an exit code, backs off between retries and trims its text box; how settings notice real
 * changes; how a license key splits into parts and counts days to expiry; how active applications
 * are checked by version; and how e-mail audit fields join addresses. Each fact builds its own
 * objects, so nothing is shared and the facts run in any order. The logging fact runs its whole
 * body through Ui.Run and creates its text boxes there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AutomateRecurringEntries;
using Xunit;
using static AutomateRecurringEntries.Tests.Private;
using static AutomateRecurringEntries.Tests.Sage300;

namespace AutomateRecurringEntries.Tests
{
    /// <summary>The rules and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void LoggingIndentsRanksStatusAndBacksOff()
        {
            Ui.Run(() =>
            {
                // A fresh file name for each run keeps earlier text out of LogFileContents.
                var log = new Logging { LogFilePath = Path.Combine(Path.GetTempPath(), "are-tests", "log-" + Guid.NewGuid().ToString("N")) };
                log.Append("first");
                log.Nesting = 2;
                log.Append("nested");
                // Level 0 puts two spaces after the dash and level 2 puts ten, so the test expects
                // four spaces for each level of nesting.
                Assert.Matches(@" -  first\r?\n.* -          nested", log.LogFileContents);
                Assert.Equal(Logging.ExitCodes.Success, log.ExitCode);
                log.Append("careful", EventLogEntryType.Warning);
                // A warning lifts the exit code from Success to Notes.
                Assert.Equal(Logging.ExitCodes.Notes, log.ExitCode);
                log.Append("broken", EventLogEntryType.Error);
                // Once an error has set Fail, a later warning must not lower it, so the exit code
                // keeps the worst rank seen.
                log.Append("careful again", EventLogEntryType.Warning);
                Assert.Equal(Logging.ExitCodes.Fail, log.ExitCode);
                Assert.Contains("WARNING: careful", log.LogFileContents);
                Assert.Contains("FAIL: broken", log.LogFileContents);

                // Cancel ends each wait after its first second, so the waits can be read off the log.
                var backoff = new Logging { Delay = 1, MaximumDelay = 30, Canceled = true };
                backoff.TextBox = new System.Windows.Forms.TextBox { Multiline = true };
                // Every call returns false because Canceled is set. With Delay 1, attempt 1 is
                // expected to wait 2 minutes (1 doubled once). By attempt 5 doubling gives 32,
                // past MaximumDelay 30, so the wait is held at 30 and the log says the maximum was
                // reached.
                Assert.False(backoff.BinaryExponentialBackoff(1));
                Assert.False(backoff.BinaryExponentialBackoff(5));
                Assert.False(backoff.BinaryExponentialBackoff(6));
                string text = backoff.TextBox.Text;
                Assert.Contains("Waiting 2 minutes", text);
                Assert.Contains("Waiting 30 minutes", text);
                Assert.Contains("maximum wait time of 30 minutes", text);

                // A line longer than the box holds replaces its text, cut to the box's limit.
                var box = new System.Windows.Forms.TextBox { Multiline = true, MaxLength = 20 };
                var screen = new Logging { TextBox = box };
                screen.Screen("first");
                // Screen is called from a thread other than the one that made the box. Join with a
                // 10-second limit turns a hang into a failure instead of a stuck run.
                var longLine = new System.Threading.Thread(() => screen.Screen(new string('x', 30))) { IsBackground = true };
                longLine.Start();
                Assert.True(longLine.Join(10000));
                // Only the first 20 x's remain, and the earlier "first" is gone.
                Assert.Equal(new string('x', 20), box.Text);
            });
        }

        [Fact]
        public void SettingsTrackChanges()
        {
            var settings = new Settings();
            Assert.False(settings.Changed);
            // Assigning a list raises Changed, and CompanyId comes back upper-cased.
            settings.Recurring.Sources = new List<Source> { new Source { CompanyId = "samltd" } };
            Assert.True(settings.Changed);
            Assert.Equal("SAMLTD", settings.Recurring.Sources[0].CompanyId);
            settings.Changed = false;
            // An equal list with the same key, marked unchanged, is not counted as a change.
            settings.Recurring.Sources = new List<Source> { new Source { CompanyId = "SAMLTD", Changed = false } };
            Assert.False(settings.Changed);
            // Editing one item inside the list still reaches the settings-wide flag.
            settings.Recurring.Sources[0].Post = false;
            Assert.True(settings.Changed);
            // A source with the same key but other values is a change, even where their hashes could meet.
            settings.Changed = false;
            settings.Recurring.Sources = new List<Source> { new Source { CompanyId = "SAMLTD", Post = true, Enabled = false, Changed = false } };
            Assert.True(settings.Changed);
            settings.Changed = false;
            // Giving a password its own value again is not a change.
            settings.Email.ClearPassword = settings.Email.ClearPassword;
            settings.Accpac.ClearPassword = settings.Accpac.ClearPassword;
            Assert.False(settings.Changed);
            settings.Email.ServerName = "mail.example.com";
            Assert.True(settings.Changed);
        }

        [Fact]
        public void LicenseKeysGiveTheirPartsAndExpireByDays()
        {
            string expiry = DateTime.Today.AddDays(10).ToString("yyyyMMdd");
            // The key is product code, serial number, expiry date as yyyyMMdd and a 32-character
            // tail, joined by dashes.
            var license = new License.LicenseData { Licensee = "Sample Client Inc.", LicenseKey = "100044-000123-" + expiry + "-" + new string('7', 32) };
            Assert.Equal("100044", license.ProductCode);
            Assert.Equal("000123", license.SerialNumber);
            Assert.Equal("100044-000123-" + expiry + "-" + new string('7', 32), license.FormattedLicenseKey);
            Assert.False(license.Activated());
            Assert.False(license.Expired(0));
            // Expired(n) holds when expiry falls within n days. The date is 10 days out, so
            // windows 0 and 9 are false, and window 30 is true with days set to 10.
            Assert.False(license.Expired(9));
            int days = 0;
            Assert.True(license.Expired(30, ref days));
            Assert.Equal(10, days);

            // A key without dashes parses the same way. Yesterday's date counts as expired even
            // with a zero-day window.
            license.LicenseKey = "100044000123" + DateTime.Today.AddDays(-1).ToString("yyyyMMdd") + new string('7', 32);
            Assert.True(license.Expired(0));
            // A key too short for its parts gives an empty formatted key and a null serial number.
            license.LicenseKey = "100044";
            Assert.Equal("", license.FormattedLicenseKey);
            Assert.Null(license.SerialNumber);
        }

        [Fact]
        public void ActiveApplicationsAreComparedByVersion()
        {
            var link = SignOn("SAMLTD");
            // AR is expected to be active at version 56A but not at 75A, and PO is not active at
            // all.
            Assert.True(link.IsAppActive("AR", "56A"));
            Assert.True(link.IsAppActive("GL"));
            Assert.False(link.IsAppActive("AR", "75A"));
            Assert.False(link.IsAppActive("PO"));
            link.Logoff();
            // After Logoff no application reports as active.
            Assert.False(link.IsAppActive("AR"));
        }

        [Fact]
        public void EmailAuditJoinsAddressesUpToTheFieldLength()
        {
            var email = new Chilkat.Email();
            foreach (var name in new[] { "first.person", "second.person", "third.person", "x" })
                email.AddTo(name, name + "@example.com");
            // 24 + 1 + 25 fits the 50 characters; the third address does not, and nothing after it is taken.
            Assert.Equal("first.person@example.com;second.person@example.com", Call(typeof(CSEMLAUD), "EmailTo", email));
            // With no Cc addresses added, the Cc field is empty.
            Assert.Equal("", Call(typeof(CSEMLAUD), "EmailCc", email));
        }
    }
}
