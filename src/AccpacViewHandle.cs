/*
 * Wraps one AccpacView identified by a trimmed view id. Open creates the view from a database
 * link, and Compose joins it with the views of other handles. The remaining methods pass reads,
 * browsing, record edits and field access directly to the view. Open must run before any call that
 * uses the view, and Close releases the COM object and clears the reference.
 */
using System;
using System.Runtime.InteropServices;

using AccpacCOMAPI;

namespace AutomateRecurringEntries
{
    public class AccpacViewHandle
    {
        private AccpacView _view;
        private readonly string _viewId;

        public AccpacViewHandle(string viewId)
        {
            _viewId = viewId.Trim();
        }
        public AccpacView View
        {
            get
            {
                return _view;
            }
        }
        public void Open(AccpacDBLink link)
        {
            link.OpenView(_viewId, out _view);
        }
        public void Compose(params AccpacViewHandle[] views)
        {
            // Nothing is composed when this view is not open or views is null. With an empty
            // array, Composites returns one null per composite name. When the view has no
            // composite names, null is passed to Compose.
            if ((View != null) && (views != null))
            {
                object composites = Composites(views);
                View.Compose(ref composites);
            }
        }
        public void Close()
        {
            if (View != null)
            {
                // _view is set to null after it is released, so a second Close, including the one
                // from the finalizer, skips this block.
                _view.Close();
                Marshal.FinalReleaseComObject(_view);
                _view = null;
            }
        }
        private object Composites(params AccpacViewHandle[] views)
        {
            AccpacViewCompositeNames names = View.CompositeNames;
            if (names == null)
            {
                return null;
            }
            if (names.Count < 1)
            {
                return null;
            }
            // The result has one entry per composite name, in the view's own order. Each entry is
            // the view of the first handle whose trimmed ViewID equals that name, or null if none
            // does. For names X, Y and Z with handles for Z and X, the result is [X's view, null,
            // Z's view].
            object[] composites = new object[names.Count];
            for (int i = 0; i < names.Count; i++)
            {
                composites[i] = null;
                foreach (AccpacViewHandle view in views)
                {
                    string viewid = names.Item(i).Trim();
                    if (view.View.ViewID.Trim().Equals(viewid))
                    {
                        composites[i] = view.View;
                        break;
                    }
                }
            }

            // Only the names collection is released here; the views placed in the array stay owned
            // by their handles.
            Marshal.FinalReleaseComObject(names);
            return composites;
        }
        public object GetValue(int idx)
        {
            return Field(idx).Value;
        }
        public bool Read()
        {
            return _view.Read();
        }
        public void Browse(string filter, bool ascending)
        {
            _view.Browse(filter, ascending);
        }
        public bool Fetch()
        {
            return _view.Fetch();
        }
        public void RecordClear()
        {
            _view.RecordClear();
        }
        public void Insert()
        {
            _view.Insert();
        }
        public void Update()
        {
            _view.Update();
        }
        public void Process()
        {
            _view.Process();
        }

        public bool UnpostedRevisions
        {
            get { return _view.UnpostedRevisions; }
        }

        /// <summary>
        /// Edits values through AccpacViewField: verified through Value, or put without verification.
        /// </summary>
        public void PutValue(int idx, object value, bool verify)
        {
            if (verify) Field(idx).Value = value;
            else Field(idx).PutWithoutVerification(value);
        }

        public AccpacViewField Field(int idx)
        {
            // Fields are looked up with FieldByID, so idx takes the IDX_ constants from APIBC or
            // APIBD, not a position in the field list.
            return _view.Fields.FieldByID(idx);
        }

        /// <summary>
        /// The finalizer calls Close, which does nothing when the view was never opened or has
        /// already been closed.
        /// </summary>
        ~AccpacViewHandle()
        {
            Close();
        }
    }
}
