namespace AutomateRecurringEntries
{
  /// <summary>
  /// Field numbers and option codes for the GL recurring entry processing view.
  /// </summary>
  public class GLCRE
  {
    public const string ROTOID = "GL0043"; // Recurring Entry Processing
    // Field Numbers
    public const int IDX_DATERUN = 1;
    public const int IDX_MODE = 2;
    public const int IDX_SELECTBY = 3;
    public const int IDX_RECFROM = 4;
    public const int IDX_RECTO = 5;
    public const int IDX_SCHEDKEY = 6;
    public const int IDX_SCHEDLINK = 7;
    public const int IDX_STATUS = 8;
    public const int IDX_SWBTCHMETH = 9;
    public const int IDX_BTCHAPPEND = 10;
    //Select by fields
    public const short SELECTBY_RecurringEntryCode = 0; //By Recurring Entry Code
    public const short SWBTCHMETH_NewBatch = 1; //Use New Batches
    public const short STATUS_Processed = 0; //Processed
    /// <summary>
    /// Recurring entry codes are at most 16 characters.
    /// </summary>
    public const short LEN_RECFROM = 16; //Recurring From Code

  }
}
