/*
 * Holds only compile-time constants for APP01: a ROTOID string, one short KEY1 of 0, and int IDX_
 * values. The values run 1 to 12 and then 37 to 47, with no gap inside either run, so 13 through
 * 36 have no named constant here.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APP01
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0001";
        public const short KEY1 = 0;
        public const int IDX_IDP01 = 1;
        public const int IDX_DATELASTMN = 2;
        public const int IDX_SWMULTCURN = 3;
        public const int IDX_SWEDITIMPT = 4;
        public const int IDX_SWFRCLST = 5;
        public const int IDX_CNTARCVDAY = 6;
        public const int IDX_SWEDITVNDR = 7;
        public const int IDX_CODETAXVND = 8;
        public const int IDX_CODECLDRVN = 9;
        public const int IDX_CODEPERDVN = 10;
        public const int IDX_SWBNKVNDR = 11;
        public const int IDX_CMNTDAYS = 12;
        /// <summary>
        /// IDX_CNTRVALSEQ starts the second run at 37 rather than 13, so an index in this class
        /// cannot be found by counting entries.
        /// </summary>
        public const int IDX_CNTRVALSEQ = 37;
        public const int IDX_NAMECTAC = 38;
        public const int IDX_TEXTPHON = 39;
        public const int IDX_TEXTFAX = 40;
        public const int IDX_SWKEEPDTLS = 41;
        public const int IDX_SWACCUVNDR = 42;
        public const int IDX_SWCALCTAX = 43;
        public const int IDX_SWEDITSUB = 44;
        public const int IDX_SWTXBSECTL = 45;
        public const int IDX_SWTXCTLRC = 46;
        public const int IDX_SWTXDTLCLS = 47;
    } //APP01
} //AutomateRecurringEntries
