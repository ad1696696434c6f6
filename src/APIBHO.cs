/*
 * Holds only compile-time constants for APIBHO: one ROTOID string, two short KEY values from 0,
 * and int IDX_ values from 1. Its IDX_ list has APIBDO's names minus IDX_CNTLINE, so each entry
 * from IDX_OPTFIELD to IDX_SWSET is one lower than there; for example IDX_SWSET is 10 here and 11
 * in APIBDO. From IDX_VALINDEX at 20 on, both lists agree.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APIBHO
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0402";
        public const short KEY1 = 0;
        public const short KEY2 = 1;
        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        public const int IDX_OPTFIELD = 3;
        public const int IDX_VALUE = 4;
        public const int IDX_TYPE = 5;
        public const int IDX_LENGTH = 6;
        public const int IDX_DECIMALS = 7;
        public const int IDX_ALLOWNULL = 8;
        public const int IDX_VALIDATE = 9;
        public const int IDX_SWSET = 10;
        public const int IDX_VALINDEX = 20;
        public const int IDX_VALIFTEXT = 21;
        public const int IDX_VALIFMONEY = 22;
        public const int IDX_VALIFNUM = 23;
        public const int IDX_VALIFLONG = 24;
        public const int IDX_VALIFBOOL = 25;
        public const int IDX_VALIFDATE = 26;
        public const int IDX_VALIFTIME = 27;
        public const int IDX_FDESC = 28;
        public const int IDX_VDESC = 29;
    } //APIBHO
} //AutomateRecurringEntries
