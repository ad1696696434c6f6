/*
 * Holds one XML-serialized rule that picks a company, a recurring-entry type and an id range, with
 * Enabled and Post flags, and records in Changed whether any setter altered a value. The string
 * setters store uppercase text and compare it with the uppercased input, so re-entering the same
 * id in another case does not count as a change. The class is also its own IEqualityComparer,
 * comparing every persisted field except CompanyName.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace AutomateRecurringEntries
{
    /// <summary>
    /// Summary description for source
    /// </summary>
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    [XmlRoot(ElementName = "SOURCE")]
    public class Source : IEqualityComparer<Source>
    {
        /// <summary>
        /// XmlSerializer writes enum members by name, so renaming a member changes the stored value
        /// and breaks reading files that use the old name.
        /// </summary>
        public enum RecurringEntryId
        {
            ARRecurringCharges,
            APRecurringPayables,
            GLRecurringEntries
        }

        /// <summary>
        /// COMPANY ID
        /// </summary>
        private string _companyId;
        [XmlElement("COMPANYID")]
        public string CompanyId
        {
            get { return _companyId; }
            set
            {
                // The first assignment, while the field is still null, always marks a change;
                // value must not be null, since ToUpper is called on it.
                if (_companyId != null)
                    SetChanged(_companyId != value.ToUpper());
                else
                    SetChanged(true);

                _companyId = value.ToUpper();
            }
        }

        /// <summary>
        /// COMPANY NAME
        /// </summary>
        private string _companyName;
        [XmlElement("COMPANYNAME")]
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                if (_companyId != null)
                    SetChanged(_companyName != value);
                else
                    SetChanged(true);

                _companyName = value;
            }
        }

        /// <summary>
        /// RECURRING ENTRY ID
        /// </summary>
        private RecurringEntryId _recurringId;
        [XmlElement("RECURRINGID")]
        public RecurringEntryId RecurringId
        {
            get { return _recurringId; }
            set
            {
                SetChanged(_recurringId != value);
                _recurringId = value;
            }
        }

        /// <summary>
        /// RANGE FROM
        /// </summary>
        private string _rangeFrom;
        [XmlElement("RANGEFROM")]
        public string RangeFrom
        {
            get { return _rangeFrom; }
            set
            {
                if (_rangeFrom != null)
                    SetChanged(_rangeFrom != value.ToUpper());
                else
                    SetChanged(true);

                _rangeFrom = value.ToUpper();
            }
        }

        /// <summary>
        /// RANGE TO
        /// </summary>
        private string _rangeTo;
        [XmlElement("RANGETO")]
        public string RangeTo
        {
            get { return _rangeTo; }
            set
            {
                if (_rangeTo != null)
                    SetChanged(_rangeTo != value.ToUpper());
                else
                    SetChanged(true);

                _rangeTo = value.ToUpper();
            }
        }

        /// <summary>
        /// ENABLED
        /// </summary>
        private bool _enabled;
        [XmlElement("ENABLED")]
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                SetChanged(_enabled != value);
                _enabled = value;
            }
        }

        /// <summary>
        /// POST
        /// </summary>
        private bool _post;
        [XmlElement("POST")]
        public bool Post
        {
            get { return _post; }
            set
            {
                SetChanged(_post != value);
                _post = value;
            }
        }

        /// <summary>
        /// track objects changed by the user
        /// </summary>
        [XmlIgnore]
        public bool Changed { get; set; }

        /// <summary>
        /// Changed can only go from false to true here; clearing it means setting Changed directly,
        /// as the constructor does.
        /// </summary>
        private void SetChanged(bool bChanged)
        {
            if(false == bChanged) return;
            Changed = true;
        }

        /// <summary>
        /// XmlSerializer runs this constructor before the setters, so a loaded object comes out
        /// with Changed true whenever a stored value differs from these defaults.
        /// </summary>
        public Source()
        {
            CompanyId = string.Empty;
            CompanyName = string.Empty;
            RecurringId = RecurringEntryId.ARRecurringCharges;
            RangeFrom = string.Empty;
            RangeTo = new string('Z', 16); //16 is maximum batch id length
            Enabled = true;
            Post = true;
            // Cleared last, because the assignments above go through setters, and the string
            // setters always mark a change on their first assignment.
            Changed = false;
        }

        #region IEqualityComparer methods

        public bool Equals(Source x, Source y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;
            // CompanyName and Changed are not compared, so two rules that differ only in company
            // name are equal.
            return x.CompanyId == y.CompanyId
                   && x.RecurringId == y.RecurringId
                   && x.RangeFrom == y.RangeFrom
                   && x.RangeTo == y.RangeTo
                   && x.Enabled == y.Enabled
                   && x.Post == y.Post;
        }

        public int GetHashCode(Source obj)
        {
            int nHashCompanyId = obj.CompanyId == null ? 0 : obj.CompanyId.GetHashCode();
            int nHashRecurringId = obj.RecurringId.GetHashCode();
            int nHashRangeFrom = obj.RangeFrom == null ? 0 : obj.RangeFrom.GetHashCode();
            int nHashRangeTo = obj.RangeTo == null ? 0 : obj.RangeTo.GetHashCode();
            int nHashEnabled = obj.Enabled.GetHashCode();
            int nHashPost = obj.Post.GetHashCode();
            // XORs hashes of exactly the fields that Equals compares, so equal objects get equal
            // hashes; null strings count as 0, and obj itself must not be null.
            return nHashCompanyId ^ nHashRecurringId ^ nHashRangeFrom ^ nHashRangeTo ^ nHashEnabled ^ nHashPost;
        }
        #endregion
    }
}
