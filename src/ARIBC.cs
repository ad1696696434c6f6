/*
 * Holds only compile-time constants for ARIBC: a ROTOID string, two short KEY values from 0,
 * fifteen int IDX_ values numbered 1 to 15 without a gap, and three short command values.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class ARIBC
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AR0031";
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
        public const int IDX_PROCESSCMD = 15;


        //Commands
        public const short BTCHTYPE_Recurring = 3;
        public const short BTCHSTTS_Open = 1;
        public const short BTCHSTTS_ReadyToPost = 7;
    } //ARIBC
} //AutomateRecurringEntries
