/*
 * Holds only compile-time constants for APIBDO: one ROTOID string, two short KEY values counted
 * from 0, and int IDX_ values counted from 1. The IDX_ numbers run 1 to 11 and then 20 to 29, so
 * 12 through 19 have no name here.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APIBDO
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0401";
        public const short KEY1 = 0;
        public const short KEY2 = 1;
        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        public const int IDX_CNTLINE = 3;
        /// <summary>
        /// IDX_OPTFIELD is 4 here but 3 in APIBHO, because this class puts IDX_CNTLINE at 3, so an
        /// index must come from its own class.
        /// </summary>
        public const int IDX_OPTFIELD = 4;
        public const int IDX_VALUE = 5;
        public const int IDX_TYPE = 6;
        public const int IDX_LENGTH = 7;
        public const int IDX_DECIMALS = 8;
        public const int IDX_ALLOWNULL = 9;
        public const int IDX_VALIDATE = 10;
        public const int IDX_SWSET = 11;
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
    } //APIBDO
} //AutomateRecurringEntries
