/*
 * Holds the field numbers, the batch ID length and the status and type codes for the GL0008 batch
 * view. Other code uses them to read batch records and test their state.
 */
using System;

namespace AutomateRecurringEntries
{
  public class GLBCTL
  {
    public const string ROTOID = "GL0008"; // Batches

    // Field Numbers
    public const int IDX_BATCHID = 1;
    public const int IDX_ACTIVESW = 2;
    public const int IDX_BTCHDESC = 3;
    public const int IDX_SRCELEDGR = 4;
    public const int IDX_DATECREAT = 5;
    public const int IDX_DATEEDIT = 6;
    public const int IDX_BATCHTYPE = 7;
    public const int IDX_BATCHSTAT = 8;
    public const int IDX_POSTNGSEQ = 9;
    public const int IDX_DEBITTOT = 10;
    public const int IDX_CREDITTOT = 11;
    public const int IDX_QTYTOTAL = 12;
    public const int IDX_ENTRYCNT = 13;
    public const int IDX_NEXTENTRY = 14;
    public const int IDX_ERRORCNT = 15;
    public const int IDX_ORIGSTATUS = 16;
    public const int IDX_SWPRINTED = 17;
    public const int IDX_SWICT = 18;
    public const int IDX_SWRVRECOG = 19;
    /// <summary>
    /// The numbering skips from 19 to 25, so these IDs cannot be found by counting from the fields
    /// above.
    /// </summary>
    public const int IDX_ELIGOPEN = 25;
    public const int IDX_ELIGDEL = 26;
    public const int IDX_ELIGPOST = 27;
    public const int IDX_ELIGPRINT = 28;
    public const int IDX_ELIGPVPST = 29;
    public const int IDX_RDYTOPOST = 30;
    public const int IDX_GSSTATUS = 31;
    public const int IDX_PROCESSCMD = 32;

    /// <summary>
    /// A batch ID is 6 characters long.
    /// </summary>
    public const int LEN_BATCHID = 6;

    //Batch Status fields
    public const string BATCHSTAT_Open = "1"; //Open
    /// <summary>
    /// Batch status codes are one-character strings and include "A". Compare them as strings, never
    /// as numbers.
    /// </summary>
    public const string BATCHSTAT_ProvPosted = "6"; //Provisionally Posted
    public const string BATCHSTAT_PostInProgress = "8"; //Posting in Progress
    public const string BATCHSTAT_ReadyToPost = "9"; //Ready to Post
    public const string BATCHSTAT_ProvPostInProgress = "A"; //Provis. Posting in Progress

    //Bacth Type fields
    public const string BATCHTYPE_Imported = "3";
    /// <summary>
    /// Batch type codes are strings too, so they are matched by text equality against the BATCHTYPE
    /// field.
    /// </summary>
    public const string BATCHTYPE_Recurring = "5";
  }
}
