/*
 * Defines constant identifiers for a view addressed by the ROTOID string. It holds two key
 * numbers, integer field ids for a batch record, and the short codes stored in its batch type and
 * batch status fields. The IDX_ values are the integer ids that AccpacViewHandle.Field, GetValue
 * and PutValue accept.
 */
namespace AutomateRecurringEntries
{
    public class APIBC
    {
        public const string ROTOID = "AP0020";
        public const short KEY1 = 0;
        public const short KEY2 = 1;

        public const int IDX_CNTBTCH = 1;
        public const int IDX_DATEBTCH = 2;
        public const int IDX_BTCHDESC = 3;
        public const int IDX_CNTINVCENT = 4;
        public const int IDX_AMTENTR = 5;
        public const int IDX_BTCHTYPE = 6;
        public const int IDX_BTCHSTTS = 7;
        public const int IDX_INVCTYPE = 8;
        public const int IDX_CNTLSTITEM = 9;
        public const int IDX_POSTSEQNBR = 10;
        public const int IDX_NBRERRORS = 11;
        public const int IDX_DTELSTEDIT = 12;
        public const int IDX_SWPRINTED = 13;
        public const int IDX_SRCEAPPL = 14;
        public const int IDX_SWICT = 15;
        public const int IDX_PROCESSCMD = 16;

        /// <summary>
        /// Codes for the field at IDX_BTCHTYPE; they run from 1 to 6 without a break.
        /// </summary>
        public const short BTCHTYPE_Entered = 1;
        public const short BTCHTYPE_Imported = 2;
        public const short BTCHTYPE_Generated = 3;
        public const short BTCHTYPE_Recurring = 4;
        public const short BTCHTYPE_External = 5;
        public const short BTCHTYPE_Retainage = 6;

        /// <summary>
        /// Codes for the field at IDX_BTCHSTTS; the values skip 2 and 6, and only these five are
        /// named.
        /// </summary>
        public const short BTCHSTTS_Open = 1;
        public const short BTCHSTTS_Posted = 3;
        public const short BTCHSTTS_Deleted = 4;
        public const short BTCHSTTS_PostInProgress = 5;
        public const short BTCHSTTS_ReadyToPost = 7;
    }
}
