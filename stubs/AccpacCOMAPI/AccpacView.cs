// Stands in for Sage 300's COM API views and fields: each view keeps one record buffer over the
// stand-in's in-memory tables; the recurring processing views create batches and the posting
// views post them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AccpacCOMAPI
{
    public enum tagFieldTypeEnum { accpacCharacter, accpacDate, accpacTime, accpacInt, accpacLong, accpacNumber }
    public enum tagFieldPresentationTypeEnum { accpacPresentationTypeNone, accpacPresentationTypeA, accpacPresentationTypeM, accpacPresentationTypeL }

    public class AccpacView
    {
        // Field ID, name, type (C character with size, D date, T time, I integer, L long) of each view.
        private static readonly Dictionary<string, string> Layouts = new Dictionary<string, string>
        {
            { "AR0059", "1 RUNMODE I,2 RECURFROM C16,3 RECURTO C16,4 DATERUN D,10 STATUS I,11 SWDATEMETH I,12 SWBTCHMETH I" },
            { "AP0066", "1 DATERUN D,3 SELECTBY I,4 RECURRFROM C16,5 RECURRTO C16,12 STATUS I,13 SWDATEMETH I,14 SWBTCHMETH I" },
            { "GL0043", "1 DATERUN D,3 SELECTBY I,4 RECFROM C16,5 RECTO C16,8 STATUS I,9 SWBTCHMETH I" },
            { "AR0031", "1 CNTBTCH L,2 DATEBTCH D,3 BTCHDESC C60,4 CNTINVCENT L,6 BTCHTYPE I,7 BTCHSTTS I" },
            { "AP0020", "1 CNTBTCH L,2 DATEBTCH D,3 BTCHDESC C60,4 CNTINVCENT L,6 BTCHTYPE I,7 BTCHSTTS I" },
            { "GL0008", "1 BATCHID C6,3 BTCHDESC C60,4 SRCELEDGR C2,5 DATECREAT D,7 BATCHTYPE C1,8 BATCHSTAT C1,13 ENTRYCNT L" },
            { "AR0048", "1 BATCHTYPE I,2 BATCHFROM L,3 BATCHTO L" },
            { "AP0039", "1 BATCHTYPE I,2 BATCHFROM L,3 BATCHTO L" },
            { "GL0030", "1 BATCHTYPE I,3 BATCHFROM C6,4 BATCHTO C6" },
            { "CS0020", "1 KEYFIELD I,2 NEXTSEQUEN L" },
            { "CS0025", "1 EMAILID L,2 SRCEAPPL C2,3 SRCETYPE I,4 SRCLABEL C60,5 SUBJECT C250,6 TOEMAIL C50,7 CCEMAIL C50,8 BCCEMAIL C50,9 FROMEMAIL C50,10 CREATEDBY C8,11 CREATEDATE D,12 CREATETIME T,13 SENTDATE D,14 SENTTIME T,15 STATUS I,16 ATTEMPTS I,17 ERRORCODE L,18 ERRORMSG C250,19 NUMATTACH I,20 NAMEATTACH C255,50 DISERRMSG C250" },
            { "AR0032", "" }, { "AR0033", "" }, { "AR0034", "" }, { "AR0401", "" }, { "AR0402", "" },
            { "AP0021", "" }, { "AP0022", "" }, { "AP0023", "" }, { "AP0401", "" }, { "AP0402", "" },
        };

        private static readonly Dictionary<string, string> CompositeLayouts = new Dictionary<string, string>
        {
            { "AR0031", "AR0032" }, { "AR0032", "AR0031,AR0033,AR0034,AR0402" }, { "AR0033", "AR0032,AR0031,AR0401" },
            { "AR0402", "AR0032" }, { "AR0401", "AR0033" }, { "AR0034", "AR0032" },
            { "AP0020", "AP0021" }, { "AP0021", "AP0020,AP0022,AP0023,AP0402" }, { "AP0022", "AP0021,AP0020,AP0401" },
            { "AP0402", "AP0021" }, { "AP0401", "AP0022" }, { "AP0023", "AP0021" },
        };

        // Recurring processing view: ledger, batch view, range from/to, run date and status fields.
        private class Recurring { public string Ledger, BatchView, Options; public int From, To, Date, Status, NumberField; public object Type; }
        private static readonly Dictionary<string, Recurring> RecurringViews = new Dictionary<string, Recurring>
        {
            { "AR0059", new Recurring { Ledger = "AR", BatchView = "AR0031", Options = "AR0002", NumberField = 3, From = 2, To = 3, Date = 4, Status = 10, Type = (short)3 } },
            { "AP0066", new Recurring { Ledger = "AP", BatchView = "AP0020", Options = "AP0002", NumberField = 3, From = 4, To = 5, Date = 1, Status = 12, Type = (short)4 } },
            { "GL0043", new Recurring { Ledger = "GL", BatchView = "GL0008", Options = "GL0005", NumberField = 23, From = 4, To = 5, Date = 1, Status = 8, Type = "5" } },
        };

        // Posting view: batch view, batch range fields, the batch status field and its ready and posted values.
        private class Posting { public string BatchView; public int From, To, Status; public object Ready, Posted; }
        private static readonly Dictionary<string, Posting> PostingViews = new Dictionary<string, Posting>
        {
            { "AR0048", new Posting { BatchView = "AR0031", From = 2, To = 3, Status = 7, Ready = (short)7, Posted = (short)3 } },
            { "AP0039", new Posting { BatchView = "AP0020", From = 2, To = 3, Status = 7, Ready = (short)7, Posted = (short)3 } },
            { "GL0030", new Posting { BatchView = "GL0008", From = 3, To = 4, Status = 8, Ready = "9", Posted = "3" } },
        };

        private readonly AccpacDBLink _link;
        internal readonly Dictionary<int, AccpacViewField> Definitions = new Dictionary<int, AccpacViewField>();
        internal Dictionary<int, object> Record = new Dictionary<int, object>();
        private string _filter;
        private bool _ascending, _fetched;
        private object _cursor;

        internal AccpacView(AccpacDBLink link, string viewId)
        {
            // Only the views listed in Layouts open here, and any other ID throws, while Sage 300
            // opens any view of an installed application.
            if (!Layouts.ContainsKey(viewId)) throw new Exception("View " + viewId + " could not be opened.");
            _link = link;
            ViewID = viewId;
            foreach (var spec in Layouts[viewId].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = spec.Split(' ');
                var field = new AccpacViewField(this, int.Parse(parts[0]), parts[1], parts[2]);
                Definitions[field.ID] = field;
            }
            Fields = new AccpacViewFields(this);
            RecordClear();
        }

        public string ViewID { get; private set; }
        public AccpacSession Session { get { return _link.Session; } }
        public AccpacViewFields Fields { get; private set; }
        /// <summary>
        /// Always false in this stub; in Sage 300 it reports whether the view holds revisions not
        /// yet posted.
        /// </summary>
        public bool UnpostedRevisions { get { return false; } }

        public AccpacViewCompositeNames CompositeNames
        {
            get { return CompositeLayouts.ContainsKey(ViewID) ? new AccpacViewCompositeNames(CompositeLayouts[ViewID].Split(',')) : null; }
        }

        /// <summary>
        /// Compose does nothing in this stub, so the views stay unlinked, unlike Sage 300, where
        /// composing ties header and detail views together.
        /// </summary>
        public void Compose(ref object views) { }

        private List<Dictionary<int, object>> Table { get { return _link.Company.Table(ViewID); } }

        private Dictionary<int, object> Find(object key)
        {
            return Table.FirstOrDefault(r => Sage300Data.CompareKeys(r[1], key) == 0);
        }

        public void RecordClear()
        {
            Record = Definitions.Values.ToDictionary(f => f.ID, f => f.Default);
        }

        public bool Read()
        {
            // Lookups use field 1 alone as the key, whereas Sage 300 reads by all of the view's
            // key fields.
            var found = Find(Record[1]);
            if (found != null) Record = new Dictionary<int, object>(found);
            return found != null;
        }

        public void Insert()
        {
            if (Find(Record[1]) != null) throw new Exception("Record already exists.");
            Table.Add(new Dictionary<int, object>(Record));
        }

        public void Update()
        {
            var found = Find(Record[1]);
            if (found == null) throw new Exception("Record does not exist.");
            Table[Table.IndexOf(found)] = new Dictionary<int, object>(Record);
        }

        /// <summary>The next Fetch starts at the key in the record buffer.</summary>
        public void Browse(string filter, bool ascending)
        {
            _filter = filter ?? string.Empty;
            _ascending = ascending;
            _cursor = Record[1];
            _fetched = false;
        }

        public bool Fetch()
        {
            int sign = _ascending ? 1 : -1;
            var ordered = Table.Where(r => sign * Sage300Data.CompareKeys(r[1], _cursor) >= (_fetched ? 1 : 0) && Matches(r))
                               .OrderBy(r => r[1], Comparer<object>.Create((a, b) => sign * Sage300Data.CompareKeys(a, b)));
            var next = ordered.FirstOrDefault();
            if (next == null) return false;
            Record = new Dictionary<int, object>(next);
            _cursor = next[1];
            _fetched = true;
            return true;
        }

        // Filters of the form (NAME=VALUE) AND (NAME="VALUE").
        private bool Matches(Dictionary<int, object> record)
        {
            // Only equality terms in parentheses are matched, and every term must hold; Sage 300
            // filters also allow other comparisons and OR.
            foreach (Match m in Regex.Matches(_filter, "\\(\\s*(\\w+)\\s*=\\s*\"?([^\")]*)\"?\\s*\\)"))
            {
                var field = Definitions.Values.FirstOrDefault(f => f.Name == m.Groups[1].Value);
                if (field == null) throw new Exception("Invalid filter: " + _filter);
                if (Convert.ToString(record[field.ID]).Trim() != m.Groups[2].Value.Trim()) return false;
            }
            return true;
        }

        /// <summary>
        /// Only the recurring and posting views do anything when processed here; for any other view
        /// Process does nothing, unlike Sage 300, where each view runs its own processing.
        /// </summary>
        public void Process()
        {
            if (RecurringViews.ContainsKey(ViewID)) CreateRecurringBatch(RecurringViews[ViewID]);
            else if (PostingViews.ContainsKey(ViewID)) PostBatches(PostingViews[ViewID]);
        }

        private void CreateRecurringBatch(Recurring r)
        {
            string from = Convert.ToString(Record[r.From]).Trim(), to = Convert.ToString(Record[r.To]).Trim();
            DateTime runDate = Convert.ToDateTime(Record[r.Date]);
            List<string> codes;
            _link.Company.RecurringCodes.TryGetValue(r.Ledger, out codes);
            // Every seeded code inside the range is taken, whatever its schedule or the run date,
            // whereas Sage 300 picks only the entries that are due.
            codes = (codes ?? new List<string>()).Where(c => string.CompareOrdinal(c, from) >= 0 && string.CompareOrdinal(c, to) <= 0).ToList();
            Record[r.Status] = (short)0;
            if (codes.Count == 0)
            {
                Session.Errors.Add(string.Format("No {0} recurring entries from '{1}' to '{2}' are due. No batch was created.", r.Ledger, from, to), tagErrorPriority.accpacErrInformational);
                return;
            }
            var options = _link.Company.Options[r.Options];
            int number = Convert.ToInt32(options[r.NumberField]);
            var batch = new Dictionary<int, object>();
            if (r.Ledger == "GL")
            {
                number++;
                batch[1] = number.ToString().PadLeft(6, '0');
                batch[3] = "Recurring entries " + string.Join(", ", codes);
                batch[4] = "GL";
                batch[5] = runDate;
                batch[7] = r.Type;
                batch[8] = "1";
                batch[13] = codes.Count;
                options[r.NumberField] = number;
            }
            else
            {
                batch[1] = number;
                batch[2] = runDate;
                batch[3] = "Recurring entries " + string.Join(", ", codes);
                batch[4] = codes.Count;
                batch[6] = r.Type;
                batch[7] = (short)1;
                options[r.NumberField] = number + 1;
            }
            _link.Company.Table(r.BatchView).Add(batch);
            Session.Errors.Add(string.Format("{0} batch {1} created with {2} entries ({3}) dated {4:d}.", r.Ledger, batch[1], codes.Count, string.Join(", ", codes), runDate), tagErrorPriority.accpacErrInformational);
        }

        private void PostBatches(Posting p)
        {
            // Posting here only sets each ready batch's status to the posted value and logs a
            // message; no journals or ledger updates are made as in Sage 300.
            var batches = _link.Company.Table(p.BatchView);
            foreach (var batch in batches.Where(b => Sage300Data.CompareKeys(b[1], Record[p.From]) >= 0 && Sage300Data.CompareKeys(b[1], Record[p.To]) <= 0
                                                    && Convert.ToString(b[p.Status]) == Convert.ToString(p.Ready)))
            {
                batch[p.Status] = p.Posted;
                Session.Errors.Add(string.Format("Batch {0} was posted.", batch[1]), tagErrorPriority.accpacErrInformational);
            }
        }

        /// <summary>
        /// Close does nothing here, unlike Sage 300, where it releases the view.
        /// </summary>
        public void Close() { }
    }

    public class AccpacViewCompositeNames
    {
        private readonly string[] _names;
        internal AccpacViewCompositeNames(string[] names) { _names = names; }
        public int Count { get { return _names.Length; } }
        public string Item(int i) { return _names[i]; }
    }

    public class AccpacViewFields
    {
        private readonly AccpacView _view;
        internal AccpacViewFields(AccpacView view) { _view = view; }

        public AccpacViewField FieldByID(int id)
        {
            if (!_view.Definitions.ContainsKey(id)) throw new Exception(string.Format("Field {0} does not exist in view {1}.", id, _view.ViewID));
            return _view.Definitions[id];
        }
    }

    public class AccpacViewField
    {
        private readonly AccpacView _view;
        private readonly char _kind;

        internal AccpacViewField(AccpacView view, int id, string name, string type)
        {
            _view = view;
            ID = id;
            Name = name;
            _kind = type[0];
            Size = type.Length > 1 ? int.Parse(type.Substring(1)) : _kind == 'I' ? 2 : _kind == 'L' ? 4 : 5;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public int Size { get; private set; }

        public tagFieldTypeEnum Type
        {
            get
            {
                switch (_kind)
                {
                    case 'C': return tagFieldTypeEnum.accpacCharacter;
                    case 'D': return tagFieldTypeEnum.accpacDate;
                    case 'T': return tagFieldTypeEnum.accpacTime;
                    case 'I': return tagFieldTypeEnum.accpacInt;
                    default: return tagFieldTypeEnum.accpacLong;
                }
            }
        }

        /// <summary>
        /// Always the A presentation in this stub, whatever the field; in Sage 300 it depends on
        /// the field's definition.
        /// </summary>
        public tagFieldPresentationTypeEnum PresentationType { get { return tagFieldPresentationTypeEnum.accpacPresentationTypeA; } }
        /// <summary>
        /// Gives a single string, the current value, whereas Sage 300 lists the field's
        /// presentation choices.
        /// </summary>
        public AccpacViewFieldPresentsStrings PresentationStrings { get { return new AccpacViewFieldPresentsStrings(Convert.ToString(Value)); } }
        public object MinValue { get { return _kind == 'I' ? (object)short.MinValue : int.MinValue; } }
        public object MaxValue { get { return _kind == 'I' ? (object)short.MaxValue : int.MaxValue; } }

        internal object Default
        {
            get { return _kind == 'C' ? (object)string.Empty : _kind == 'I' ? (object)(short)0 : _kind == 'L' ? (object)0 : DateTime.MinValue; }
        }

        /// <summary>Setting the value verifies it: it must convert to the field's type and fit its size.</summary>
        public object Value
        {
            get { return _view.Record[ID]; }
            set
            {
                object verified;
                try
                {
                    switch (_kind)
                    {
                        case 'C': verified = Convert.ToString(value); break;
                        case 'I': verified = Convert.ToInt16(value); break;
                        case 'L': verified = Convert.ToInt32(value); break;
                        default: verified = Convert.ToDateTime(value); break;
                    }
                }
                catch (Exception)
                {
                    verified = null;
                }
                if (verified == null || (_kind == 'C' && ((string)verified).Length > Size))
                {
                    string message = string.Format("Invalid value '{0}' for field {1} in view {2}.", value, Name, _view.ViewID);
                    _view.Session.Errors.Add(message, tagErrorPriority.accpacErrHighest);
                    throw new Exception(message);
                }
                _view.Record[ID] = verified;
            }
        }

        public void PutWithoutVerification(object value)
        {
            _view.Record[ID] = value;
        }
    }

    public class AccpacViewFieldPresentsStrings
    {
        private readonly string _value;
        internal AccpacViewFieldPresentsStrings(string value) { _value = value; }
        public int Count { get { return 1; } }
        public string[] String { get { return new[] { _value }; } }
        public string FieldString { get { return _value; } }
    }
}
