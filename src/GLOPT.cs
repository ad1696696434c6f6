/*
 * Gives the field numbers for the GL0005 options view as constants, so that option values can be
 * read by field ID.
 */
namespace AutomateRecurringEntries
{
  public class GLOPT
  {
    public const string ROTOID = "GL0005";  //  Options File
    // Field Number definitions
    public const int IDX_OPTIONID = 1;
    public const int IDX_PHONENBR = 2;
    public const int IDX_FAX = 3;
    public const int IDX_COMPANYID = 4;
    public const int IDX_CONTACT = 5;
    public const int IDX_CLOSESEG = 6;
    public const int IDX_ACCTSEG = 7;
    public const int IDX_ABRKDFLT = 8;
    public const int IDX_ABRKDELM = 9;
    public const int IDX_SWBTCHEDIT = 10;
    public const int IDX_SWPROVPST = 11;
    public const int IDX_SWPRTPBTCH = 12;
    public const int IDX_CODELOCK1 = 13;
    public const int IDX_CODELOCK2 = 14;
    public const int IDX_CODELOCK3 = 15;
    public const int IDX_CODELOCK4 = 16;
    public const int IDX_CODELOCK5 = 17;
    public const int IDX_LOCKFILL = 18;
    public const int IDX_SWQTY = 19;
    public const int IDX_QTYDEC = 20;
    public const int IDX_YRSHIST = 21;
    public const int IDX_YRACCTDEL = 22;
    /// <summary>
    /// The next batch number and the posting sequence numbers sit next to each other at 23, 24 and
    /// 25.
    /// </summary>
    public const int IDX_NEXTBTCHNO = 23;
    public const int IDX_PSTSQ = 24;
    public const int IDX_PROVPSTSQ = 25;
    public const int IDX_PJRNLPRGTO = 26;
    public const int IDX_BTCHPSTTO = 27;
    public const int IDX_JRNLPRGTO = 28;
    public const int IDX_YRCLSLST = 29;
    public const int IDX_YRLSTACTL = 30;
    public const int IDX_PRDNOPSTPR = 31;
    public const int IDX_YRNOPSTPR = 32;
    public const int IDX_REACCT = 33;
    public const int IDX_SWMC = 34;
    public const int IDX_DFLRATETYP = 35;
    public const int IDX_SWACCTGRP = 36;
    public const int IDX_SWPRVYRPST = 37;
    public const int IDX_YRSTRANDTL = 38;
    public const int IDX_HSTCLRACCT = 39;
    public const int IDX_RPACCT = 40;
    public const int IDX_SRCETYPE = 41;
    public const int IDX_SWUSESEC = 42;
    public const int IDX_SWDEFACCSS = 43;
    /// <summary>
    /// Numbering runs 1 through 43 without gaps, then jumps to 80 through 87. Use each value as
    /// given.
    /// </summary>
    public const int IDX_CURRENTYR = 80;
    public const int IDX_SWSTAGE = 81;
    public const int IDX_SEGSALD = 82;
    public const int IDX_STRUCTALD = 83;
    public const int IDX_LCKDFSCPER = 84;
    public const int IDX_SWICT = 85;
    public const int IDX_SWGS = 86;
    public const int IDX_GNLSSMTHD = 87;
    /// <summary>
    /// Unlike the constants above, this one has no IDX_ prefix. It is a plain int with the value
    /// 14.
    /// </summary>
    public const int ADJ_PERIOD = 14;
  }
}
