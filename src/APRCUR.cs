/*
 * Holds only compile-time constants for APRCUR: a ROTOID string, sixteen int IDX_ values numbered
 * 1 to 16 without a gap, and short values grouped by a prefix that matches an IDX_ name. The
 * SELECTBY_, STATUS_, SWDATEMETH_ and SWBTCHMETH_ groups each start at 0 and count up by one, so a
 * member's position in its group gives its value.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APRCUR
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0066";
        public const int IDX_DATERUN = 1;
        public const int IDX_MODE = 2;
        public const int IDX_SELECTBY = 3;
        public const int IDX_RECURRFROM = 4;
        public const int IDX_RECURRTO = 5;
        public const int IDX_VENIDFROM = 6;
        public const int IDX_VENIDTO = 7;
        public const int IDX_VENGRPFROM = 8;
        public const int IDX_VENGRPTO = 9;
        public const int IDX_SCHEDKEY = 10;
        public const int IDX_SCHEDLINK = 11;
        public const int IDX_STATUS = 12;
        public const int IDX_SWDATEMETH = 13;
        public const int IDX_SWBTCHMETH = 14;
        public const int IDX_DATEFORCED = 15;
        public const int IDX_BTCHAPPEND = 16;


        //Commands
        public const short SELECTBY_RecurringPayableCode = 0;
        public const short SELECTBY_VendorNumber = 1;
        public const short SELECTBY_VendorGroup = 2;
        public const short SELECTBY_ScheduleLink = 3;
        public const short SELECTBY_SpecificCode = 4;
        public const short STATUS_Processed = 0;
        public const short STATUS_PartiallyProcessed = 1;
        public const short STATUS_NotProcessed = 2;
        public const short STATUS_NotEligible = 3;
        public const short STATUS_Error = 4;
        public const short SWDATEMETH_RunDate = 0;
        public const short SWDATEMETH_NextDate = 1;
        public const short SWDATEMETH_ForceDate = 2;
        public const short SWBTCHMETH_FindBatch = 0;
        public const short SWBTCHMETH_NewBatch = 1;
        public const short SWBTCHMETH_AppendBatch = 2;
        /// <summary>
        /// LEN_RECURRFROM is the only LEN_ constant. Its value of 16 happens to equal
        /// IDX_BTCHAPPEND; its name, not its value, links it to IDX_RECURRFROM.
        /// </summary>
        public const short LEN_RECURRFROM = 16;
    } //APRCUR
} //AutomateRecurringEntries
