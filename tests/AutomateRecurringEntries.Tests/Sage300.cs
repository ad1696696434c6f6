using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using AccpacCOMAPI;

namespace AutomateRecurringEntries.Tests
{
    /// <summary>Starts forms and reads the Sage 300 stand-in through its own API.</summary>
    public static class Sage300
    {
        public static ApplicationSettingsBase UserSettings
        {
            get { return Private.Get<ApplicationSettingsBase>(typeof(Form1).Assembly.GetType("AutomateRecurringEntries.Properties.Settings"), "Default"); }
        }

        /// <summary>A Form1 as the interactive start builds it, with default settings in the controls.</summary>
        public static Form1 NewForm()
        {
            var form = new Form1();
            Private.Set(form, "_settings", new Settings());
            Private.Call(form, "LoadForm");
            return form;
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return Private.Get<T>(form, name);
        }

        public static AccpacLink SignOn(string company, Logging log = null)
        {
            var link = new AccpacLink { CompanyId = company, UserId = "ADMIN", Password = "ADMIN" };
            if (!link.Login(log)) throw new Exception("Cannot sign on to " + company);
            return link;
        }

        /// <summary>Every record of a view, in key order, as field ID to value.</summary>
        public static List<Dictionary<int, object>> Records(AccpacLink link, string viewId, params int[] fields)
        {
            AccpacView view;
            link.CompanyDbLink.OpenView(viewId, out view);
            view.RecordClear();
            view.Browse("", true);
            var records = new List<Dictionary<int, object>>();
            while (view.Fetch())
            {
                var record = new Dictionary<int, object>();
                foreach (int id in fields) record[id] = view.Fields.FieldByID(id).Value;
                records.Add(record);
            }
            view.Close();
            return records;
        }
    }
}
