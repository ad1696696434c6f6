/*
 * Holds only compile-time constants for ARIBD: a ROTOID string, one short KEY1 of 0, and int IDX_
 * values numbered 1 to 120 without a gap. Many names come in five-member series numbered
 * consecutively, so member n is the first member's value plus n minus 1; for example IDX_RATETAX4
 * = 33 + 3 = 36. Because they are const, the values are fixed into calling code when that code is
 * compiled.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class ARIBD
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AR0033";
        public const short KEY1 = 0;
        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        public const int IDX_CNTLINE = 3;
        public const int IDX_IDINVC = 4;
        public const int IDX_IDITEM = 5;
        public const int IDX_IDDIST = 6;
        public const int IDX_TEXTDESC = 7;
        public const int IDX_SWMANLITEM = 8;
        public const int IDX_UNITMEAS = 9;
        public const int IDX_QTYINVC = 10;
        public const int IDX_AMTCOST = 11;
        public const int IDX_AMTPRIC = 12;
        public const int IDX_AMTEXTN = 13;
        public const int IDX_AMTCOGS = 14;
        public const int IDX_AMTTXBL = 15;
        public const int IDX_TOTTAX = 16;
        public const int IDX_SWMANLTX = 17;
        /// <summary>
        /// The BASETAX, TAXSTTS, SWTAXINCL, RATETAX and AMTTAX series sit back to back in steps of
        /// five, so the same slot differs across them by multiples of five; for example
        /// IDX_BASETAX2 is 19 and IDX_AMTTAX2 is 19 + 20 = 39.
        /// </summary>
        public const int IDX_BASETAX1 = 18;
        public const int IDX_BASETAX2 = 19;
        public const int IDX_BASETAX3 = 20;
        public const int IDX_BASETAX4 = 21;
        public const int IDX_BASETAX5 = 22;
        public const int IDX_TAXSTTS1 = 23;
        public const int IDX_TAXSTTS2 = 24;
        public const int IDX_TAXSTTS3 = 25;
        public const int IDX_TAXSTTS4 = 26;
        public const int IDX_TAXSTTS5 = 27;
        public const int IDX_SWTAXINCL1 = 28;
        public const int IDX_SWTAXINCL2 = 29;
        public const int IDX_SWTAXINCL3 = 30;
        public const int IDX_SWTAXINCL4 = 31;
        public const int IDX_SWTAXINCL5 = 32;
        public const int IDX_RATETAX1 = 33;
        public const int IDX_RATETAX2 = 34;
        public const int IDX_RATETAX3 = 35;
        public const int IDX_RATETAX4 = 36;
        public const int IDX_RATETAX5 = 37;
        public const int IDX_AMTTAX1 = 38;
        public const int IDX_AMTTAX2 = 39;
        public const int IDX_AMTTAX3 = 40;
        public const int IDX_AMTTAX4 = 41;
        public const int IDX_AMTTAX5 = 42;
        /// <summary>
        /// Unlike APIBH, this list has no gaps between its tax series, so offsets worked out for
        /// one class do not carry over; IDX_AMTTAX1 is 38 here and 54 in APIBH.
        /// </summary>
        public const int IDX_IDACCTREV = 43;
        public const int IDX_IDACCTINV = 44;
        public const int IDX_IDACCTCOGS = 45;
        public const int IDX_IDJOBPROJ = 46;
        public const int IDX_COMMENT = 47;
        public const int IDX_SWPRTSTMT = 48;
        public const int IDX_ITEMCOST = 49;
        public const int IDX_CONTRACT = 50;
        public const int IDX_PROJECT = 51;
        public const int IDX_CATEGORY = 52;
        public const int IDX_RESOURCE = 53;
        public const int IDX_TRANSNBR = 54;
        public const int IDX_COSTCLASS = 55;
        public const int IDX_BILLDATE = 56;
        public const int IDX_SWIBT = 57;
        public const int IDX_SWDISCABL = 58;
        public const int IDX_OCNTLINE = 59;
        public const int IDX_RTGAMT = 60;
        public const int IDX_RTGPERCENT = 61;
        public const int IDX_RTGDAYS = 62;
        public const int IDX_RTGDATEDUE = 63;
        public const int IDX_SWRTGDDTOV = 64;
        public const int IDX_SWRTGAMTOV = 65;
        public const int IDX_VALUES = 66;
        public const int IDX_PROCESSCMD = 67;
        public const int IDX_RTGDISTTC = 68;
        public const int IDX_RTGCOGSTC = 69;
        public const int IDX_RTGALTBTC = 70;
        public const int IDX_RTGINVDIST = 71;
        public const int IDX_RTGINVCOGS = 72;
        public const int IDX_RTGINVALTB = 73;
        /// <summary>
        /// Names shared between classes do not share numbers: IDX_TXAMT1RC is 74 here and 280 in
        /// APIBH, and IDX_TXTOTRC is 79 here against 285 there.
        /// </summary>
        public const int IDX_TXAMT1RC = 74;
        public const int IDX_TXAMT2RC = 75;
        public const int IDX_TXAMT3RC = 76;
        public const int IDX_TXAMT4RC = 77;
        public const int IDX_TXAMT5RC = 78;
        public const int IDX_TXTOTRC = 79;
        /// <summary>
        /// The TC and HC series again follow in steps of five: IDX_TXBSERT1TC at 80, IDX_TXAMTRT1TC
        /// at 85, IDX_TXBSE1HC at 90, IDX_TXAMT1HC at 95 and IDX_TXAMTRT1HC at 100.
        /// </summary>
        public const int IDX_TXBSERT1TC = 80;
        public const int IDX_TXBSERT2TC = 81;
        public const int IDX_TXBSERT3TC = 82;
        public const int IDX_TXBSERT4TC = 83;
        public const int IDX_TXBSERT5TC = 84;
        public const int IDX_TXAMTRT1TC = 85;
        public const int IDX_TXAMTRT2TC = 86;
        public const int IDX_TXAMTRT3TC = 87;
        public const int IDX_TXAMTRT4TC = 88;
        public const int IDX_TXAMTRT5TC = 89;
        public const int IDX_TXBSE1HC = 90;
        public const int IDX_TXBSE2HC = 91;
        public const int IDX_TXBSE3HC = 92;
        public const int IDX_TXBSE4HC = 93;
        public const int IDX_TXBSE5HC = 94;
        public const int IDX_TXAMT1HC = 95;
        public const int IDX_TXAMT2HC = 96;
        public const int IDX_TXAMT3HC = 97;
        public const int IDX_TXAMT4HC = 98;
        public const int IDX_TXAMT5HC = 99;
        /// <summary>
        /// The TXAMTRT HC series (100 to 104) has no counterpart in APIBH, whose numbering goes
        /// straight from IDX_TXAMT5HC to IDX_AMTGROSHC.
        /// </summary>
        public const int IDX_TXAMTRT1HC = 100;
        public const int IDX_TXAMTRT2HC = 101;
        public const int IDX_TXAMTRT3HC = 102;
        public const int IDX_TXAMTRT4HC = 103;
        public const int IDX_TXAMTRT5HC = 104;
        /// <summary>
        /// Six single HC entries take 105 to 110 before the TXTOT entries start at 111.
        /// </summary>
        public const int IDX_DISTNETHC = 105;
        public const int IDX_RTGAMTHC = 106;
        public const int IDX_AMTCOGSHC = 107;
        public const int IDX_AMTCOSTHC = 108;
        public const int IDX_AMTPRICHC = 109;
        public const int IDX_AMTEXTNHC = 110;
        public const int IDX_TXTOTRTTC = 111;
        /// <summary>
        /// IDX_TXTOTAMT1 to IDX_TXTOTAMT5 are 112 to 116 here, against 318 to 322 in APIBH.
        /// </summary>
        public const int IDX_TXTOTAMT1 = 112;
        public const int IDX_TXTOTAMT2 = 113;
        public const int IDX_TXTOTAMT3 = 114;
        public const int IDX_TXTOTAMT4 = 115;
        public const int IDX_TXTOTAMT5 = 116;
        /// <summary>
        /// The last four entries take 117 to 120; no value above 120 has a name in this class.
        /// </summary>
        public const int IDX_RTGAMTOTC = 117;
        public const int IDX_RTGDISTOTC = 118;
        public const int IDX_RTGCOGSOTC = 119;
        public const int IDX_RTGALTBOTC = 120;
    } //ARIBD
} //AutomateRecurringEntries
