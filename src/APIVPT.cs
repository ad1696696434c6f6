/*
 * Holds only compile-time constants: a ROTOID string, three int IDX_ values from 1 to 3, and one
 * short value of 0 whose SWALLBTCH_ prefix matches IDX_SWALLBTCH.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APIVPT
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0039";
        public const int IDX_SWALLBTCH = 1;
        public const int IDX_BATCHIDFR = 2;
        public const int IDX_BATCHIDTO = 3;


        //Commands
        public const short SWALLBTCH_DoNoPostAllBatches = 0;
    } //APIVPT
} //AutomateRecurringEntries
