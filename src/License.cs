/*
 * Shows a license dialog that fills product and client details from Helper and the AccpacConfig
 * singleton, and checks a license key held in the nested LicenseData before accepting it. The
 * caller passes a LicenseData into the constructor; the dialog copies its licensee and formatted
 * key into the text boxes, and OK writes the edited values back, keeping them only if the key
 * validates and has not expired. A key without dashes is 52 characters: a 6-character product
 * code, a 6-character serial, an 8-character yyyyMMdd expiry and a 32-character unlocking code.
 * The unlocking code is checked by recomputing a digit hash of a name plus the first 20 key
 * characters and comparing only the even-indexed characters of both.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using AutomateRecurringEntries.Properties;
using TaiRox.AccpacAPI;

namespace AutomateRecurringEntries
{
    public partial class License : Form
    {
        /// <summary>
        /// Seeds the accepted product codes of every LicenseData instance.
        /// </summary>
        private const string PRODUCT_CODE = "100044"; //our assigned product code (assigned by Sage)
        /// <summary>
        /// Because this format is fixed-width, expiry dates can be compared as plain strings:
        /// lexical order matches date order for these eight digits.
        /// </summary>
        private const string ACCPAC_DATE_FORMAT = "yyyyMMdd";

        /// <summary>
        /// The same object the caller passed in; btnOK_Click changes it in place, so after
        /// DialogResult.OK the caller's object already holds the accepted licensee and key.
        /// </summary>
        internal LicenseData _LicenseData;

        /// <summary>
        /// Leaves _LicenseData unset and fills none of the product or license fields; only the
        /// other constructor populates them.
        /// </summary>
        public License()
        {
            InitializeComponent();
        }

        public License(LicenseData licenseData)
        {
            InitializeComponent();

            //Product Information in Designer
            groProduct.Text = Helper.AssemblyProduct;
            lblBuildNumber.Text = Helper.BuildNumber;
            linkLatestFeatures.Text = @"The Latest " + Helper.AssemblyTitle + @" Features";
            lblCopyright.Text = Helper.AssemblyCopyright;
            AccpacConfig oAccpacConfig = AccpacConfig.GetInstance();
            txtClientID.Text = oAccpacConfig.ClientID;
            txtCompany.Text = oAccpacConfig.ClientName;
            txtSystemManagerVersion.Text = oAccpacConfig.GetVersionString("ENG");

            _LicenseData = licenseData;
            txtLicensee.Text = _LicenseData.Licensee;
            // When the key already validates against the client ID and company name, the licensee
            // box shows the company name and is locked, because that check never reads Licensee;
            // otherwise an empty stored licensee is prefilled with the company name.
            if (_LicenseData.ActiveNewMethod)
            {
                txtLicensee.Text = txtCompany.Text;
                txtLicensee.ReadOnly = true;
                txtLicensee.BackColor = txtClientID.BackColor;
                txtLicensee.TabStop = false;
                if(txtLicensee.Enabled) txtLicensee.Focus();
            }
            else if(string.IsNullOrEmpty(txtLicensee.Text))
            {
                txtLicensee.Text = txtCompany.Text;
            }
            // Assigning Text raises txtActivationCode_TextChanged when the text changes, which
            // sets the picker from the key; the next line then sets it from DateExpired, which
            // falls back to today when the key has no parsable date.
            txtActivationCode.Text = _LicenseData.FormattedLicenseKey;
            dateExpiry.Value = _LicenseData.DateExpired;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The old values are kept so a rejected entry can be rolled back; the new values must
            // be stored first because Activated and Expired read the key through this object's own
            // properties.
            string licensee = _LicenseData.Licensee;
            string licensekey = _LicenseData.LicenseKey;

            _LicenseData.Licensee = txtLicensee.Text;
            _LicenseData.LicenseKey = txtActivationCode.Text;

            if (!_LicenseData.Activated())
            {
                // This fresh LicenseData also accepts the product code read from the entered key,
                // so if the key validates here it is genuine but for another product, and the
                // message says so instead of calling it invalid.
                var complimentaryLicense = new LicenseData() { Licensee = _LicenseData.Licensee, LicenseKey = _LicenseData.LicenseKey };
                complimentaryLicense.AddProductCode(_LicenseData.ProductCode);

                MessageBox.Show(complimentaryLicense.Activated() ?
                    string.Format(Resources.MSG_LICENSE_KEY_FOR_ANOTHER_PRODUCT, Application.ProductName) :
                    string.Format(Resources.MSG_INVALID_LICENSE_KEY, Application.ProductName),
                    Resources.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rolled back so a rejected entry never stays in the caller's object.
                _LicenseData.Licensee = licensee;
                _LicenseData.LicenseKey = licensekey;
            }
            else if (_LicenseData.Expired(0))
            {
                // With zero days Expired is true only once today is strictly past the expiry date,
                // so a key is still accepted on its expiry day.
                MessageBox.Show(string.Format(Resources.MSG_LICENSE_KEY_EXPIRED, Application.ProductName), Resources.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _LicenseData.Licensee = licensee;
                _LicenseData.LicenseKey = licensekey;
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Properties.Settings.Default.URLPurchase);
        }

        private void License_Load(object sender, EventArgs e)
        {
            // Replaces the designer title with a resource format string filled with the product
            // name.
            Text = string.Format(Resources.TITLE_LICENSE_FORM, Helper.AssemblyProduct);
        }

        private void txtActivationCode_TextChanged(object sender, EventArgs e)
        {
            // With dashes removed, characters 12 to 19 are the expiry date, after the 6-character
            // product code and 6-character serial. Text that is too short throws from Substring
            // and digits that are not a date throw from ParseExact; either way the picker shows
            // the current date.
            try
            {
                //convert expiration date to local date
                string sExpiryDate = txtActivationCode.Text.Replace("-", "").Substring(12, 8);
                dateExpiry.Value = DateTime.ParseExact(sExpiryDate, ACCPAC_DATE_FORMAT, CultureInfo.InvariantCulture);
            }
            catch
            {
                dateExpiry.Value = DateTime.Now;
            }
        }

        private void txtActivationCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Validating runs when focus leaves the box; assigning the trimmed text raises
            // TextChanged again, so the expiry picker re-reads the trimmed key.
            txtActivationCode.Text = txtActivationCode.Text.Trim();
        }

        private static DateTime CurrentDateTime()
        {
            // Midnight of today, so subtracting it from DateExpired, which is also midnight, gives
            // whole days, and the day-offset checks in Expired ignore the time of day.
            var today = DateTime.Now;
            return new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
        }

        private void License_Shown(object sender, EventArgs e)
        {
            // Shown runs once the dialog is visible, so the error appears over it, and Close ends
            // the dialog without DialogResult.OK.
            if (!AccpacConfig.GetInstance().IsInstalled)
            {
                //exit if accpac is not installed
                MessageBox.Show(string.Format(Resources.MSG_ACCPAC_NOT_INSTALLED, Application.ProductName), Resources.MSG_TITLE_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Each link opens a URL taken from application settings.
        /// </summary>
        private void linkLatestFeatures_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Properties.Settings.Default.URLLatestFeatures);
        }

        private void linkCompany_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Properties.Settings.Default.URLTaiRox);
        }

        /// <summary>
        /// Holds a licensee and a dash-free key, splits the key into fixed fields by offset, and
        /// decides validity and expiry. _today is captured once at construction, so an instance
        /// always judges expiry against the day it was created.
        /// </summary>
        public class LicenseData
        {
            /// <summary>
            /// TEN_TO_16 and TEN_TO_15 keep GetHash's running value below 10^16; SEVEN and SIXTEEN
            /// are fixed seeds used by GetHash and GetSalt.
            /// </summary>
            private const long TEN_TO_16 = 10000000000000000L;
            private const long TEN_TO_15 = 1000000000000000L;
            private const long TEN_TO_8 = 100000000L;
            private const long SEVEN = 9369319L;
            private const long SIXTEEN = 1678540739916801L;

            /// <summary>
            /// Each field starts where the previous one ends: 0+6=6, 6+6=12, 12+8=20, 20+32=52,
            /// which equals LICENSE_KEY_LENGTH.
            /// </summary>
            public const int PRODUCT_CODE_OFFSET = 0;
            public const int PRODUCT_CODE_LENGTH = 6;
            public const int SERIAL_NUMBER_OFFSET = 6;
            public const int SERIAL_NUMBER_LENGTH = 6;
            public const int EXPIRY_DATE_OFFSET = 12;
            public const int EXPIRY_DATE_LENGTH = 8;
            public const int UNLOCKING_CODE_OFFSET = 20;
            public const int UNLOCKING_CODE_LENGTH = 32;
            private const int LICENSE_KEY_LENGTH = 52;

            /// <summary>
            /// Starts empty, and the LicenseKey setter cannot store null because Replace would
            /// throw first.
            /// </summary>
            private string _sActivationCode;
            readonly private DateTime _today;
            /// <summary>
            /// Used as a set: each key and its value are the same product code.
            /// </summary>
            private readonly System.Collections.Generic.Dictionary<string, string> _dProductCodes = new System.Collections.Generic.Dictionary<string, string>();

            public LicenseData()
            {
                _today = CurrentDateTime();
                _sActivationCode = string.Empty;
                _dProductCodes.Add(PRODUCT_CODE, PRODUCT_CODE);
            }

            public bool Crippled {get; set; }

            public void AddProductCode(string sProductCode)
            {
                // Blank codes and duplicates are ignored, so repeated calls never make
                // Dictionary.Add throw.
                if(string.IsNullOrWhiteSpace(sProductCode)) return;
                if(_dProductCodes.ContainsKey(sProductCode)) return;
                _dProductCodes.Add(sProductCode, sProductCode);
            }

            public bool ActiveNewMethod //new method using ClientID && ClientName uses same salting customization as v2
            {
                get
                {
                    var oAccpacConfig = AccpacConfig.GetInstance();
                    // Each field getter returns null when the key is too short to reach that
                    // field, so any key shorter than 52 characters fails here, before hashing.
                    if (string.IsNullOrEmpty(oAccpacConfig.ClientID) ||
                        string.IsNullOrEmpty(oAccpacConfig.ClientName) ||
                        null == ProductCode ||
                        null == SerialNumber ||
                        null == ExpiryDate ||
                        null == UnlockingCode) return false;

                    if (LicenseKey.Length == 0) return false;
                    // A key can only validate when its product code is in the accepted set.
                    if (!_dProductCodes.ContainsKey(ProductCode)) return false;                        

                    // The hashed name is ClientID followed by ClientName, which binds the key to
                    // the installation rather than to the typed licensee. HashItLong mixes in
                    // random salt, and DeSalinate keeps only the even-indexed hash digits, so the
                    // salt never affects the comparison.
                    string sExpected = DeSalinate(HashItLong(oAccpacConfig.ClientID + oAccpacConfig.ClientName, ProductCode, SerialNumber, ExpiryDate));
                    string sActual = DeSalinate(UnlockingCode);

                    return sExpected.Equals(sActual);
                }
            }
            public bool ActiveOldMethod //old method for backwards compatibility, applying same enhanced salting methods used in v2, only here making it backward compatible
            {
                get
                {
                    // Unlike ActiveNewMethod, this check hashes Licensee, so the licensee must be
                    // present and non-empty.
                    if (null == Licensee ||
                        null == ProductCode ||
                        null == SerialNumber ||
                        null == ExpiryDate ||
                        null == UnlockingCode) return false;

                    if (Licensee.Length == 0 || LicenseKey.Length == 0) return false;
                    if (!_dProductCodes.ContainsKey(ProductCode)) return false;

                    string sExpected = DeSalinate(HashItLong(Licensee, ProductCode, SerialNumber, ExpiryDate));
                    string sActual = DeSalinate(UnlockingCode);

                    return sExpected.Equals(sActual);
                }
            }

            public bool Activated()
            {
                // ActiveNewMethod is tried first; the || short-circuits, so ActiveOldMethod runs
                // only when it fails.
                return (ActiveNewMethod || ActiveOldMethod);
            }

            public bool Expired(int iDays)
            {
                if(iDays > 0)
                {
                    // Both sides are yyyyMMdd strings. A positive iDays asks whether the key
                    // expires within iDays days, counting the expiry day itself: for a key
                    // expiring in 5 days, Expired(5) is true and Expired(4) is false. A null
                    // ExpiryDate makes CompareTo positive, so a key too short to hold a date
                    // counts as expired.
                    return _today.AddDays(iDays).ToString(ACCPAC_DATE_FORMAT).CompareTo(ExpiryDate) >= 0;        
                }
                return _today.AddDays(iDays).ToString(ACCPAC_DATE_FORMAT).CompareTo(ExpiryDate) > 0;
            }

            public bool Expired(int iDays, ref int iDaysToExpire)
            {
                // TimeSpan.Days truncates, and negative values are clamped, so an expired key
                // reports 0 days left; an unparsable date makes DateExpired equal _today, which
                // also gives 0.
                var ts = DateExpired - _today;
                iDaysToExpire = ts.Days > 0 ? ts.Days : 0;
                return Expired(iDays);
            }

            public DateTime DateExpired //full expiration date
            {
                get
                {
                    // A short key or invalid digits fall back to _today.
                    try
                    {
                        return DateTime.ParseExact(ExpiryDate, ACCPAC_DATE_FORMAT, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        return _today;
                    }
                }
            }

            public string Licensee { get; set; }

            public string ProductCode
            {
                get
                {
                    // Substring throws when the key is too short; this getter and the three below
                    // turn that into null, which the validity checks treat as invalid.
                    try
                    {
                        return LicenseKey.Substring(PRODUCT_CODE_OFFSET, PRODUCT_CODE_LENGTH);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            public string SerialNumber
            {
                get
                {
                    try
                    {
                        return LicenseKey.Substring(SERIAL_NUMBER_OFFSET, SERIAL_NUMBER_LENGTH);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            private string ExpiryDate
            {
                get
                {
                    try
                    {
                        return LicenseKey.Substring(EXPIRY_DATE_OFFSET, EXPIRY_DATE_LENGTH);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            private string UnlockingCode
            {
                get
                {
                    try
                    {
                        return LicenseKey.Substring(UNLOCKING_CODE_OFFSET, UNLOCKING_CODE_LENGTH);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }

            /// <summary>
            /// normalized keys (without dashes)
            /// </summary>
            public string LicenseKey
            {
                // Dashed and plain input end up in the same 52-character form; a null value throws
                // here.
                set { _sActivationCode = value.Replace("-", ""); }
                get { return _sActivationCode; }
            }

            public string FormattedLicenseKey
            {
                get
                {
                    // Keys of 52 or more characters are re-dashed from their first 52 characters;
                    // shorter keys give an empty string, so the text box starts blank.
                    return LicenseKey.Length < LICENSE_KEY_LENGTH ? string.Empty : ProductCode + "-" + SerialNumber + "-" + ExpiryDate + "-" + UnlockingCode;
                }
            }

            private static String GetHash(String s)
            {
                // For each character the running value is multiplied by 8, its char code is added,
                // and 10^15 is subtracted until the value is below 10^16. For "A" alone:
                // 1678540739916801×8+65 = 13428325919334473, and four subtractions leave
                // 9428325919334473.
                var l = SIXTEEN;
                foreach (var c in s.ToCharArray())
                {
                    long n = c;
                    l <<= 3;
                    l += n;
                    while (l >= TEN_TO_16) l -= TEN_TO_15;
                }
                return Convert.ToString(l);
            }

            private static String GetSalt()
            {
                // Comes from the clock, so it differs between calls; every HashItLong result is
                // passed through DeSalinate, which drops these digits.
                return Convert.ToString((DateTime.Now.Ticks % TEN_TO_8 * SEVEN) + SIXTEEN);
            }

            private static String DeSalinate(String s) //strip out all the even characters
            {
                // Keeps the characters at indices 0, 2, 4 and so on; for example "1a2b3" becomes
                // "123".
                var chars = s.ToCharArray();
                var sResult = string.Empty;
                for (int i = 0; i < chars.Length; i += 2)
                {
                    var c = chars[i];
                    sResult = sResult + c;
                }
                return sResult;
            }

            private static String HashItLong(string sName, string sItem, string sSerial, string sExpiry)
            {
                char[] hash = GetHash(sName + sItem + sSerial + sExpiry).ToCharArray();
                char[] salt = GetSalt().ToCharArray();
                var sResult = string.Empty;
                // The output alternates hash and salt characters (h0 s0 h1 s1 …), so even indices
                // hold the hash; the loop reads salt[i] for every hash index, so the salt must be
                // at least as long as the hash.
                for (int i = 0; i < hash.Length; i++)
                {
                    char c = hash[i];
                    sResult = sResult + c;
                    c = salt[i];
                    sResult = sResult + c;
                }
                return sResult;
            }
        }
    }
}
