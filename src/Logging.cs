/*
 * Gathers progress and error messages for a run and sends them to up to three places: a
 * size-limited WinForms text box, a log file, and, through the static helpers, a message box or
 * the Windows Application event log. Each Append call prefixes errors and warnings and sets the
 * Errors and Warnings flags that ExitCode later turns into an exit code. It then indents the line
 * by Nesting, shows it on screen and adds it with a timestamp to the log file. The first file
 * write creates a file with a unique name under LogFilePath and stores its path in LogFileName, so
 * later writes go to the same file. Session error collections are drained through the same path,
 * and BinaryExponentialBackoff and ViewRecord use Append for retry waits and for tables of view
 * records.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AccpacCOMAPI;
using AutomateRecurringEntries.Properties;

namespace AutomateRecurringEntries
{
    public class Logging
    {
        // ReSharper disable once InconsistentNaming
        private TextBox _textBox;
        /// <summary>
        /// Numeric values returned by ExitCode, so the worst severity logged so far decides the
        /// process result.
        /// </summary>
        public enum ExitCodes
        {
            Success = 0,
            Notes = 1,
            Fail = 2,
        }

        [Obfuscation(Exclude = true)]
        public enum LogLevel
        {
            Summary,
            Detail,
        }

        /// <summary>
        /// Setting TextBox to null here goes through its setter, so the box starts detached and
        /// nothing is cleared.
        /// </summary>
        public Logging()
        {
            // ReSharper disable once UnusedVariable
            LogFileName = null; // forces properties to behave
            // ReSharper disable once UnusedVariable
            TextBox = null;     // forces properties to behave
            Level = LogLevel.Detail;
            Canceled = false;
            LastWaitTime = 0;
            Nesting = 0;
        }

        public LogLevel Level { get; set; }

        public int Nesting { get; set; }

        public string LogFileName { get; set; }

        public string LogFilePath { get; set; }

        public bool Canceled { get; set; }

        /// <summary>
        /// base delay, in minutes, for the retry backoff.
        /// </summary>
        public int Delay { get; set; }

        /// <summary>
        /// Cap, in the same minutes as Delay, on a single backoff wait; a previous wait that
        /// reached it ends the retries.
        /// </summary>
        public int MaximumDelay { get; set; }

        public TextBox TextBox
        {
            // ReSharper disable once InconsistentNaming
            get
            {
                return _textBox;
            }
            // Assigning a box clears its old contents, so each new attachment starts empty.
            set
            {
                _textBox = value;
                if (_textBox != null) _textBox.Clear();
            }
        }

        public bool Errors { get; set; }
        public bool Warnings { get; set; }

        /// <summary>
        /// Errors takes priority over Warnings: with both set the result is Fail (2); with only
        /// Warnings it is Notes (1); with neither it is Success (0).
        /// </summary>
        public ExitCodes ExitCode
        {
            get
            {
                if (Errors) return ExitCodes.Fail;
                return Warnings ? ExitCodes.Notes : ExitCodes.Success;
            }
        }

        /// <summary>
        /// For nice things like ...
        ///               Status: NOTE: Nothing to do...
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once UnusedAutoPropertyAccessor.Local
        // ReSharper disable once AutoPropertyCanBeMadeGetOnly.Local
        private string Indent
        {
            // Four spaces per nesting level; for example Nesting 2 gives eight spaces, and zero or
            // a negative value gives an empty string.
            get
            {
                string sIndentation = string.Empty;
                for (int i = 0; i < Nesting; i++) sIndentation += @"    ";
                return sIndentation;
            }
        }

        /// <summary>
        /// Only Error and Warning lines get a status prefix and pass through MapMessage; other
        /// entry types are written as given.
        /// </summary>
        public void Append(string line, EventLogEntryType entryType)
        {
            switch (entryType)
            {
                case EventLogEntryType.Error:
                    line = $"{Resources.STATUS_FAIL}: {MapMessage(line)}";
                    // These flags are never reset here, so one error anywhere in the run makes
                    // ExitCode report Fail.
                    Errors = true;
                    break;
                case EventLogEntryType.Warning:
                    line = $"{Resources.STATUS_WARNING}: {MapMessage(line)}";
                    Warnings = true;
                    break;
            }

            line = Indent + line;
            Screen(line);
            // With no LogFilePath the line goes only to the screen, because
            // CreateFileWithUniqueName throws on an empty path.
            if (string.IsNullOrEmpty(LogFilePath)) return;
            // The file is opened and closed on every call, so each line is on disk before the next
            // one is logged.
            using (FileStream fs = CreateFileWithUniqueName())
            {
                if (fs == null) return;
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine("{0:MM/dd/yy H:mm:ss} -  {1}", DateTime.Now, line);
                    sw.Flush();
                }
            }
        }

        public void Append(string line)
        {
            Append(line, EventLogEntryType.Information);
        }

        public void Append(string method, Exception ex)
        {
            Append(string.Format(Resources.ERROR_EXCEPTION, method, MapMessage(ex.Message)), EventLogEntryType.Error);
        }

        public void Append(AccpacSession session)
        {
            Append(session, null, null);
        }

        /// <summary>
        /// Session errors come first: the exception is reported only when there are no session
        /// errors, or no session.
        /// </summary>
        public void Append(AccpacSession session, string method, Exception exception)
        {
            try
            {
                if (session == null || session.Errors.Count == 0)
                {
                    if ((exception != null) && (method != null))
                        Append(method, exception);
                    else if (exception != null) Append(exception.Message, EventLogEntryType.Error);
                    return;
                }

                for (int i = 0; i < session.Errors.Count; i++)
                {
                    string sErrorMessage;
                    tagErrorPriority errorPriority;
                    string sErrorNumber, sErrorSource, sHelpFile;
                    int hHelpFileContext;
                    session.Errors.Get(i, out sErrorMessage, out errorPriority, out sErrorNumber, out sErrorSource, out sHelpFile, out hHelpFileContext);
                    // Warnings and informational entries keep their severity; every other
                    // priority, including unknown ones, counts as an error and sets Errors.
                    switch (errorPriority)
                    {
                        case tagErrorPriority.accpacErrHighest:
                        case tagErrorPriority.accpacErrTerminal:
                        case tagErrorPriority.accpacErrLowest:
                            Append(sErrorMessage, EventLogEntryType.Error);
                            break;
                        case tagErrorPriority.accpacErrInformational:
                            Append(sErrorMessage, EventLogEntryType.Information);
                            break;
                        case tagErrorPriority.accpacErrWarn:
                            Append(sErrorMessage, EventLogEntryType.Warning);
                            break;
                        default:
                            Append(sErrorMessage, EventLogEntryType.Error);
                            break;
                    }
                }
                // Clearing the collection after reporting keeps the same messages from being
                // logged again by a later call.
                session.Errors.Clear();
            }
            catch (Exception ex)
            {
                // A failure while reading the session errors is logged as an exception attributed
                // to "Append", without rethrowing.
                Append("Append", ex);
            }
        }

        public void Screen(string line)
        {
            // Without a box attached, screen output is silently dropped.
            if (TextBox == null) return;

            // The first line goes in without a leading newline, so the box never starts with an
            // empty line.
            if (TextBox.TextLength == 0)
            {
                TextBox.Text = line;
                TextBox.Refresh();
                Application.DoEvents();
                return;
            }
            if (LogFileName == null) line = Indent + line;

            // The unprefixed line is kept so it can be cut to size if the box has to be emptied
            // completely.
            string original = line;
            line = Environment.NewLine + line;
            long overflow = line.Length + TextBox.Text.Length;
            // Drops the oldest lines one at a time until the new line fits within MaxLength. If no
            // line break is left, the box is cleared and the line, without its leading newline, is
            // cut to MaxLength. For example, with MaxLength 10, a box holding "abc" and a
            // 12-character line, the box is emptied and only the first 10 characters are shown.
            while (overflow > TextBox.MaxLength)
            {
                int cr = TextBox.Text.IndexOf(Environment.NewLine, StringComparison.Ordinal);
                if (cr >= 0)
                {
                    TextBox.Text = TextBox.Text.Substring(cr + Environment.NewLine.Length);
                }
                else
                {
                    TextBox.Text = string.Empty;
                    line = original.Length > TextBox.MaxLength ? original.Substring(0, TextBox.MaxLength) : original;
                }

                overflow = line.Length + TextBox.Text.Length;
            }

            TextBox.AppendText(line);
            TextBox.Refresh();
            // Pumping messages lets the box repaint and lets a cancel click be handled during long
            // work on the UI thread.
            Application.DoEvents();
        }

        public void Screen(string method, Exception ex)
        {
            Screen(string.Format(Resources.ERROR_EXCEPTION, method, MapMessage(ex.Message)));
        }

        public void Screen(AccpacSession session)
        {
            Screen(session, null, null);
        }

        /// <summary>
        /// Works like the session overload of Append but writes only to the text box, so nothing
        /// reaches the log file and the Errors and Warnings flags are not changed.
        /// </summary>
        public void Screen(AccpacSession session, string method, Exception exception)
        {
            try
            {
                if (session == null || session.Errors.Count == 0)
                {
                    if ((exception != null) && (method != null))
                        Screen(method, exception);
                    else if (exception != null) Screen(exception.Message);
                    return;
                }

                for (int i = 0; i < session.Errors.Count; i++)
                {
                    Screen(session.Errors.Item(i));
                }
                session.Errors.Clear();
            }
            catch (Exception ex)
            {
                Screen("Screen", ex);
            }
        }

        /// <exception cref="Exception"></exception>
        /// <exception cref="DirectoryNotFoundException"></exception>
        /// <exception cref="DriveNotFoundException"></exception>
        private FileStream CreateFileWithUniqueName(int maxAttempts = 1024)
        {
            // Append checks the path before calling, so this guards other callers.
            if (string.IsNullOrEmpty(LogFilePath))
            {
                throw new Exception("Logfile path cannot be null, or blank.");
            }

            // caller dictated filename.
            if (LogFileName != null)
            {
                // A name already set, whether by the caller or by an earlier call, is reused in
                // append mode, so a run keeps writing to one file.
                return new FileStream(LogFileName, FileMode.Append, FileAccess.Write);
            }

            // generated filename.
            if (!Directory.Exists(LogFilePath))
            {
                Directory.CreateDirectory(LogFilePath);
            }
            // Timestamp names to the millisecond; on a clash, later attempts add " (1)", " (2)"
            // and so on before the extension.
            string defaultName = $"{DateTime.Now:yyyyMMddHHmmssfff}.log";

            string baseName = Path.GetFileNameWithoutExtension(defaultName);
            string extension = Path.GetExtension(defaultName);

            // A snapshot of existing full paths lets names already taken be skipped without trying
            // to open them.
            var existingFiles = new System.Collections.Generic.HashSet<string>(Directory.GetFiles(LogFilePath));

            for (int attempt = 0; attempt < maxAttempts; ++attempt)
            {
                string newName = attempt == 0 ? defaultName : string.Format("{0} ({1}){2}", baseName, attempt, extension);
                string newPathName = Path.Combine(LogFilePath, newName);
                if (!existingFiles.Contains(newPathName))
                {
                    try
                    {
                        // CreateNew fails if the file has appeared since the snapshot, and the
                        // IOException catch below then moves on to the next name.
                        var fileStream = new FileStream(newPathName, FileMode.CreateNew, FileAccess.Write);
                        // Storing the created path makes every later call append to this file
                        // instead of creating another one.
                        LogFileName = newPathName;
                        return fileStream;
                    }
                    catch (DirectoryNotFoundException) { throw; }
                    catch (DriveNotFoundException) { throw; }
                    catch (IOException) { }
                }
            }
            throw new Exception("Could not create unique filename in " + maxAttempts + " attempts");
        }

        /// <summary>
        /// GetCommandLineArgs includes the program path, so exactly one argument means a
        /// non-interactive run and any other count means interactive.
        /// </summary>
        public static bool Interactive => Environment.GetCommandLineArgs().Length != 2;

        public static void DisplayMessage(string message)
        {
            if (Interactive)
            {
                MessageBox.Show(MapMessage(message), Resources.MSG_TITLE_INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Non-interactive runs have no one to dismiss a dialog, so the message goes to the
                // event log.
                WriteToEventLog(message, EventLogEntryType.Information);
            }
        }

        public static void DisplayError(string error)
        {
            if (Interactive)
            {
                MessageBox.Show(MapMessage(error), Resources.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                WriteToEventLog(error, EventLogEntryType.Error);
            }
        }

        public static void DisplayException(string method, Exception ex)
        {
            DisplayError(string.Format(Resources.ERROR_EXCEPTION, method, MapMessage(ex.Message)));
        }

        /// <summary>
        /// Case-insensitive check for "protected memory"; a match replaces the whole message with a
        /// resource text formatted with the product name. A null message throws.
        /// </summary>
        public static string MapMessage(string sMessage)
        {
            if (sMessage.ToLowerInvariant().Contains("protected memory".ToLowerInvariant()))
            {
                return string.Format(Resources.MSG_PROTECT_THE_INNOCENT, System.Windows.Forms.Application.ProductName);
            }
            return sMessage;
        }

        public static void WriteToEventLog(string sEntry, EventLogEntryType entryType)
        {
            // Interactive runs show a dialog: Information as a message box, and Warning or any
            // other type as an error box. The Interactive checks in DisplayMessage and
            // DisplayError send the call on to a dialog without coming back here.
            if (Interactive)
            {
                if (entryType == EventLogEntryType.Information)
                {
                    DisplayMessage(sEntry);
                }
                else
                {
                    DisplayError(sEntry);
                }
            }
            else
            {
                // Failures to write the event log entry are ignored, so logging never ends the
                // run.
                try
                {
                    // ReSharper disable once UseObjectOrCollectionInitializer
                    EventLog eventLog = new EventLog();
                    // ReSharper disable once LocalizableElement
                    eventLog.Source = @"Application Error";
                    eventLog.WriteEntry(Application.ProductName + @" : " + sEntry, entryType);
                }
                catch
                {
                    // whatever.
                }
            }
        }

        /// <summary>
        /// Length of the previous backoff wait, compared with MaximumDelay to decide when to stop
        /// retrying.
        /// </summary>
        private int LastWaitTime { get; set; }

        public bool CancelButtonPressed
        {
            get
            {
                // Handles pending window messages first so a cancel click can set Canceled before
                // it is read.
                Application.DoEvents();
                return Canceled;
            }
        }

        /// <summary>
        /// Returns true after a full wait and false when canceled or when the previous wait already
        /// reached MaximumDelay. The delay doubles once per retry from Delay. For example, with
        /// Delay 1 and MaximumDelay 10, retries 1, 2 and 3 wait 2, 4 and 8 minutes; retry 4 wants
        /// 16 and is capped at 10; retry 5 logs an error and returns false.
        /// </summary>
        public bool BinaryExponentialBackoff(int retries)
        {
            int currentDelay = Delay;
            // A first retry resets the previous wait, so the same object can be used again for a
            // new sequence of retries.
            if (retries == 1) LastWaitTime = 0;
            for (int i = 1; i <= retries; i++) currentDelay += currentDelay;
            if (LastWaitTime >= MaximumDelay)
            {
                Append(string.Format(Resources.MSG_MAXIMUM_WAIT_TIME, MaximumDelay), EventLogEntryType.Error);
                return false;
            }
            if (currentDelay > MaximumDelay) currentDelay = MaximumDelay;
            LastWaitTime = currentDelay;

            Append(string.Format(Resources.MSG_WAITING, currentDelay));
            // Sleeps in one-second steps, 60 per minute, and checks for cancel after each step, so
            // a cancel takes effect within about a second.
            for (int i = 1; i <= currentDelay; i++)
            {
                for (int j = 1; j <= 60; j++)
                {
                    System.Threading.Thread.Sleep(1000);
                    if (CancelButtonPressed) return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes one view record as fixed-width columns, with an optional heading and underline.
        /// titles and idxs must have the same length. A column whose width works out to zero is
        /// left out of the heading and the row.
        /// </summary>
        public void ViewRecord(AccpacView v, string[] titles, int[] idxs, bool bTitle)
        {
            int[] lengths = new int[titles.Length];
            if (titles.Length != idxs.Length)
            {
                throw new Exception("The number of title columns is not equal to the number of view indexes.");
            }
            try
            {
                for (int i = 0; i < lengths.Length; i++)
                {
                    // Width comes from the field's presentation type: character size for text, the
                    // longer of the min and max value strings for other plain fields, and the
                    // longest presentation string for list fields. Dates, non-character mask
                    // fields and other presentation types get zero, so they are hidden.
                    switch (v.Fields.FieldByID(idxs[i]).PresentationType)
                    {
                        case tagFieldPresentationTypeEnum.accpacPresentationTypeA:
                            switch (v.Fields.FieldByID(idxs[i]).Type)
                            {
                                case tagFieldTypeEnum.accpacCharacter:
                                    lengths[i] = v.Fields.FieldByID(idxs[i]).Size;
                                    break;
                                case tagFieldTypeEnum.accpacDate:
                                    lengths[i] = 0;
                                    break;
                                default:
                                    lengths[i] = v.Fields.FieldByID(idxs[i]).MaxValue.ToString().Length > v.Fields.FieldByID(idxs[i]).MinValue.ToString().Length ? v.Fields.FieldByID(idxs[i]).MaxValue.ToString().Length : v.Fields.FieldByID(idxs[i]).MinValue.ToString().Length;
                                    break;
                            }
                            break;
                        case tagFieldPresentationTypeEnum.accpacPresentationTypeM:
                            if (v.Fields.FieldByID(idxs[i]).Type == tagFieldTypeEnum.accpacCharacter)
                            {
                                lengths[i] = v.Fields.FieldByID(idxs[i]).Size;
                            }
                            else
                            {
                                lengths[i] = 0;
                            }
                            break;
                        case tagFieldPresentationTypeEnum.accpacPresentationTypeL:
                            {
                                AccpacViewFieldPresentsStrings presentationStrings = v.Fields.FieldByID(idxs[i]).PresentationStrings;
                                for (int j = 0; j < presentationStrings.Count; j++)
                                {
                                    if (presentationStrings.String[j].Length > lengths[i])
                                    {
                                        lengths[i] = presentationStrings.String[j].Length;
                                    }
                                }
                                break;
                            }
                    }
                    // A title widens only columns that will be shown, so a long title cannot bring
                    // back a hidden column.
                    if (lengths[i] > 0 && titles[i].Length > lengths[i])
                    {
                        lengths[i] = titles[i].Length;
                    }
                }

                if (bTitle)
                {
                    StringBuilder title = new StringBuilder();
                    StringBuilder underScore = new StringBuilder();
                    for (int i = 0; i < titles.Length; i++)
                    {
                        if (lengths[i] > 0)
                        {
                            // Two spaces between columns, with no separator before the first
                            // visible one.
                            if (title.Length > 0)
                            {
                                title.Append("  ");
                                underScore.Append("  ");
                            }
                            title.Append(titles[i].PadRight(lengths[i]));
                            underScore.Append(new string('_', lengths[i]));
                        }
                    }
                    Append(title.ToString());
                    Append(underScore.ToString());
                }
                StringBuilder line = new StringBuilder();
                for (int i = 0; i < idxs.Length; i++)
                {
                    if (lengths[i] > 0)
                    {
                        string sValue = string.Empty;
                        switch (v.Fields.FieldByID(idxs[i]).PresentationType)
                        {
                            case tagFieldPresentationTypeEnum.accpacPresentationTypeA:
                            case tagFieldPresentationTypeEnum.accpacPresentationTypeM:
                                sValue = v.Fields.FieldByID(idxs[i]).Value.ToString();
                                break;
                            case tagFieldPresentationTypeEnum.accpacPresentationTypeL:
                                // List fields show their presentation text rather than the stored
                                // value.
                                sValue = v.Fields.FieldByID(idxs[i]).PresentationStrings.FieldString;
                                break;
                        }
                        if (line.Length > 0) line.Append("  ");
                        line.Append(sValue.PadRight(lengths[i]));
                    }
                }
                if (line.Length > 0) Append(line.ToString());
            }
            catch (Exception ex)
            {
                // Errors go through the session overload, so the view's pending session errors are
                // reported instead of the exception when there are any.
                Append(v.Session, "ViewRecord", ex);
            }
        }

        public string LogFileContents
        {
            get
            {
                // Empty until the first write has created or chosen a log file.
                if (string.IsNullOrEmpty(LogFileName))
                {
                    return string.Empty;
                }
                StringBuilder builder = new StringBuilder();
                using (StreamReader streamReader = new StreamReader(LogFileName))
                {
                    string line;
                    // Reading line by line and using AppendLine rewrites every line ending, and
                    // the last line, with Environment.NewLine.
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        builder.AppendLine(line);
                    }
                }
                return builder.ToString();
            }
        }
    }
}
