/*
 * Carries a licensee and license key through XML serialization under a LicenseFile root, and keeps
 * the key in the same dash-free form that LicenseData uses.
 */
using System.Reflection;
using System.Xml.Serialization;

namespace AutomateRecurringEntries
{
    /// <summary>
    /// License file serialization class
    /// </summary>
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    [XmlRoot(ElementName = "LicenseFile")]
    public class LicenseFile
    {
        public LicenseFile()
        {
            // Empty strings rather than null, so a new instance serializes with both elements
            // present.
            Licensee = string.Empty;
            LicenseKey = string.Empty;
        }            

        /// <summary>
        /// LICENSEE
        /// </summary>
        [XmlElement("Licensee")]
        public string Licensee
        {
            get; set;
        }

        /// <summary>
        /// LICENSE KEY
        /// </summary>
        private string _licenseKey;
        [XmlElement("LicenseKey")]
        public string LicenseKey
        {
            get { return _licenseKey; }
            // Null passes through unchanged instead of throwing.
            set { _licenseKey = null != value ? value.Replace("-",string.Empty) : null; }
        }
    }
}
