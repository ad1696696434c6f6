// Stands in for Sage 300's databases: loads the seed that the stand-in installation holds
// (SharedData\SITE\SEED.XML, found through the registry record Sage 300 writes) and keeps every
// change in memory for the rest of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace AccpacCOMAPI
{
    internal class Sage300Company
    {
        public string Id, Name, Type;
        public readonly List<AccpacApplication> Apps = new List<AccpacApplication>();
        public readonly Dictionary<string, Dictionary<int, object>> Options = new Dictionary<string, Dictionary<int, object>>();
        public readonly Dictionary<string, List<string>> RecurringCodes = new Dictionary<string, List<string>>();
        public readonly Dictionary<string, List<Dictionary<int, object>>> Tables = new Dictionary<string, List<Dictionary<int, object>>>();

        public List<Dictionary<int, object>> Table(string viewId)
        {
            if (!Tables.ContainsKey(viewId)) Tables[viewId] = new List<Dictionary<int, object>>();
            return Tables[viewId];
        }
    }

    internal static class Sage300Data
    {
        public const string ConfigurationKey = @"SOFTWARE\ACCPAC International, Inc.\ACCPAC\Configuration";
        private static readonly object Lock = new object();
        private static Dictionary<string, string> _users;
        private static List<Sage300Company> _orgs;

        public static Dictionary<string, string> Users { get { Load(); return _users; } }
        public static List<Sage300Company> Orgs { get { Load(); return _orgs; } }

        public static Sage300Company Org(string id)
        {
            return Orgs.FirstOrDefault(o => o.Id.Equals((id ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
        }

        private static void Load()
        {
            lock (Lock)
            {
                if (_orgs != null) return;
                string sharedData;
                using (var key = Registry.LocalMachine.OpenSubKey(ConfigurationKey))
                {
                    sharedData = key == null ? null : key.GetValue("SharedData") as string;
                }
                if (sharedData == null) throw new Exception("Sage 300 is not installed on this computer.");
                var seed = XDocument.Load(Path.Combine(sharedData, "SITE", "SEED.XML")).Root;
                _users = seed.Elements("user").ToDictionary(u => (string)u.Attribute("id"), u => (string)u.Attribute("password"), StringComparer.OrdinalIgnoreCase);
                _orgs = new List<Sage300Company>();
                foreach (var o in seed.Elements("org"))
                {
                    var org = new Sage300Company { Id = (string)o.Attribute("id"), Name = (string)o.Attribute("name"), Type = (string)o.Attribute("type") };
                    foreach (var a in o.Elements("app"))
                        org.Apps.Add(new AccpacApplication { PgmID = (string)a.Attribute("id"), PgmVer = (string)a.Attribute("ver"), Selector = "00", IsInstalled = true });
                    foreach (var p in o.Elements("options"))
                        org.Options[(string)p.Attribute("view")] = Values((string)p.Attribute("values"));
                    foreach (var r in o.Elements("recurring"))
                        org.RecurringCodes[(string)r.Attribute("ledger")] = ((string)r.Attribute("codes")).Split(';').ToList();
                    foreach (var r in o.Elements("record"))
                        org.Table((string)r.Attribute("view")).Add(Values((string)r.Attribute("values")));
                    _orgs.Add(org);
                }
            }
        }

        private static Dictionary<int, object> Values(string list)
        {
            // Every seeded value is stored as text, however its field is typed, whereas fields in
            // Sage 300's own views carry typed values such as numbers and dates.
            return list.Split(';').Select(v => v.Split('=')).ToDictionary(v => int.Parse(v[0]), v => (object)v[1]);
        }

        /// <summary>Orders keys as numbers when both are numbers, otherwise as text.</summary>
        public static int CompareKeys(object a, object b)
        {
            decimal x, y;
            if (decimal.TryParse(Convert.ToString(a), out x) && decimal.TryParse(Convert.ToString(b), out y)) return x.CompareTo(y);
            return string.CompareOrdinal(Convert.ToString(a), Convert.ToString(b));
        }
    }
}
