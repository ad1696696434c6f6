/*
 * Holds the company, user and password used to log in, in a form that XmlSerializer writes as an
 * ACCPAC element with COMPANYID, COMPANYNAME, USERID and PASSWORD children. The password is kept
 * only as the bytes returned by TripleDES.Encrypt, and ClearPassword converts to and from plain
 * text through that field. Every setter reports through SetChanged into Changed, which is not
 * serialized.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace AutomateRecurringEntries
{
    [XmlRoot(ElementName = "ACCPAC")]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AccpacSettings
    {
        private string _companyId;
        private string _companyname;
        private string _userid;
        private byte[] _password;

        public AccpacSettings()
        {
            // Each setter runs here while its field is still null, so a newly constructed instance
            // already has Changed set to true.
            CompanyId = Properties.Settings.Default.DEFAULT_ACCPAC_COMPANY_ID;
            CompanyName = String.Empty;

            Userid = Properties.Settings.Default.DEFAULT_ACCPAC_USER_ID;
            ClearPassword = Properties.Settings.Default.DEFAULT_ACCPAC_PASSWORD;
        }
        [XmlElement("COMPANYID")]
        public string CompanyId
        {
            get
            {
                return _companyId;
            }
            set
            {
                // A null current value always counts as a change; otherwise string Equals decides.
                // Setting the same text leaves the flag as it was, and assigning null over a
                // non-null value counts as a change.
                if (_companyId != null)
                {
                    SetChanged(!_companyId.Equals(value));
                }
                else
                {
                    SetChanged(true);
                }
                _companyId = value;
            }
        }

        [XmlElement("COMPANYNAME")]
        public string CompanyName
        {
            get
            {
                return _companyname;
            }
            set
            {
                if (_companyname != null)
                {
                    SetChanged(!_companyname.Equals(value));
                }
                else
                {
                    SetChanged(true);
                }
                _companyname = value;
            }
        }

        [XmlElement("USERID")]
        public string Userid
        {
            get
            {
                return _userid;
            }
            set
            {
                if (_userid != null)
                {
                    SetChanged(!_userid.Equals(value));
                }
                else
                {
                    SetChanged(true);
                }
                _userid = value;
            }
        }

        [XmlElement("PASSWORD")]
        public byte[] Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != null && value != null)
                {
                    // The two passwords are compared after decrypting both arrays, so arrays that
                    // decrypt to the same text are not a change. If either array is null, it
                    // always counts as a change.
                    SetChanged(!TripleDES.Decrypt(_password).Equals(TripleDES.Decrypt(value)));
                }
                else
                {
                    SetChanged(true);
                }
                _password = value;
            }
        }

        [XmlIgnore]
        public string ClearPassword
        {
            get
            {
                // A null Password reads back as an empty string, and Decrypt is not called.
                if (Password == null) return String.Empty;
                return TripleDES.Decrypt(Password);
            }
            set
            {
                Password = TripleDES.Encrypt(value);
            }
        }

        [XmlIgnore]
        public bool Changed { get; set; }

        /// <summary>
        /// SetChanged can only set the flag. Nothing in this class clears it, so Changed stays true
        /// until outside code assigns false.
        /// </summary>
        private void SetChanged(bool bChanged)
        {
            if (bChanged)
            {
                Changed = true;
            }
        }
    }
}
