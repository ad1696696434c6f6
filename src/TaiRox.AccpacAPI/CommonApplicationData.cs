using System;
using System.IO;

namespace TaiRox.AccpacAPI
{
    /// <summary>
    /// The per-machine application data folder of a company's product, created when missing.
    /// </summary>
    public class CommonApplicationData
    {
        public CommonApplicationData(string companyName, string productName)
        {
            ApplicationFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName, productName);
            if (!Directory.Exists(ApplicationFolderPath)) Directory.CreateDirectory(ApplicationFolderPath);
        }

        public string ApplicationFolderPath { get; private set; }
    }
}
