/*
 * Holds only compile-time constants for APIBS: a ROTOID string, a single short KEY1 of 0, and nine
 * int IDX_ values numbered 1 to 9 without a gap.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APIBS
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0023";
        public const short KEY1 = 0;
        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        public const int IDX_CNTPAYM = 3;
        public const int IDX_DATEDUE = 4;
        public const int IDX_AMTDUE = 5;
        public const int IDX_DATEDISC = 6;
        public const int IDX_AMTDISC = 7;
        public const int IDX_AMTDUEHC = 8;
        public const int IDX_AMTDISCHC = 9;
    } //APIBS
} //AutomateRecurringEntries
