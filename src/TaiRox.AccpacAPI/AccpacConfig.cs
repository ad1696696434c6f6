using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace TaiRox.AccpacAPI
{
    /// <summary>
    /// Sage 300's installation as it records it: the registry values Programs and SharedData
    /// (32-bit view) and the folders they name. Without that record IsInstalled is false and the
    /// rest answer empty or false.
    /// </summary>
    public class AccpacConfig
    {
        private const string ConfigurationKey = @"SOFTWARE\ACCPAC International, Inc.\ACCPAC\Configuration";
        private static AccpacConfig _instance;

        private AccpacConfig()
        {
            try
            {
                using (var hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (var key = hive.OpenSubKey(ConfigurationKey))
                {
                    if (key == null) return;
                    ProgramsPath = key.GetValue("Programs") as string ?? string.Empty;
                    SharedDataPath = key.GetValue("SharedData") as string ?? string.Empty;
                }
                string clientFile = Path.Combine(SharedDataPath, "SITE", "CLIENT.INI");
                if (!File.Exists(clientFile)) return;
                foreach (var line in File.ReadAllLines(clientFile).Select(l => l.Split(new[] { '=' }, 2)).Where(l => l.Length == 2))
                {
                    if (line[0].Trim() == "ClientID") ClientID = line[1].Trim();
                    if (line[0].Trim() == "ClientName") ClientName = line[1].Trim();
                }
            }
            catch (Exception)
            {
                // An unreadable record counts as no installation.
            }
        }

        public static AccpacConfig GetInstance()
        {
            return _instance ?? (_instance = new AccpacConfig());
        }

        private string ProgramsPath { get; set; } = string.Empty;
        private string SharedDataPath { get; set; } = string.Empty;

        public bool IsInstalled => ProgramsPath.Length > 0 && Directory.Exists(ProgramsPath);

        public bool CanAccessSharedDataDirectory => SharedDataPath.Length > 0 && Directory.Exists(SharedDataPath);

        public string CompanyPath => SharedDataPath.Length > 0 ? Path.Combine(SharedDataPath, "COMPANY") : string.Empty;

        public string ClientID { get; private set; } = string.Empty;

        public string ClientName { get; private set; } = string.Empty;

        /// <summary>
        /// The newest System Manager version installed (program folders AS62A, AS74A, ...), or
        /// empty when none is.
        /// </summary>
        private string SystemManagerVersion(string language)
        {
            if (!IsInstalled) return string.Empty;
            return Directory.GetDirectories(ProgramsPath, "AS???")
                            .Where(d => language == null || Directory.Exists(Path.Combine(d, language)))
                            .Select(d => Path.GetFileName(d).Substring(2).ToUpperInvariant())
                            .OrderBy(v => v, StringComparer.Ordinal).LastOrDefault() ?? string.Empty;
        }

        /// <summary>Version of System Manager in that language, such as 7.4A.</summary>
        public string GetVersionString(string language)
        {
            string version = SystemManagerVersion(language);
            return version.Length == 3 ? version[0] + "." + version.Substring(1) : version;
        }

        /// <summary>Mixed-case passwords came with System Manager 6.3A.</summary>
        public bool SupportsIncreasedPasswordComplexity => string.CompareOrdinal(SystemManagerVersion(null), "63A") >= 0;
    }
}
