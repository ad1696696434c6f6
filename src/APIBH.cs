/*
 * Holds only compile-time constants for APIBH: a ROTOID string, four short KEY values from 0 to 3,
 * and well over a hundred int IDX_ values. The IDX_ numbers mostly rise in source order, but they
 * have gaps and one entry out of place, so none can be worked out from its neighbours or its
 * position. Because they are const, their values are copied into any code that uses them when that
 * code is compiled, so a changed number reaches that code only after it is recompiled.
 */
using System;
using System.Windows.Forms;
namespace AutomateRecurringEntries
{
    public class APIBH
    {
        //Required Databuses and Field Definitions:
        public const String ROTOID = "AP0021";
        /// <summary>
        /// KEY constants are short and start at 0, while every IDX_ constant is int and starts at
        /// 1; KEY1 is 0, a value no IDX_ constant here takes.
        /// </summary>
        public const short KEY1 = 0;
        public const short KEY2 = 1;
        public const short KEY3 = 2;
        public const short KEY4 = 3;
        /// <summary>
        /// IDX_ values from 1 to 48 run without a gap, ending at IDX_BASETAX5, with IDX_ORIGCOMP as
        /// the one exception declared inside that run.
        /// </summary>
        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        /// <summary>
        /// IDX_ORIGCOMP is 155 even though it sits between 2 and 3 in the list; its value fills the
        /// slot between IDX_VALUES (154) and IDX_DETAILCNT (156) further down, so source order and
        /// numeric order differ here.
        /// </summary>
        public const int IDX_ORIGCOMP = 155;
        public const int IDX_IDVEND = 3;
        public const int IDX_IDINVC = 4;
        public const int IDX_IDRMITTO = 5;
        public const int IDX_TEXTTRX = 6;
        public const int IDX_IDTRX = 7;
        public const int IDX_INVCSTTS = 8;
        public const int IDX_ORDRNBR = 9;
        public const int IDX_PONBR = 10;
        public const int IDX_INVCDESC = 11;
        public const int IDX_SWPRTINVC = 12;
        public const int IDX_INVCAPPLTO = 13;
        public const int IDX_IDACCTSET = 14;
        public const int IDX_DATEINVC = 15;
        public const int IDX_DATEASOF = 16;
        public const int IDX_FISCYR = 17;
        public const int IDX_FISCPER = 18;
        public const int IDX_CODECURN = 19;
        public const int IDX_RATETYPE = 20;
        public const int IDX_SWMANRTE = 21;
        public const int IDX_EXCHRATEHC = 22;
        public const int IDX_ORIGRATEHC = 23;
        public const int IDX_TERMCODE = 24;
        public const int IDX_SWTERMOVRD = 25;
        public const int IDX_DATEDUE = 26;
        public const int IDX_DATEDISC = 27;
        public const int IDX_PCTDISC = 28;
        public const int IDX_AMTDISCAVL = 29;
        public const int IDX_LASTLINE = 30;
        public const int IDX_SWTAXBL = 31;
        public const int IDX_SWCALCTX = 32;
        public const int IDX_CODETAXGRP = 33;
        /// <summary>
        /// The CODETAX and TAXCLASS series, and the later BASETAX series, are numbered
        /// consecutively, so member n is the first member's value plus n minus 1; for example
        /// IDX_TAXCLASS3 = 39 + 2 = 41. This holds only within a series.
        /// </summary>
        public const int IDX_CODETAX1 = 34;
        public const int IDX_CODETAX2 = 35;
        public const int IDX_CODETAX3 = 36;
        public const int IDX_CODETAX4 = 37;
        public const int IDX_CODETAX5 = 38;
        public const int IDX_TAXCLASS1 = 39;
        public const int IDX_TAXCLASS2 = 40;
        public const int IDX_TAXCLASS3 = 41;
        public const int IDX_TAXCLASS4 = 42;
        public const int IDX_TAXCLASS5 = 43;
        public const int IDX_BASETAX1 = 44;
        public const int IDX_BASETAX2 = 45;
        public const int IDX_BASETAX3 = 46;
        public const int IDX_BASETAX4 = 47;
        public const int IDX_BASETAX5 = 48;
        /// <summary>
        /// Numbers 49 to 53 are skipped after IDX_BASETAX5 (48), so IDX_AMTTAXn is IDX_BASETAXn
        /// plus 10, not plus 5; for example IDX_AMTTAX1 = 44 + 10 = 54.
        /// </summary>
        public const int IDX_AMTTAX1 = 54;
        public const int IDX_AMTTAX2 = 55;
        public const int IDX_AMTTAX3 = 56;
        public const int IDX_AMTTAX4 = 57;
        public const int IDX_AMTTAX5 = 58;
        /// <summary>
        /// Numbers 59 to 66 are skipped after IDX_AMTTAX5 (58). From IDX_AMT1099 at 67, the values
        /// run without a gap through 158, counting IDX_ORIGCOMP.
        /// </summary>
        public const int IDX_AMT1099 = 67;
        public const int IDX_AMTDISTSET = 68;
        public const int IDX_AMTTAXDIST = 69;
        public const int IDX_AMTINVCTOT = 70;
        public const int IDX_AMTALLOCTX = 71;
        public const int IDX_CNTPAYMSCH = 72;
        public const int IDX_AMTTOTDIST = 73;
        public const int IDX_AMTGROSDST = 74;
        public const int IDX_IDPPD = 75;
        public const int IDX_TEXTRMIT = 76;
        public const int IDX_TEXTSTE1 = 77;
        public const int IDX_TEXTSTE2 = 78;
        public const int IDX_TEXTSTE3 = 79;
        public const int IDX_TEXTSTE4 = 80;
        public const int IDX_NAMECITY = 81;
        public const int IDX_CODESTTE = 82;
        public const int IDX_CODEPSTL = 83;
        public const int IDX_CODECTRY = 84;
        public const int IDX_NAMECTAC = 85;
        public const int IDX_TEXTPHON = 86;
        public const int IDX_TEXTFAX = 87;
        public const int IDX_DATERATE = 88;
        public const int IDX_AMTRECTAX = 89;
        public const int IDX_CODEPAYPPD = 90;
        public const int IDX_CODEVNDGRP = 91;
        public const int IDX_TERMSDESC = 92;
        public const int IDX_IDDISTSET = 93;
        public const int IDX_ID1099CLAS = 94;
        public const int IDX_AMTDUE = 95;
        public const int IDX_CREATESCHD = 96;
        public const int IDX_AMTTAXTOT = 97;
        public const int IDX_AMTGROSTOT = 98;
        public const int IDX_CREATEDIST = 99;
        public const int IDX_AMTUNDISTR = 100;
        public const int IDX_SWTAXINCL1 = 101;
        public const int IDX_SWTAXINCL2 = 102;
        public const int IDX_SWTAXINCL3 = 103;
        public const int IDX_SWTAXINCL4 = 104;
        public const int IDX_SWTAXINCL5 = 105;
        public const int IDX_AMTEXPTAX = 106;
        public const int IDX_AMTAXTOBE = 107;
        public const int IDX_TAXOUTBAL = 108;
        public const int IDX_SWPROCTAX = 109;
        public const int IDX_CODEOPER = 110;
        /// <summary>
        /// The ACCTREC and ACCTEXP runs sit back to back, so IDX_ACCTEXPn equals IDX_ACCTRECn plus
        /// 5; for example IDX_ACCTEXP2 = 112 + 5 = 117.
        /// </summary>
        public const int IDX_ACCTREC1 = 111;
        public const int IDX_ACCTREC2 = 112;
        public const int IDX_ACCTREC3 = 113;
        public const int IDX_ACCTREC4 = 114;
        public const int IDX_ACCTREC5 = 115;
        public const int IDX_ACCTEXP1 = 116;
        public const int IDX_ACCTEXP2 = 117;
        public const int IDX_ACCTEXP3 = 118;
        public const int IDX_ACCTEXP4 = 119;
        public const int IDX_ACCTEXP5 = 120;
        public const int IDX_DRILLAPP = 121;
        public const int IDX_DRILLTYPE = 122;
        public const int IDX_DRILLDWNLK = 123;
        public const int IDX_PRPTYCODE = 124;
        public const int IDX_PRPTYVALUE = 125;
        public const int IDX_PROCESSCMD = 126;
        public const int IDX_SWJOB = 127;
        public const int IDX_AMTRECDIST = 128;
        public const int IDX_AMTEXPDIST = 129;
        public const int IDX_ERRBATCH = 130;
        public const int IDX_ERRENTRY = 131;
        public const int IDX_EMAIL = 132;
        public const int IDX_CTACPHONE = 133;
        public const int IDX_CTACFAX = 134;
        public const int IDX_CTACEMAIL = 135;
        public const int IDX_AMTPPD = 136;
        public const int IDX_IDSTDINVC = 137;
        public const int IDX_DATEPRCS = 138;
        public const int IDX_AMTDSBWTAX = 139;
        public const int IDX_AMTDSBNTAX = 140;
        public const int IDX_AMTDSCBASE = 141;
        public const int IDX_SWRTGINVC = 142;
        public const int IDX_SWRTG = 143;
        public const int IDX_RTGAPPLYTO = 144;
        public const int IDX_RTGAMT = 145;
        public const int IDX_RTGPERCENT = 146;
        public const int IDX_RTGDAYS = 147;
        public const int IDX_RTGDATEDUE = 148;
        public const int IDX_RTGTERMS = 149;
        public const int IDX_SWRTGDDTOV = 150;
        public const int IDX_SWRTGAMTOV = 151;
        public const int IDX_SWRTGRATE = 152;
        public const int IDX_SWTXBSECTL = 153;
        /// <summary>
        /// In value, IDX_VALUES at 154 is followed by IDX_ORIGCOMP (155, declared near the top) and
        /// then IDX_DETAILCNT at 156.
        /// </summary>
        public const int IDX_VALUES = 154;
        public const int IDX_DETAILCNT = 156;
        public const int IDX_SRCEAPPL = 157;
        public const int IDX_SWHOLD = 158;
        /// <summary>
        /// After IDX_SWHOLD (158) the numbering jumps to 200. From here the members come in small
        /// groups, each starting on a round number (200, 210, 220, 225, 230, 235, 240, 245), with
        /// unused numbers left inside and between the groups.
        /// </summary>
        public const int IDX_ORIGEXIST = 200;
        public const int IDX_ORIGNAME = 201;
        public const int IDX_ORIGSTAT = 202;
        public const int IDX_VENEXIST = 210;
        public const int IDX_VENNAME = 211;
        public const int IDX_VENDISTBY = 212;
        public const int IDX_VENDISTCOD = 213;
        public const int IDX_VENACCT = 214;
        public const int IDX_VENTXRPTSW = 215;
        public const int IDX_RMTEXIST = 220;
        public const int IDX_RMTNAME = 221;
        public const int IDX_CLSEXIST = 225;
        public const int IDX_CLSDESC = 226;
        public const int IDX_DSETEXIST = 230;
        public const int IDX_DSETDESC = 231;
        public const int IDX_DSETMETH = 232;
        public const int IDX_TERMEXIST = 235;
        public const int IDX_TERMMULPAY = 236;
        public const int IDX_RTERMEXIST = 240;
        public const int IDX_RTERMDESC = 241;
        public const int IDX_PMLEV1NAME = 245;
        public const int IDX_PMLEV2NAME = 246;
        public const int IDX_PMLEV3NAME = 247;
        /// <summary>
        /// IDX_TXGRPDESC is 251 and the TXAU group starts at 260; neither value follows from where
        /// the group before it ends.
        /// </summary>
        public const int IDX_TXGRPDESC = 251;
        public const int IDX_TXAU1DESC = 260;
        public const int IDX_TXAU2DESC = 261;
        public const int IDX_TXAU3DESC = 262;
        public const int IDX_TXAU4DESC = 263;
        public const int IDX_TXAU5DESC = 264;
        /// <summary>
        /// From IDX_APVERSION at 270, the values run without a gap to IDX_ASETDESC at 326.
        /// </summary>
        public const int IDX_APVERSION = 270;
        public const int IDX_TAXVERSION = 271;
        public const int IDX_SWTXRTGRPT = 272;
        public const int IDX_CODECURNRC = 273;
        public const int IDX_SWTXCTLRC = 274;
        public const int IDX_RATERC = 275;
        public const int IDX_RATETYPERC = 276;
        public const int IDX_RATEDATERC = 277;
        public const int IDX_RATEOPRC = 278;
        public const int IDX_SWRATERC = 279;
        /// <summary>
        /// The RC, TC and HC five-member series follow one another in steps of five; for example
        /// IDX_TXBSE3HC = 299 + 2 = 301, and the matching IDX_TXAMT3HC = 301 + 5 = 306. Names
        /// shared with ARIBD carry different numbers there, for example IDX_TXAMT1RC is 280 here
        /// and 74 in ARIBD.
        /// </summary>
        public const int IDX_TXAMT1RC = 280;
        public const int IDX_TXAMT2RC = 281;
        public const int IDX_TXAMT3RC = 282;
        public const int IDX_TXAMT4RC = 283;
        public const int IDX_TXAMT5RC = 284;
        public const int IDX_TXTOTRC = 285;
        public const int IDX_TXALLRC = 286;
        public const int IDX_TXEXPRC = 287;
        public const int IDX_TXRECRC = 288;
        public const int IDX_TXBSERT1TC = 289;
        public const int IDX_TXBSERT2TC = 290;
        public const int IDX_TXBSERT3TC = 291;
        public const int IDX_TXBSERT4TC = 292;
        public const int IDX_TXBSERT5TC = 293;
        public const int IDX_TXAMTRT1TC = 294;
        public const int IDX_TXAMTRT2TC = 295;
        public const int IDX_TXAMTRT3TC = 296;
        public const int IDX_TXAMTRT4TC = 297;
        public const int IDX_TXAMTRT5TC = 298;
        public const int IDX_TXBSE1HC = 299;
        public const int IDX_TXBSE2HC = 300;
        public const int IDX_TXBSE3HC = 301;
        public const int IDX_TXBSE4HC = 302;
        public const int IDX_TXBSE5HC = 303;
        public const int IDX_TXAMT1HC = 304;
        public const int IDX_TXAMT2HC = 305;
        public const int IDX_TXAMT3HC = 306;
        public const int IDX_TXAMT4HC = 307;
        public const int IDX_TXAMT5HC = 308;
        public const int IDX_AMTGROSHC = 309;
        public const int IDX_RTGAMTHC = 310;
        public const int IDX_AMTDISCHC = 311;
        public const int IDX_AMT1099HC = 312;
        public const int IDX_AMTPPDHC = 313;
        public const int IDX_AMTDUETC = 314;
        public const int IDX_AMTDUEHC = 315;
        public const int IDX_TEXTVEN = 316;
        public const int IDX_TXTOTRTTC = 317;
        /// <summary>
        /// IDX_TXTOTAMT1 to IDX_TXTOTAMT5 take 318 to 322, right after the single IDX_TXTOTRTTC at
        /// 317.
        /// </summary>
        public const int IDX_TXTOTAMT1 = 318;
        public const int IDX_TXTOTAMT2 = 319;
        public const int IDX_TXTOTAMT3 = 320;
        public const int IDX_TXTOTAMT4 = 321;
        public const int IDX_TXTOTAMT5 = 322;
        public const int IDX_RTGAMTDTL = 323;
        public const int IDX_ENTEREDBY = 324;
        public const int IDX_DATEBUS = 325;
        public const int IDX_ASETDESC = 326;
    } //APIBH
} //AutomateRecurringEntries
