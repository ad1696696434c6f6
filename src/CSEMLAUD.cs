/*
 * Writes one record to the Sage 300 email log view for each email sent through Chilkat, but only
 * when an active CS application at version "74A" or later is found. Log is the only public entry
 * point. It checks its inputs, opens the log view, takes a new ID from the sequence view, fills
 * every field from the Email and MailMan objects, and inserts the record. Recipient and attachment
 * lists are joined with ";" and cut off at the field lengths below. Every failure ends quietly
 * with nothing logged, and the view is always closed.
 */
using System;
using System.Windows.Forms;
using AccpacCOMAPI;
using Chilkat;
using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
  public class CSEMLAUD
  {
    /// <summary>
    /// Log opens this view and inserts the record into it.
    /// </summary>
    public const string ROTOID = "CS0025"; //  Email Log File

    // Key Number definitions
    public const short KEY1 = 0; //Email ID

    // Field Number definitions
    public const int IDX_EMAILID = 1;
    public const int IDX_SRCEAPPL = 2;
    public const int IDX_SRCETYPE = 3;
    public const int IDX_SRCLABEL = 4;        //Module/Task description
    public const int IDX_SUBJECT = 5;

    public const int IDX_TOEMAIL = 6;
    public const int IDX_CCEMAIL = 7;
    public const int IDX_BCCEMAIL = 8;
    public const int IDX_FROMEMAIL = 9;

    public const int IDX_CREATEDBY = 10;
    public const int IDX_CREATEDATE = 11;
    public const int IDX_CREATETIME = 12;

    public const int IDX_SENTDATE = 13;
    public const int IDX_SENTTIME = 14;

    public const int IDX_STATUS = 15;
    public const int IDX_ATTEMPTS = 16;

    public const int IDX_ERRORCODE = 17;
    public const int IDX_ERRORMSG = 18;

    public const int IDX_NUMATTACH = 19;
    public const int IDX_NAMEATTACH = 20;
    /// <summary>
    /// This field is written only when the send failed, and it holds the latest message from the
    /// session's error list.
    /// </summary>
    public const int IDX_DISERRMSG = 50;

    // Lengths
    public const int LEN_TOEMAIL = 50;
    /// <summary>
    /// These lengths cap the joined address lists. Addresses that no longer fit are left out, and
    /// none are cut in half.
    /// </summary>
    public const int LEN_CCEMAIL = 50;
    public const int LEN_BCCEMAIL = 50;
    public const int LEN_NAMEATTACH = 255;
    /////////////////////////////////////////////////////////////////
    //
    //Source Type fields
    public const short SRCETYPE_Other = 0;  //Other
    //Status fields
    public const short STATUS_Sent = 2; //Sent
    /// <summary>
    /// Log writes only these two status values, and it picks one by checking
    /// MailMan.SmtpFailReason.
    /// </summary>
    public const short STATUS_Failed = 3; //Failed

    // Returns False if Sage 300 version is earlier than 2015
    // (Email Logging started with version 2015).
    private static bool IsEmailAuditActive(AccpacLink accpacLink)
    {
      //Must be 2015 (74A) or later

      if (accpacLink == null)
        return false;

      // Any exception while reading the active-application list counts as "not active", so Log
      // then writes nothing.
      try
      {
        AccpacActiveApp ClientAppList;
        ClientAppList = accpacLink.CompanyDbLink.GetActiveApp();
        for (int i = 0; i < ClientAppList.Count; i++)
        {
          if (ClientAppList[i] != null)
            if (!String.IsNullOrEmpty(ClientAppList[i].PgmID) &&
                !String.IsNullOrEmpty(ClientAppList[i].Selector) &&
                !String.IsNullOrEmpty(ClientAppList[i].PgmVer))
            {
              // This is an ordinal string comparison, so "74B" and "75A" pass while "73Z" fails.
              if (ClientAppList[i].PgmID.Equals("CS") &&
                  String.Compare(ClientAppList[i].PgmVer, "74A", StringComparison.Ordinal) >= 0)
              {
                return true;
              }
            }
        }
      }
      catch
      {
      }
      return false;
    }

    // Gets the next ID number for the log file entry
    private static int EmailId(AccpacLink accpacLink)
    {
      // This view is the sequence view that CSSEQN describes. It is opened here on its own, apart
      // from the log view that Log holds open.
      const string ROTOID_AUDITID = "CS0020"; //Email ID
      const int KEYFIELD_EmailID = 1;
      AccpacView view = null;
      try
      {
        accpacLink.CompanyDbLink.OpenView(ROTOID_AUDITID, out view);

        // Putting 1 in the key field picks the sequence row that holds the email ID counter before
        // it is read.
        view.Fields.FieldByID(CSSEQN.IDX_KEYFIELD).PutWithoutVerification(KEYFIELD_EmailID);

        // Up to 1000 read-then-update tries are made. A failed Update goes back to a fresh Read,
        // so the counter is re-read each time.
        for (int ctr = 0; ctr < 1000; ctr++)
        {
          if (view.Read())
          {
            // Worked example: if the stored next number is 41, the code writes 42 and returns 41.
            // The caller gets the value that was current, and the row moves on by one.
            int nextId = Convert.ToInt32(view.Fields.FieldByID(CSSEQN.IDX_NEXTSEQUEN).Value);
            try
            {
              nextId++;
              view.Fields.FieldByID(CSSEQN.IDX_NEXTSEQUEN).PutWithoutVerification(nextId);
              view.Update();
              nextId--;
              return nextId;
            }
            catch
            {
              // Maybe someone else updated this value between the "Read" and "Update" so we try the read again.
            }
          }
          else
            return -1;
        }
      }
      catch
      {
      }
      finally
      {
        if (view != null)
          view.Close();
      }
      // -1 is returned when every try fails or an exception is thrown, and Log treats a negative
      // ID as "do not log".
      return -1;
    }

    // Appends the value unless that would exceed the maximum length
    private static string AppendEmailString(string sStrings, string sValue, int iLength, out bool bContinue)
    {
      // The flag is true by default, so skipping a blank value never stops the caller's loop.
      bContinue = true;
      if (String.IsNullOrWhiteSpace(sValue))
        return sStrings;
      // The first value is returned trimmed, with no separator and no length check.
      if (String.IsNullOrWhiteSpace(sStrings))
        return sValue.Trim();

      // The +1 counts the ";" separator. Example: 20 chars + 25 chars + 1 = 46, which fits in 50.
      // But 30 + 25 + 1 = 56 does not fit, so the list is returned unchanged.
      if (sStrings.Length + sValue.Length + 1 > iLength)
      {
        bContinue = false;
        return sStrings; //Cannot append - would exceed max field length;
      }

      sStrings = sStrings + ";" + sValue.Trim();
      return sStrings;
    }

    #region To, CC, BCC, attachments

    /// <summary>
    /// Addresses are joined in index order. The loop stops at the first one that does not fit, so
    /// any later, shorter addresses are dropped too.
    /// </summary>
    private static string EmailTo(Chilkat.Email email)
    {
      if (email.NumTo == 0)
        return String.Empty;

      string sAllEmails = String.Empty;
      for (int i = 0; i < email.NumTo; i++)
      {
        bool bContinue;
        sAllEmails = AppendEmailString(sAllEmails, email.GetToAddr(i), LEN_TOEMAIL, out bContinue);
        if (!bContinue)
          break;
      }

      return sAllEmails;
    }

    private static string EmailCc(Chilkat.Email email)
    {
      if (email.NumCC == 0)
        return String.Empty;

      string sAllEmails = String.Empty;
      for (int i = 0; i < email.NumCC; i++)
      {
        bool bContinue;
        sAllEmails = AppendEmailString(sAllEmails, email.GetCcAddr(i), LEN_CCEMAIL, out bContinue);
        if (!bContinue)
          break;
      }

      return sAllEmails;
    }

    private static string EmailBcc(Chilkat.Email email)
    {
      if (email.NumBcc == 0)
        return String.Empty;

      string sAllEmails = String.Empty;
      for (int i = 0; i < email.NumBcc; i++)
      {
        bool bContinue;
        sAllEmails = AppendEmailString(sAllEmails, email.GetBccAddr(i), LEN_BCCEMAIL, out bContinue);
        if (!bContinue)
          break;
      }

      return sAllEmails;
    }

    private static string EmailAttachments(Chilkat.Email email)
    {
      if (email.NumAttachments == 0)
        return String.Empty;
      string sAllFilenames = String.Empty;
      for (int i = 0; i < email.NumAttachments; i++)
      {
        bool bContinue;
        // Attachment file names get the larger 255-character limit. The count field further down
        // still records the full NumAttachments, even when some names were dropped here.
        sAllFilenames = AppendEmailString(sAllFilenames, email.GetAttachmentFilename(i), LEN_NAMEATTACH, out bContinue);
        if (!bContinue)
          break;
      }
      return sAllFilenames;
    }
    #endregion To, CC, BCC, attachments

    /// <summary>
    /// Records one send attempt. Call it after MailMan has tried to send, because the status comes
    /// from MailMan's SMTP result.
    /// </summary>
    public static void Log(AccpacLink accpacLink, MailMan mailMan, Chilkat.Email email)
    {
      // Open Email Log file
      AccpacView view = null;

      try
      {
        if (accpacLink == null)
          return;
        // The version check comes before the other guards, so on older systems nothing is opened
        // at all.
        if (!IsEmailAuditActive(accpacLink))
          return;
        if (mailMan == null)
          return;
        if (email == null)
          return;

        // This data is assembled the same as the email
        if (email.NumTo == 0)
          return;


        // The log view is opened before the ID is taken. If EmailId then returns -1, the finally
        // block still closes this view.
        accpacLink.CompanyDbLink.OpenView(ROTOID, out view);

        int iID = EmailId(accpacLink);
        if (iID < 0)
          return;

        // The record is cleared first, so fields that are not set below (error fields on success)
        // keep their defaults.
        view.RecordClear();
        view.Fields.FieldByID(IDX_EMAILID).PutWithoutVerification(iID);
        view.Fields.FieldByID(IDX_SRCEAPPL).PutWithoutVerification(accpacLink.Session.AppID);
        view.Fields.FieldByID(IDX_SRCETYPE).PutWithoutVerification(CSEMLAUD.SRCETYPE_Other);
        view.Fields.FieldByID(IDX_SUBJECT).PutWithoutVerification(email.Subject);
        view.Fields.FieldByID(IDX_SRCLABEL).PutWithoutVerification(Application.ProductName);
        view.Fields.FieldByID(IDX_FROMEMAIL).PutWithoutVerification(email.FromAddress);

        view.Fields.FieldByID(IDX_TOEMAIL).PutWithoutVerification(EmailTo(email));
        view.Fields.FieldByID(IDX_CCEMAIL).PutWithoutVerification(EmailCc(email));
        view.Fields.FieldByID(IDX_BCCEMAIL).PutWithoutVerification(EmailBcc(email));

        // DateTime.Now is read separately for each date and time field. Created and sent are
        // stamped with the same moment, because this runs after the send.
        view.Fields.FieldByID(CSEMLAUD.IDX_CREATEDATE).PutWithoutVerification(DateTime.Now);
        view.Fields.FieldByID(CSEMLAUD.IDX_CREATETIME).PutWithoutVerification(DateTime.Now);
        view.Fields.FieldByID(CSEMLAUD.IDX_CREATEDBY).PutWithoutVerification(accpacLink.UserId);

        view.Fields.FieldByID(CSEMLAUD.IDX_SENTDATE).PutWithoutVerification(DateTime.Now);
        view.Fields.FieldByID(CSEMLAUD.IDX_SENTTIME).PutWithoutVerification(DateTime.Now);

        if (mailMan.SmtpFailReason.Equals("SUCCESS", StringComparison.OrdinalIgnoreCase))
        {
          view.Fields.FieldByID(CSEMLAUD.IDX_STATUS).PutWithoutVerification(CSEMLAUD.STATUS_Sent);
        }
        else
        {
          view.Fields.FieldByID(CSEMLAUD.IDX_STATUS).PutWithoutVerification(CSEMLAUD.STATUS_Failed);

          // The error code and reason come straight from MailMan's last SMTP status and its fail
          // reason.
          view.Fields.FieldByID(CSEMLAUD.IDX_ERRORCODE).PutWithoutVerification(mailMan.LastSmtpStatus);
          view.Fields.FieldByID(CSEMLAUD.IDX_ERRORMSG).PutWithoutVerification(mailMan.SmtpFailReason);
          if (accpacLink.Session.Errors.Count > 0)
          {
            // Index Count - 1 picks the newest error in the session's list. Only its message text
            // is kept.
            accpacLink.Session.Errors.Get(accpacLink.Session.Errors.Count - 1, out var sMessage, out var _, out var _, out var _, out var _, out var _);
            view.Fields.FieldByID(CSEMLAUD.IDX_DISERRMSG).PutWithoutVerification(sMessage);
          }
        }


        // Attempts is always 1, because each call writes a new record and never updates an old
        // one.
        view.Fields.FieldByID(CSEMLAUD.IDX_ATTEMPTS).PutWithoutVerification(1);

        view.Fields.FieldByID(CSEMLAUD.IDX_NUMATTACH).PutWithoutVerification(email.NumAttachments);
        view.Fields.FieldByID(CSEMLAUD.IDX_NAMEATTACH).PutWithoutVerification(EmailAttachments(email));

        // Insert logged email to CS0025
        view.Insert();
        return;
      }
      catch
      {
      }
      finally
      {
        // The finally block runs on the early returns as well, after the view is opened.
        if (view != null)
          view.Close();
      }
    }
  }
}
