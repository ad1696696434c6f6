/*
 * Lists integer field ids for the detail view named by ROTOID, whose ids 1 to 3 are IDX_CNTBTCH,
 * IDX_CNTITEM and IDX_CNTLINE. AccpacViewHandle.Field looks fields up by id, so each constant must
 * match the view's own numbering. The order of declarations here does not follow the numeric
 * order.
 */
namespace AutomateRecurringEntries
{
    public class APIBD
    {
        public const string ROTOID = "AP0022";
        /// <summary>
        /// Only one key number is defined for this view, while APIBC defines both KEY1 and KEY2.
        /// </summary>
        public const short KEY1 = 0;

        public const int IDX_CNTBTCH = 1;
        public const int IDX_CNTITEM = 2;
        public const int IDX_CNTLINE = 3;
        /// <summary>
        /// IDX_DESCOMP and IDX_ROUTE are declared beside the low ids but hold 89 and 90, just after
        /// IDX_PROCESSCMD at 88. Lookups go by value, so where a constant is declared has no
        /// effect.
        /// </summary>
        public const int IDX_DESCOMP = 89;
        public const int IDX_ROUTE = 90;
        public const int IDX_IDDIST = 4;
        public const int IDX_TEXTDESC = 5;
        public const int IDX_SWMANLDIST = 6;
        public const int IDX_AMTTOTTAX = 7;
        public const int IDX_SWMANLTX = 8;
        /// <summary>
        /// The five BASETAX ids are consecutive, as are the TAXCLASS, SWTAXINCL, RATETAX and AMTTAX
        /// groups below. Slot n of a group is its first id plus n minus 1; for example,
        /// IDX_BASETAX3 = 9 + 2 = 11 and IDX_AMTTAX5 = 29 + 4 = 33.
        /// </summary>
        public const int IDX_BASETAX1 = 9;
        public const int IDX_BASETAX2 = 10;
        public const int IDX_BASETAX3 = 11;
        public const int IDX_BASETAX4 = 12;
        public const int IDX_BASETAX5 = 13;
        public const int IDX_TAXCLASS1 = 14;
        public const int IDX_TAXCLASS2 = 15;
        public const int IDX_TAXCLASS3 = 16;
        public const int IDX_TAXCLASS4 = 17;
        public const int IDX_TAXCLASS5 = 18;
        public const int IDX_SWTAXINCL1 = 19;
        public const int IDX_SWTAXINCL2 = 20;
        public const int IDX_SWTAXINCL3 = 21;
        public const int IDX_SWTAXINCL4 = 22;
        public const int IDX_SWTAXINCL5 = 23;
        public const int IDX_RATETAX1 = 24;
        public const int IDX_RATETAX2 = 25;
        public const int IDX_RATETAX3 = 26;
        public const int IDX_RATETAX4 = 27;
        public const int IDX_RATETAX5 = 28;
        public const int IDX_AMTTAX1 = 29;
        public const int IDX_AMTTAX2 = 30;
        public const int IDX_AMTTAX3 = 31;
        public const int IDX_AMTTAX4 = 32;
        public const int IDX_AMTTAX5 = 33;
        /// <summary>
        /// The ids continue without a break from 34 up to IDX_AMTTAXREC5 at 47.
        /// </summary>
        public const int IDX_IDGLACCT = 34;
        public const int IDX_IDACCTTAX = 35;
        public const int IDX_ID1099CLAS = 36;
        public const int IDX_AMTDIST = 37;
        public const int IDX_COMMENT = 38;
        public const int IDX_SWPRTSTMT = 39;
        public const int IDX_AMTDISTNET = 40;
        public const int IDX_AMTINCLTAX = 41;
        public const int IDX_AMTGLDIST = 42;
        public const int IDX_AMTTAXREC1 = 43;
        public const int IDX_AMTTAXREC2 = 44;
        public const int IDX_AMTTAXREC3 = 45;
        public const int IDX_AMTTAXREC4 = 46;
        public const int IDX_AMTTAXREC5 = 47;
        /// <summary>
        /// The AMTTAXEXP group starts at 53, not 48, so no constant here has a value from 48 to 52.
        /// The AMTTAXREC and AMTTAXEXP slots cannot be reached from one another by a fixed offset
        /// of 5.
        /// </summary>
        public const int IDX_AMTTAXEXP1 = 53;
        public const int IDX_AMTTAXEXP2 = 54;
        public const int IDX_AMTTAXEXP3 = 55;
        public const int IDX_AMTTAXEXP4 = 56;
        public const int IDX_AMTTAXEXP5 = 57;
        /// <summary>
        /// IDX_AMTTAXTOBE is 63, and no id is named from 58 to 62. From 63 the ids run without a
        /// break up to IDX_PROCESSCMD at 88.
        /// </summary>
        public const int IDX_AMTTAXTOBE = 63;
        public const int IDX_CONTRACT = 64;
        public const int IDX_PROJECT = 65;
        public const int IDX_CATEGORY = 66;
        public const int IDX_RESOURCE = 67;
        public const int IDX_TRANSNBR = 68;
        public const int IDX_COSTCLASS = 69;
        public const int IDX_BILLTYPE = 70;
        public const int IDX_IDITEM = 71;
        public const int IDX_UNITMEAS = 72;
        public const int IDX_QTYINVC = 73;
        public const int IDX_AMTCOST = 74;
        public const int IDX_BILLDATE = 75;
        public const int IDX_BILLRATE = 76;
        public const int IDX_BILLCURN = 77;
        public const int IDX_SWIBT = 78;
        public const int IDX_SWDISCABL = 79;
        public const int IDX_OCNTLINE= 80;
        public const int IDX_RTGAMT = 81;
        public const int IDX_RTGPERCENT = 82;
        public const int IDX_RTGDAYS = 83;
        public const int IDX_RTGDATEDUE = 84;
        public const int IDX_SWRTGDDTOV = 85;
        public const int IDX_SWRTGAMTOV = 86;
        public const int IDX_VALUES = 87;

        public const int IDX_PROCESSCMD = 88;

        /// <summary>
        /// From 91 the ids come in groups of three: an EXIST id, a NAME or DESC id, then a STAT id.
        /// The groups start at 91, 95, 100 and 105, so the stride between them is 4, 5 and 5. A
        /// later group cannot be found by adding one fixed step to the first.
        /// </summary>
        public const int IDX_DESEXIST = 91;
        public const int IDX_DESNAME = 92;
        public const int IDX_DESSTAT = 93;
        public const int IDX_DCODEEXIST = 95;
        public const int IDX_DCODEDESC = 96;
        public const int IDX_DCODESTAT = 97;
        public const int IDX_ROUTEXIST = 100;
        public const int IDX_ROUTNAME = 101;
        public const int IDX_ROUTSTAT = 102;
        public const int IDX_ACTEXIST = 105;
        public const int IDX_ACTDESC = 106;
        public const int IDX_ACTSTAT = 107;
        /// <summary>
        /// From 110 the ids run without a break up to 201, the last one in the class.
        /// </summary>
        public const int IDX_RTGDISTTC = 110;
        public const int IDX_RTGINVDIST = 111;
        /// <summary>
        /// The five-slot families from here on follow the same slot-n rule as the earlier tax
        /// groups. For example, IDX_TXEXP4RC = 119 + 3 = 122 and IDX_TXREC2HC = 154 + 1 = 155.
        /// </summary>
        public const int IDX_TXAMT1RC = 112;
        public const int IDX_TXAMT2RC = 113;
        public const int IDX_TXAMT3RC = 114;
        public const int IDX_TXAMT4RC = 115;
        public const int IDX_TXAMT5RC = 116;
        /// <summary>
        /// IDX_TXTOTRC and IDX_TXALLRC are single ids that sit between the slot families.
        /// </summary>
        public const int IDX_TXTOTRC = 117;
        public const int IDX_TXALLRC = 118;
        public const int IDX_TXEXP1RC = 119;
        public const int IDX_TXEXP2RC = 120;
        public const int IDX_TXEXP3RC = 121;
        public const int IDX_TXEXP4RC = 122;
        public const int IDX_TXEXP5RC = 123;
        public const int IDX_TXREC1RC = 124;
        public const int IDX_TXREC2RC = 125;
        public const int IDX_TXREC3RC = 126;
        public const int IDX_TXREC4RC = 127;
        public const int IDX_TXREC5RC = 128;
        public const int IDX_TXBSERT1TC = 129;
        public const int IDX_TXBSERT2TC = 130;
        public const int IDX_TXBSERT3TC = 131;
        public const int IDX_TXBSERT4TC = 132;
        public const int IDX_TXBSERT5TC = 133;
        public const int IDX_TXAMTRT1TC = 134;
        public const int IDX_TXAMTRT2TC = 135;
        public const int IDX_TXAMTRT3TC = 136;
        public const int IDX_TXAMTRT4TC = 137;
        public const int IDX_TXAMTRT5TC = 138;
        public const int IDX_TXBSE1HC = 139;
        public const int IDX_TXBSE2HC = 140;
        public const int IDX_TXBSE3HC = 141;
        public const int IDX_TXBSE4HC = 142;
        public const int IDX_TXBSE5HC = 143;
        public const int IDX_TXAMT1HC = 144;
        public const int IDX_TXAMT2HC = 145;
        public const int IDX_TXAMT3HC = 146;
        public const int IDX_TXAMT4HC = 147;
        public const int IDX_TXAMT5HC = 148;
        public const int IDX_TXAMTRT1HC = 149;
        public const int IDX_TXAMTRT2HC = 150;
        public const int IDX_TXAMTRT3HC = 151;
        public const int IDX_TXAMTRT4HC = 152;
        public const int IDX_TXAMTRT5HC = 153;
        public const int IDX_TXREC1HC = 154;
        public const int IDX_TXREC2HC = 155;
        public const int IDX_TXREC3HC = 156;
        public const int IDX_TXREC4HC = 157;
        public const int IDX_TXREC5HC = 158;
        public const int IDX_TXEXP1HC = 159;
        public const int IDX_TXEXP2HC = 160;
        public const int IDX_TXEXP3HC = 161;
        public const int IDX_TXEXP4HC = 162;
        public const int IDX_TXEXP5HC = 163;
        /// <summary>
        /// IDX_TXALLHC at 164 sits just before TXALL1HC to TXALL5HC at 165 to 169. IDX_TXALLHC + n
        /// therefore gives slot n; for example, 164 + 2 = 166 for IDX_TXALL2HC.
        /// </summary>
        public const int IDX_TXALLHC = 164;
        public const int IDX_TXALL1HC = 165;
        public const int IDX_TXALL2HC = 166;
        public const int IDX_TXALL3HC = 167;
        public const int IDX_TXALL4HC = 168;
        public const int IDX_TXALL5HC = 169;
        public const int IDX_TXALL1TC = 170;
        public const int IDX_TXALL2TC = 171;
        public const int IDX_TXALL3TC = 172;
        public const int IDX_TXALL4TC = 173;
        public const int IDX_TXALL5TC = 174;
        /// <summary>
        /// The ids from 175 to 183 are single values, not a five-slot family.
        /// </summary>
        public const int IDX_AMTCOSTHC = 175;
        public const int IDX_AMTDISTHC = 176;
        public const int IDX_DISTNETHC = 177;
        public const int IDX_RTGAMTHC = 178;
        public const int IDX_TXALLRTHC = 179;
        public const int IDX_TXALLRTTC = 180;
        public const int IDX_TXEXPRTHC = 181;
        public const int IDX_TXEXPRTTC = 182;
        public const int IDX_TXTOTRTTC = 183;
        public const int IDX_TXTOTAMT1 = 184;
        public const int IDX_TXTOTAMT2 = 185;
        public const int IDX_TXTOTAMT3 = 186;
        public const int IDX_TXTOTAMT4 = 187;
        public const int IDX_TXTOTAMT5 = 188;
        public const int IDX_RTGAMTOTC = 189;
        public const int IDX_RTGDISTOTC = 190;

        /// <summary>
        /// The SWFAS group takes the last eleven ids, 191 to 201.
        /// </summary>
        public const int IDX_SWFAS = 191;
        public const int IDX_FAORGID = 192;
        public const int IDX_FADATABASE = 193;
        public const int IDX_FACOMPANY = 194;
        public const int IDX_FATEMPLATE = 195;
        public const int IDX_FADESC = 196;
        public const int IDX_FASWSEPQTY = 197;
        public const int IDX_FAQTY = 198;
        public const int IDX_FAUOM = 199;
        public const int IDX_FAAMTTC = 200;
        public const int IDX_FAAMTHC = 201;
    }
}
