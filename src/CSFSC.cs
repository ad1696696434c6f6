/*
 * Gives the field numbers of the CS0002 fiscal calendar view, one year per record, as named
 * integer constants. Other code uses them to reach fields by ID instead of by name.
 */
namespace AutomateRecurringEntries
{
  public class CSFSC
  {
    public const string ROTOID = "CS0002";  //  Financial Schedule
    // Field Number definitions
    public const int IDX_FSCYEAR = 1;
    public const int IDX_PERIODS = 2;
    public const int IDX_QTR4PERD = 3;
    public const int IDX_ACTIVE = 4;
    /// <summary>
    /// The begin dates for periods 1 to 13 are consecutive, so the field for period n is
    /// IDX_BGNDATE1 + n - 1 (period 3 is 7).
    /// </summary>
    public const int IDX_BGNDATE1 = 5;
    public const int IDX_BGNDATE2 = 6;
    public const int IDX_BGNDATE3 = 7;
    public const int IDX_BGNDATE4 = 8;
    public const int IDX_BGNDATE5 = 9;
    public const int IDX_BGNDATE6 = 10;
    public const int IDX_BGNDATE7 = 11;
    public const int IDX_BGNDATE8 = 12;
    public const int IDX_BGNDATE9 = 13;
    public const int IDX_BGNDATE10 = 14;
    public const int IDX_BGNDATE11 = 15;
    public const int IDX_BGNDATE12 = 16;
    public const int IDX_BGNDATE13 = 17;
    /// <summary>
    /// The end dates follow straight on, so the end of period n is IDX_ENDDATE1 + n - 1 (period 3
    /// is 20).
    /// </summary>
    public const int IDX_ENDDATE1 = 18;
    public const int IDX_ENDDATE2 = 19;
    public const int IDX_ENDDATE3 = 20;
    public const int IDX_ENDDATE4 = 21;
    public const int IDX_ENDDATE5 = 22;
    public const int IDX_ENDDATE6 = 23;
    public const int IDX_ENDDATE7 = 24;
    public const int IDX_ENDDATE8 = 25;
    public const int IDX_ENDDATE9 = 26;
    public const int IDX_ENDDATE10 = 27;
    public const int IDX_ENDDATE11 = 28;
    public const int IDX_ENDDATE12 = 29;
    public const int IDX_ENDDATE13 = 30;
    public const int IDX_STATUSADJ = 31;
    public const int IDX_STATUSCLS = 32;
    /// <summary>
    /// The numbering jumps from 32 to 60 here. These IDs must be used as given and not worked out
    /// from their position.
    /// </summary>
    public const int IDX_PROCESSCMD = 60;
    public const int IDX_GOTPGM = 61;
    public const int IDX_PGMDESC = 62;
    /////////////////////////////////////////////////////////////////
  }
}
