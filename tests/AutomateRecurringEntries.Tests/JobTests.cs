/*
 * These xUnit tests cover the program one job at a time, driving its forms and classes the way a
 * user or scheduled run would. Most tests run inside Ui.Run, so forms are created and used on the
 * shared STA thread. Private members, event handlers and processing methods are reached by name
 * through the Private helpers. Ui.Boxes answers any message box and returns its text for
 * assertions. Sign-on, record reads, control lookup, user settings and new forms come from
 * statically imported helpers. Unattended runs start the program as a separate process, and mail
 * is checked against a local SmtpListener.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutomateRecurringEntries;
using TaiRox.AccpacAPI;
using Xunit;
using static AutomateRecurringEntries.Tests.Private;
using static AutomateRecurringEntries.Tests.Sage300;

namespace AutomateRecurringEntries.Tests
{
    /// <summary>One test a job, through the program's own forms and classes.</summary>
    public class JobTests
    {
        /// <summary>
        /// All temporary files share one folder under the temp path. Fixed names are overwritten on
        /// every run, while per-call names use a GUID.
        /// </summary>
        private static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "are-tests");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        [Fact]
        public void InteractiveStartListsProductionCompaniesAndOpensLastSettingsFile()
        {
            Ui.Run(() =>
            {
                // The last-used settings file is stored in user settings before the form is built,
                // so the constructor can pick it up and load it.
                string file = TempFile("last.xml");
                File.WriteAllText(file, "<SETTINGS><JOBNAME>Last Job</JOBNAME></SETTINGS>");
                UserSettings["LAST_XML_FILE"] = file;
                var form = new Form1();
                var companies = ((DataGridViewComboBoxColumn)Control<DataGridView>(form, "dgRecurring").Columns[0]).Items.Cast<string>();
                // The company list is compared after sorting, so the order the column is filled in
                // does not matter.
                Assert.Equal(new[] { "SAMLTD", "SAMOLD" }, companies.OrderBy(c => c));
                Assert.Equal(file, Control<TextBox>(form, "txtSettingsFile").Text);
                Assert.Equal("Last Job", Get<Settings>(form, "_settings").JobName);
            });
        }

        /// <summary>
        /// Runs the program assembly under mono with the settings file as its only argument, then
        /// returns the exit code and the text of every event log file written.
        /// </summary>
        private static int RunUnattended(string settingsFile, out string eventLog)
        {
            // A fresh folder per call keeps entries from an earlier run out of this run's log
            // text.
            string events = TempFile("events-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" \"" + settingsFile + "\"") { UseShellExecute = false };
            // MONO_EVENTLOG_TYPE set to local:folder makes Mono write event log entries as files
            // under that folder, which is where the program's messages are read from below.
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + events;
            using (var process = Process.Start(start))
            {
                // The run is given two minutes, and a hung run fails the test instead of blocking
                // it.
                Assert.True(process.WaitForExit(120000));
                // If the program wrote no entries, the folder may not exist; the log text is then
                // empty, so a Contains check fails.
                eventLog = Directory.Exists(events) ? string.Join("\n", Directory.GetFiles(events, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)) : "";
                return process.ExitCode;
            }
        }

        [Fact]
        public void UnattendedStartStopsAtTheUnlockCheckOrAtAnUnreadableSettingsFile()
        {
            string file = TempFile("unattended.xml");
            File.WriteAllText(file, "<SETTINGS><JOBNAME>Nightly</JOBNAME></SETTINGS>");
            string eventLog;
            // A readable settings file gets as far as the unlock check, which stops the run with
            // exit code 2.
            Assert.Equal(2, RunUnattended(file, out eventLog));
            Assert.Contains("Cannot unlock", eventLog);

            File.WriteAllText(file, "not xml");
            Assert.Equal(2, RunUnattended(file, out eventLog));
            Assert.Contains("Cannot read the settings", eventLog);
            // With unreadable XML the run stops before the unlock check, so only the settings
            // message may appear in this second, separate log.
            Assert.DoesNotContain("Cannot unlock", eventLog);
        }

        [Fact]
        public void RunStopsAtAnInvalidLicenseAndTheLicenseDialogRefusesAMalformedKey()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                // The seven cells are company, name, ledger, range from, range to, and two
                // checkbox columns, in the order the grid test later reads them.
                Control<DataGridView>(form, "dgRecurring").Rows.Add("SAMLTD", "", "A/R Recurring Charges", "", "ZZZ", true, true);
                Call(form, "UnloadForm");
                // An empty LicenseData is enough to fail the license check.
                Set(form, "_licenseData", new License.LicenseData());
                var boxes = Ui.Boxes(() => Call(form, "AutomateRecurringEntries"));
                Assert.Contains("license is not valid", Assert.Single(boxes));
                string log = Control<TextBox>(form, "txtLog").Text;
                Assert.Contains("FAIL:", log);
                // The failure is logged before any ledger is processed, so no Processing line
                // appears.
                Assert.DoesNotContain("Processing", log);

                var licenseData = new License.LicenseData { Licensee = "Sample Client Inc.", LicenseKey = "" };
                var dialog = new License(licenseData);
                // A code in the wrong shape must leave the caller's LicenseData unchanged and keep
                // the dialog from returning OK.
                Control<TextBox>(dialog, "txtActivationCode").Text = "100044-123";
                boxes = Ui.Boxes(() => Click(dialog, "btnOK_Click"));
                Assert.Contains("license key is not valid", Assert.Single(boxes));
                Assert.Equal("", licenseData.LicenseKey);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            });
        }

        [Fact]
        public void ProcessCreatesAndPostsTheRecurringBatchOfEachLedger()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                var log = new Logging { TextBox = Control<TextBox>(form, "txtLog") };
                Set(form, "_log", log);
                // Each entry pairs a ledger with its processing method, batch view, the record
                // positions of its status and entry count, the expected status string after
                // posting, and its expected count.
                var ledgers = new[]
                {
                    new { Kind = Source.RecurringEntryId.ARRecurringCharges, Method = "ProcessAR", View = "AR0031", Status = 7, Count = 4, Posted = "3", Codes = 3 },
                    new { Kind = Source.RecurringEntryId.APRecurringPayables, Method = "ProcessAP", View = "AP0020", Status = 7, Count = 4, Posted = "3", Codes = 2 },
                    new { Kind = Source.RecurringEntryId.GLRecurringEntries, Method = "ProcessGL", View = "GL0008", Status = 8, Count = 13, Posted = "3", Codes = 3 },
                };
                foreach (var ledger in ledgers)
                {
                    // Every ledger signs on afresh and logs off at the end, so one ledger's
                    // session never carries into the next.
                    var link = SignOn("SAMLTD", log);
                    Set(form, "_accpac", link);
                    // Existing batches are counted first, so the check below proves that exactly
                    // one batch was added by this call.
                    int before = Records(link, ledger.View, 1).Count;
                    Call(form, ledger.Method, new Source { CompanyId = "SAMLTD", RecurringId = ledger.Kind, RangeFrom = "", RangeTo = "ZZZ", Post = true });
                    var batches = Records(link, ledger.View, 1, ledger.Status, ledger.Count);
                    Assert.Equal(before + 1, batches.Count);
                    // The last record is taken to be the batch this call just created.
                    var batch = batches.Last();
                    Assert.Equal(ledger.Posted, batch[ledger.Status].ToString());
                    Assert.Equal(ledger.Codes, Convert.ToInt32(batch[ledger.Count]));
                    // The batch number is read from record position 1 and must appear in both the
                    // post message and the success message of the log.
                    Assert.Contains(string.Format("Batch {0} was posted.", batch[1]), log.TextBox.Text);
                    Assert.Contains(string.Format("batch {0} succeeded.", batch[1]), log.TextBox.Text);
                    link.Logoff();
                }
                // Errors stays false only if none of the three ledgers logged a failure.
                Assert.False(log.Errors);
            });
        }

        [Fact]
        public void ProcessFollowsTheOptionsRangeAndPostSettingOfEachSource()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                var log = new Logging { TextBox = Control<TextBox>(form, "txtLog") };
                Set(form, "_log", log);
                // Signs on to the given company, points the form at that link, stamps the company
                // on the source and runs one processing method.
                Action<string, string, Source> process = (company, method, source) =>
                {
                    var link = SignOn(company, log);
                    Set(form, "_accpac", link);
                    source.CompanyId = company;
                    Call(form, method, source);
                    link.Logoff();
                };

                process("SAMLTD", "ProcessAR", new Source { RangeFrom = "RENT", RangeTo = "RENT", Post = false });
                // With Post false, the new batch is left at status "1" instead of the posted
                // status of the previous test.
                Assert.Equal("1", Records(SignOn("SAMLTD"), "AR0031", 1, 7).Last()[7].ToString());

                // A range that matches no recurring entry creates no batch, and this is logged
                // instead of failing.
                process("SAMLTD", "ProcessGL", new Source { RecurringId = Source.RecurringEntryId.GLRecurringEntries, RangeFrom = "X", RangeTo = "XZ" });
                Assert.Contains("No G/L Recurring Entries batch created that can be posted.", log.TextBox.Text);

                process("SAMOLD", "ProcessAP", new Source { RecurringId = Source.RecurringEntryId.APRecurringPayables, RangeTo = "ZZZ" });
                Assert.Contains("must be printed first before it can be posted.", log.TextBox.Text);
                // The batch is created but cannot be posted until printed, so its status stays
                // "1".
                Assert.Equal("1", Records(SignOn("SAMOLD"), "AP0020", 1, 7).Last()[7].ToString());

                process("SAMOLD", "ProcessAR", new Source { RangeTo = "ZZZ" });
                Assert.Contains("Process Recurring Charges is not enabled in A/R Options for SAMOLD.", log.TextBox.Text);
                // When the company's options disable recurring charges, processing stops before
                // any batch is created.
                Assert.Empty(Records(SignOn("SAMOLD"), "AR0031", 1));

                process("SAMOLD", "ProcessGL", new Source { RecurringId = Source.RecurringEntryId.GLRecurringEntries, RangeTo = "ZZZ" });
                Assert.Contains("General Ledger 56A or higher is not active for SAMOLD.", log.TextBox.Text);

                // A wrong password makes Login return false and log the sign-on error, without
                // throwing.
                Assert.False(new AccpacLink { CompanyId = "SAMLTD", UserId = "ADMIN", Password = "WRONG" }.Login(log));
                Assert.Contains("Invalid Signon", log.TextBox.Text);
            });
        }

        [Fact]
        public void EmailNotificationSendsTheRunLogAndLeavesAnAuditRecord()
        {
            using (var smtp = new SmtpListener())
            Ui.Run(() =>
            {
                var form = NewForm();
                var settings = Get<Settings>(form, "_settings");
                settings.JobName = "Nightly";
                // Mail goes to the local listener on its own port, so no outside server is
                // contacted.
                settings.Email = new EmailSettings { ServerName = "127.0.0.1", ServerPort = smtp.Port, From = "automate@example.com", To = "ops@example.com" };
                var log = new Logging { LogFilePath = TempFile("logs-" + Guid.NewGuid().ToString("N")) };
                // The log holds one line, and it must show up in the mail body.
                log.Append("Posting A/R Recurring Charges batch 7 succeeded.");
                string subject = (string)Call(form, "Subject", Logging.ExitCodes.Success);
                // The subject is the job name, then the date and time to the minute, then the exit
                // code in upper case.
                Assert.Matches(@"^Nightly \d{4}-\d\d-\d\d \d\d:\d\d SUCCESS$", subject);

                foreach (string company in new[] { "SAMLTD", "SAMOLD" })
                {
                    var link = SignOn(company);
                    int audits = Records(link, "CS0025", 1).Count;
                    bool retry;
                    Assert.True(settings.Email.Send(link, log, false, out retry, subject));
                    var records = Records(link, "CS0025", 5, 6, 15);
                    // An audit record is expected only for SAMLTD; for SAMOLD the mail is still
                    // sent but no audit record is added.
                    if (company == "SAMLTD")
                    {
                        Assert.Equal(audits + 1, records.Count);
                        Assert.Equal(subject, records.Last()[5]);
                        Assert.Equal("ops@example.com", records.Last()[6]);
                        // The audit record keeps the subject at position 5 and the recipient at 6,
                        // and position 15 holds "2".
                        Assert.Equal("2", records.Last()[15].ToString());
                    }
                    else Assert.Equal(audits, records.Count);
                }
                // One message per company, since Send was called twice and both calls succeeded.
                Assert.Equal(2, smtp.Messages.Count);
                Assert.Contains("Subject: " + subject, smtp.Messages[0]);
                Assert.Contains("Posting A/R Recurring Charges batch 7 succeeded.", smtp.Messages[0]);
            });
        }

        [Fact]
        public void SendTestEmailReportsSuccessSslFallbackAndFailures()
        {
            using (var smtp = new SmtpListener())
            Ui.Run(() =>
            {
                var form = NewForm();
                Control<TextBox>(form, "txtSmtpServer").Text = "127.0.0.1";
                Control<TextBox>(form, "txtSmtpPort").Text = smtp.Port.ToString();
                Control<TextBox>(form, "txtMailFrom").Text = "automate@example.com";
                Control<TextBox>(form, "txtMailTo").Text = "ops@example.com";
                // A plain send to the listener succeeds and is recorded as one message.
                Assert.Equal("Send Test Email succeeded.", Assert.Single(Ui.Boxes(() => Click(form, "btnMailTest_Click"))));
                Assert.Single(smtp.Messages);

                Control<CheckBox>(form, "chkEnableSSL").Checked = true;
                // The listener refuses STARTTLS, so the SSL attempt fails and the test retries
                // without SSL. The mail still arrives, and the box tells the user to uncheck SSL.
                Assert.Contains("so it should be unchecked", Assert.Single(Ui.Boxes(() => Click(form, "btnMailTest_Click"))));
                Assert.Equal(2, smtp.Messages.Count);
                // With an account, the test does not retry without SSL, so no password goes out in clear text.
                Control<TextBox>(form, "txtSMTPAccountName").Text = "ops";
                // With an account name the attempt fails without a retry, so no new message
                // arrives and the count stays 2. The follow-up box is answered No.
                Assert.Contains("failed. See Log tab", Assert.Single(Ui.Boxes(() => Click(form, "btnMailTest_Click"), DialogResult.No)));
                Assert.Equal(2, smtp.Messages.Count);

                // A port that was released just now refuses connections, which gives the
                // connect-failure path.
                Control<TextBox>(form, "txtSmtpPort").Text = SmtpListener.ClosedPort().ToString();
                var boxes = Ui.Boxes(() => Click(form, "btnMailTest_Click"), DialogResult.No);
                Assert.Contains("communication protocol log", Assert.Single(boxes));
                Assert.Contains("Error=ConnectFailed", Control<TextBox>(form, "txtLog").Text);
                // The connect failure also leaves a protocol log file at the path EmailSettings
                // gives.
                Assert.True(File.Exists(EmailSettings.EmailLogFile));

                Control<TextBox>(form, "txtMailTo").Text = "emailto@yourcompany.com";
                // These boxes are not checked; the validation messages are read from the log
                // instead.
                Ui.Boxes(() => Click(form, "btnMailTest_Click"));
                Assert.Contains("emailto@yourcompany.com is not a valid email address.", Control<TextBox>(form, "txtLog").Text);
                // A server name of only a space counts as blank.
                Control<TextBox>(form, "txtSmtpServer").Text = " ";
                Ui.Boxes(() => Click(form, "btnMailTest_Click"));
                Assert.Contains("SMTP Server cannot be blank.", Control<TextBox>(form, "txtLog").Text);
            });
        }

        [Fact]
        public void ResetEmailSettingsShowsTheDefaults()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                Control<TextBox>(form, "txtSmtpServer").Text = "mail.example.com";
                Control<TextBox>(form, "txtMailTo").Text = "ops@example.com";
                Control<CheckBox>(form, "chkEnableSSL").Checked = true;
                // Every field changed above must go back to its default, including SSL being
                // unchecked.
                Click(form, "btnDefaultEmail_Click");
                Assert.Equal("localhost", Control<TextBox>(form, "txtSmtpServer").Text);
                Assert.Equal("25", Control<TextBox>(form, "txtSmtpPort").Text);
                Assert.Equal("emailto@yourcompany.com", Control<TextBox>(form, "txtMailTo").Text);
                Assert.False(Control<CheckBox>(form, "chkEnableSSL").Checked);
            });
        }

        [Fact]
        public void TestSignOnUsesTheTypedCredentialsOnTheChosenCompany()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                // Answers the company picker the sign-on test opens by choosing SAMLTD and
                // pressing OK.
                Action<Form> chooseSamltd = dialog =>
                {
                    Control<ComboBox>(dialog, "cboOrgId").SelectedItem = "SAMLTD";
                    Click(dialog, "btnOK_Click");
                };
                Control<TextBox>(form, "txtAccpacUser").Text = "MIXED";
                Control<TextBox>(form, "txtAccpacPassword").Text = "Mixed1";
                Assert.Equal("Test Sign-on succeeded.", Assert.Single(Ui.Boxes(() => Click(form, "btnSignOnTest_Click"), onDialog: chooseSamltd)));

                // Mixed1 signs on but MIXED1 does not, so the password is compared with case kept.
                Control<TextBox>(form, "txtAccpacPassword").Text = "MIXED1";
                Assert.Contains("Test Sign-on failed.", Assert.Single(Ui.Boxes(() => Click(form, "btnSignOnTest_Click"), onDialog: chooseSamltd)));
                Assert.Contains("Cannot sign on to Sage 300 company SAMLTD. Invalid Signon", Control<TextBox>(form, "txtLog").Text);
            });
        }

        [Fact]
        public void SourceSignOnFillsBlankCompanyNames()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                var grid = Control<DataGridView>(form, "dgRecurring");
                grid.Rows.Add("SAMLTD", "", "A/R Recurring Charges", "", "ZZZ", true, true);
                grid.Rows.Add("SAMOLD", "Kept", "G/L Recurring Entries", "", "ZZZ", true, true);
                Control<TextBox>(form, "txtAccpacUser").Text = "ADMIN";
                Control<TextBox>(form, "txtAccpacPassword").Text = "ADMIN";
                // One sign-on covers every row and shows one box in total.
                Assert.Contains("succeeded", Assert.Single(Ui.Boxes(() => Click(form, "btnSourceSignonTest_Click"))));
                // A blank company name is filled in from the company record, while a name already
                // typed is kept.
                Assert.Equal("Sample Company Limited", grid.Rows[0].Cells[1].Value);
                Assert.Equal("Kept", grid.Rows[1].Cells[1].Value);
            });
        }

        [Fact]
        public void SettingsFileSavesAndOpensEveryFieldWithEncryptedPasswords()
        {
            Ui.Run(() =>
            {
                string file = TempFile("saved.xml");
                var form = NewForm();
                Control<TextBox>(form, "txtSettingsFile").Text = file;
                Control<TextBox>(form, "txtTaskName").Text = "Month End";
                Control<TextBox>(form, "txtAccpacUser").Text = "ADMIN";
                Control<TextBox>(form, "txtAccpacPassword").Text = "Sage300Secret";
                Control<TextBox>(form, "txtSMTPPassword").Text = "MailSecret";
                Control<TextBox>(form, "txtMailTo").Text = "ops@example.com";
                Control<CheckBox>(form, "chkSendMailTo").Checked = true;
                Control<DataGridView>(form, "dgRecurring").Rows.Add("SAMOLD", "Older", "A/P Recurring Payables", "A", "M", false, true);
                // UnloadForm is called before SaveSettings so the values typed above are what gets
                // written.
                Call(form, "UnloadForm");
                Call(form, "SaveSettings");
                string xml = File.ReadAllText(file);
                Assert.DoesNotContain("Sage300Secret", xml);
                // Neither password may appear as plain text in the XML.
                Assert.DoesNotContain("MailSecret", xml);

                var opened = NewForm();
                Control<TextBox>(opened, "txtSettingsFile").Text = file;
                // The file is read into settings first, and LoadForm then copies those settings
                // into the controls.
                Set(opened, "_settings", Call(opened, "ReadSettings"));
                Call(opened, "LoadForm");
                Assert.Equal("Month End", Control<TextBox>(opened, "txtTaskName").Text);
                Assert.Equal("Sage300Secret", Control<TextBox>(opened, "txtAccpacPassword").Text);
                Assert.Equal("MailSecret", Control<TextBox>(opened, "txtSMTPPassword").Text);
                Assert.Equal("ops@example.com", Control<TextBox>(opened, "txtMailTo").Text);
                Assert.True(Control<CheckBox>(opened, "chkSendMailTo").Checked);
                var row = Control<DataGridView>(opened, "dgRecurring").Rows[0];
                // All seven cells, the two checkbox values included, must come back in order.
                Assert.Equal(new object[] { "SAMOLD", "Older", "A/P Recurring Payables", "A", "M", false, true }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Control<TextBox>(opened, "txtDelay").Text = "";
                Control<TextBox>(opened, "txtSmtpPort").Text = "";
                // Blanking the delay and port on a freshly opened form is not treated as an
                // unsaved change, so closing shows no box.
                Assert.Empty(Ui.Boxes(() => Call(opened, "Form1_FormClosing", opened, closing)));
                Control<TextBox>(opened, "txtTaskName").Text = "Changed";
                // Once a real change is made, closing asks whether to save. Answering Cancel must
                // set Cancel on the same event arguments, which keeps the form open.
                Assert.Contains("Do you want to save them", Assert.Single(Ui.Boxes(() => Call(opened, "Form1_FormClosing", opened, closing), DialogResult.Cancel)));
                Assert.True(closing.Cancel);
            });
        }

        [Fact]
        public void RecurringGridUpperCasesAddsCompaniesChecksRangesAndSelects()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                var grid = Control<DataGridView>(form, "dgRecurring");
                var key = new KeyPressEventArgs('n');
                Call(form, "org_KeyPress", null, key);
                // The handler upper-cases the typed character in place on the event arguments.
                Assert.Equal('N', key.KeyChar);

                grid.Rows.Add("SAMLTD", "", "A/R Recurring Charges", "B", "A", true, false);
                // This event-args type has no public constructor, so it is built by reflection
                // with column 0, row 0 and the typed value NEWCO.
                var validating = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[] { 0, 0, "NEWCO" }, null);
                Call(form, "dgRecurring_CellValidating", grid, validating);
                Assert.Contains("NEWCO", ((DataGridViewComboBoxColumn)grid.Columns[0]).Items.Cast<object>());
                // A company typed that is not in the list is added to the column's items and set
                // on the row, and the name cell is cleared.
                Assert.Equal("NEWCO", grid.Rows[0].Cells[0].Value);
                Assert.Equal("", grid.Rows[0].Cells[1].Value);

                var row = new DataGridViewCellCancelEventArgs(0, 0);
                // The row ranges from B to A, so its start is greater than its end; the row is
                // refused and Cancel is set.
                Assert.Contains("cannot be greater than", Assert.Single(Ui.Boxes(() => Call(form, "dgRecurring_RowValidating", grid, row))));
                Assert.True(row.Cancel);

                var newRow = new DataGridViewRow();
                newRow.CreateCells(grid);
                Call(form, "dgRecurring_DefaultValuesNeeded", grid, new DataGridViewRowEventArgs(newRow));
                // A new row defaults to the A/R ledger in column 2.
                Assert.Equal("A/R Recurring Charges", newRow.Cells[2].Value);
                var edit = new DataGridViewCellCancelEventArgs(3, grid.NewRowIndex);
                Call(form, "dgRecurring_CellBeginEdit", grid, edit);
                // Editing column 3 on the new row is refused.
                Assert.True(edit.Cancel);

                grid.Rows.Add("SAMOLD", "", "A/R Recurring Charges", "", "Z", false, false);
                Click(form, "btnSelectAll_Click");
                // Select All and Select None both set column 6 on every row except the new-row
                // placeholder.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(true, r.Cells[6].Value));
                Click(form, "btnSelectNone_Click");
                Assert.All(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow), r => Assert.Equal(false, r.Cells[6].Value));
            });
        }

        [Fact]
        public void CreateScheduledTaskChecksItsSettingsFirst()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                Control<TextBox>(form, "txtSettingsFile").Text = "";
                // The checks run in order: settings file blank, then file missing, then job name
                // blank. Each one stops at the first failure with one box.
                Assert.Contains("cannot be blank", Assert.Single(Ui.Boxes(() => Click(form, "btnCreateScheduledTask_Click"))));
                Control<TextBox>(form, "txtSettingsFile").Text = TempFile("missing.xml");
                Assert.Contains("must exist", Assert.Single(Ui.Boxes(() => Click(form, "btnCreateScheduledTask_Click"))));
                string file = TempFile("task.xml");
                File.WriteAllText(file, "<SETTINGS />");
                Control<TextBox>(form, "txtSettingsFile").Text = file;
                Control<TextBox>(form, "txtTaskName").Text = "";
                Assert.Contains("'Job Name' cannot be blank", Assert.Single(Ui.Boxes(() => Click(form, "btnCreateScheduledTask_Click"))));
            });
        }

        [Fact]
        public void PrintPagesTheLogAndLogFilesNeedsItsFolder()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                var font = Control<TextBox>(form, "txtLog").Font;
                // The print reader is fed 100 numbered lines from memory, so the page break can be
                // found from the next line left to read.
                Set(form, "_readerLog", new StreamReader(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(string.Join("\n", Enumerable.Range(1, 100))))));
                using (var bitmap = new Bitmap(850, 1100))
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    var margins = new Rectangle(100, 100, 650, 300);
                    // Lines per page come from the margin height divided by the log font height,
                    // rounded up. At a height of 15 that is 300/15 = 20 lines, leaving "21" as the
                    // next line.
                    int linesPerPage = (int)Math.Ceiling(margins.Height / font.GetHeight(graphics));
                    var page = new PrintPageEventArgs(graphics, margins, new Rectangle(0, 0, 850, 1100), new PageSettings());
                    Call(form, "PrintTextFileHandler", null, page);
                    Assert.True(page.HasMorePages);
                    var reader = Get<StreamReader>(form, "_readerLog");
                    // The handler must have consumed exactly one page of lines, so the next unread
                    // line is one past that count.
                    Assert.Equal((linesPerPage + 1).ToString(), reader.ReadLine());
                    while (reader.ReadLine() != null) { }
                    // Once the reader is drained, the next page reports no more pages.
                    Call(form, "PrintTextFileHandler", null, page);
                    Assert.False(page.HasMorePages);
                }

                Control<TextBox>(form, "txtLog").Text = "";
                // An empty log box is refused before printing starts.
                Assert.Contains("nothing to print", Assert.Single(Ui.Boxes(() => Click(form, "btnPrint_Click"))));
                string folder = Get<string>(form, "LogFolder");
                // With the log folder gone, opening log files shows a message instead of an empty
                // folder.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                Assert.Contains("has not written any log files", Assert.Single(Ui.Boxes(() => Click(form, "btnLogFiles_Click"))));
            });
        }

        [Fact]
        public void HelpOffersTheUserGuideAboutAndCheckForUpdates()
        {
            Ui.Run(() =>
            {
                // The user guide path in user settings is relative to the program's folder.
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), (string)UserSettings["PathUserGuide"])));
                // AboutBox is created through reflection with its non-public constructor allowed.
                var about = (Form)Activator.CreateInstance(typeof(Form1).Assembly.GetType("AutomateRecurringEntries.AboutBox"), true);
                Assert.Equal("TEST-CLIENT-0001", Control<TextBox>(about, "txtClientID").Text);
                Assert.Equal("Sample Client Inc.", Control<TextBox>(about, "txtCompany").Text);
                Assert.Equal("7.4A", Control<TextBox>(about, "txtSystemManagerVersion").Text);
                Assert.Matches(@"^Build \d+ created on \d{4}/\d\d/\d\d$", Control<Label>(about, "lblBuildNumber").Text);

                // CheckForUpdates compares the build with the date it is given: the earlier date
                // reports a newer build, the later one reports the latest build.
                Assert.Contains("A newer build", new CheckForUpdates(new DateTime(2026, 1, 1)).Controls["lblResult"].Text);
                Assert.Contains("is the latest", new CheckForUpdates(new DateTime(2026, 12, 1)).Controls["lblResult"].Text);
            });
        }

        [Fact]
        public void WindowStateComesBackAndFallsBackOnScreen()
        {
            Ui.Run(() =>
            {
                var form = NewForm();
                UserSettings["WindowState"] = "Normal";
                UserSettings["Size"] = new Size(320, 240);
                UserSettings["Location"] = new Point(10, 20);
                // A saved normal state restores the exact size and location.
                Call(form, "RestoreFormState");
                Assert.Equal(new Size(320, 240), form.Size);
                Assert.Equal(new Point(10, 20), form.Location);

                // An X equal to the working area width puts the window just past the screen's
                // right edge.
                UserSettings["Location"] = new Point(Screen.PrimaryScreen.WorkingArea.Width, 20);
                Call(form, "RestoreFormState");
                // An off-screen location falls back to the top-left corner of the screen.
                Assert.Equal(new Point(0, 0), form.Location);
            });
        }
    }
}
