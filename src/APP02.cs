/*
 * Holds only compile-time constants for APP02: a ROTOID string, one short KEY1 of 0, and int IDX_
 * values in two gap-free runs, 1 to 7 and 32 to 38.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APP02
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0002";
        public const short KEY1 = 0;
        public const int IDX_RECID02 = 1;
        public const int IDX_DATELASTMN = 2;
        public const int IDX_INVCBTCH = 3;
        public const int IDX_VCHRNBR = 4;
        public const int IDX_SWALOWDISC = 5;
        public const int IDX_SWUSE1099 = 6;
        public const int IDX_CLASLABEL = 7;
        /// <summary>
        /// Numbers 8 to 31 are unused, so IDX_CNTNEXTINV is 32, not 8.
        /// </summary>
        public const int IDX_CNTNEXTINV = 32;
        public const int IDX_SWCOAWARN = 33;
        public const int IDX_SWPOSTPRNT = 34;
        public const int IDX_SWALOWIVED = 35;
        public const int IDX_SWEDIT1099 = 36;
        public const int IDX_SW1099COPY = 37;
        public const int IDX_SWDATEBUS = 38;
    } //APP02
} //AutomateRecurringEntries
