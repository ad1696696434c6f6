/*
 * Gathers small static utilities: path joining, stopwatch formatting, and read-only views of the
 * executing assembly's attributes, with a build date derived from the version number. TripleDES
 * holds a fixed key and IV and converts passwords between text and encrypted bytes. EmailSettings
 * stores its password through Encrypt, reads it through Decrypt and seeds the default from
 * StrToPassword. Encrypt and Decrypt undo each other only because both use the same key, IV, and
 * the provider's default mode and padding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace AutomateRecurringEntries
{
    internal static class Helper
    {
        /// <summary>
        /// AppendPath appends a list of directory and filenames provided as parameters into a file path
        /// </summary>
        /// <param name="elements">A list of directory and/or file names</param>
        /// <returns>Combined names and paths joined by slashes</returns>
        public static string AppendPath(params string[] elements)
        {
            // Each element is trimmed and joined with Path.Combine, and the first non-empty one
            // starts the path: AppendPath(" C:\Data ", "Logs ") gives C:\Data\Logs. No elements
            // give an empty string, and a null element throws. A later rooted element replaces
            // everything before it.
            string path = string.Empty;
            for (int i = 0; i < elements.Length; i++)
            {
                string element = elements[i].Trim();
                path = !string.IsNullOrEmpty(path) ? Path.Combine(path, element) : element;
            }
            return path;
        }

        /// <summary>
        /// ElapsedTime returns a formatted string representing the amount of time an operation required (typically by a stopwatch)
        /// </summary>
        /// <param name="stopWatch">Stopwatch object</param>
        /// <returns>Formatted string of hh:mm:ss.ms</returns>
        public static string ElapsedTime(System.Diagnostics.Stopwatch stopWatch)
        {
            // Uses the Hours, Minutes, Seconds and Milliseconds components of the elapsed span, so
            // 75.25 seconds prints as 00:01:15.250; whole days are not part of the text.
            return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", stopWatch.Elapsed.Hours, stopWatch.Elapsed.Minutes, stopWatch.Elapsed.Seconds, stopWatch.Elapsed.Milliseconds);
        }

        #region Assembly Attribute Accessors

        public static string AssemblyTitle
        {
            get
            {
                // Get the Title property.
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // Falls back to the assembly's file name without extension when there is no title
                // attribute or its title is empty.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                // Get the Product information.
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyProductAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)attributes[0];
                    return productAttribute.Product;
                }
                // Returns an empty string, not null, when the attribute is missing;
                // AssemblyCopyright does the same.
                return "";
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                // Get the Copyright information.
                object[] attributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)attributes[0];
                    return copyrightAttribute.Copyright;
                }
                return "";
            }
        }

        /// <summary>
        /// Get the assembly build number as a string
        /// </summary>
        public static string BuildNumber
        {
            get
            {
                // Parses the version string back into a Version so its Build part can be shown
                // next to the derived date.
                var version = new System.Version(Helper.AssemblyVersion);
                return string.Format("Build {0} created on {1:yyyy/MM/dd}", version.Build, Helper.BuildDate);
            }
        }

        /// <summary>
        /// Build date is calculated from the assembly version build and revision numbers.
        /// Starting with Assembly version 1.0.*, the build number increments once per day starting on 1/1/2000, and the revision increments every 2 seconds.
        /// Daylight Savings Time seems to cause difficulty.  This should be adjusted somewhat to avoid DST (1am-2am on 1st Sunday of November and March)
        /// </summary>
        public static System.DateTime BuildDate
        {
            get
            {
                var version = new System.Version(Helper.AssemblyVersion);
                var baseDate = new System.DateTime(2000, 1, 1);
                // Build counts days and Revision counts two-second steps from the base date. Build
                // 100 with Revision 1800 gives 100 days plus 3600 seconds, which is one hour into
                // the 101st day.
                var span = new System.TimeSpan(version.Build, 0, 0, version.Revision * 2);
                return baseDate.Add(span);
            }
        }

        #endregion



    }

    public static class TripleDES
    {
        //default key - 24 numbers (placeholder, replace with the real key)
        static readonly byte[] Key =
            { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };

        //default iv - 8 bytes 64 bit (placeholder, replace with the real iv)
        static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

        public static byte[] Encrypt(string plainText)
        {
            //encrypt data
            byte[] data = Encoding.UTF8.GetBytes(plainText);
            // The provider's default mode and padding apply, and FlushFinalBlock writes the padded
            // last block. The output is therefore a whole number of eight-byte blocks and never
            // empty, even for an empty string.
            var tripleDes = new TripleDESCryptoServiceProvider();
            ICryptoTransform transform = tripleDes.CreateEncryptor(Key, Iv);
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write);
            cStream.Write(data, 0, data.Length);
            cStream.FlushFinalBlock();
            // The memory stream is read back before the crypto stream is closed, because closing
            // the crypto stream also closes the memory stream beneath it.
            mStream.Position = 0;
            byte[] returnBytes = new byte[mStream.Length];
            mStream.Read(returnBytes, 0, (int)mStream.Length);
            cStream.Close();
            return returnBytes;
        }

        public static string Decrypt(byte[] inputInBytes)
        {
            try
            {
                // using TripleDES object.
                TripleDESCryptoServiceProvider tripleDes = new TripleDESCryptoServiceProvider();
                //create a decryptor that we use to decrypt the data using key and Iv
                ICryptoTransform transform = tripleDes.CreateDecryptor(Key, Iv);
                //stream for reading cypher text
                MemoryStream mStream = new MemoryStream();
                //crypto stream that transforms the cypher test to the  plain text
                CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write);
                //write cypher text to the cryptostream
                cStream.Write(inputInBytes, 0, inputInBytes.Length);
                // Padding is checked and removed here; wrong or truncated input throws and is
                // caught below.
                cStream.FlushFinalBlock();
                mStream.Position = 0;
                byte[] returnBytes = new byte[mStream.Length];
                mStream.Read(returnBytes, 0, (int)mStream.Length);
                cStream.Close();
                return Encoding.UTF8.GetString(returnBytes); //return the result 
            }
            catch
            {
                // Any failure, including null input, gives an empty string, so callers cannot tell
                // a failed decryption from an empty password.
                return string.Empty;
            }
        }

        /// <summary>
        /// Converts a string of space-separated integers into an array of bytes representing the values.
        /// </summary>
        /// <param name="str">The list of space-separated values as a string.</param>
        /// <returns>The array of bytes/</returns>
        public static byte[] StrToPassword(string str)
        {
            // Split with no arguments breaks on any whitespace, and the empty pieces from repeated
            // spaces are skipped: "12 200  7" gives {12, 200, 7}. A value outside 0 to 255 throws
            // OverflowException, non-numeric text throws FormatException, and a null string
            // throws.
            string[] passNumbers = str.Split();
            List<byte> byteList = new List<byte>();

            foreach (var item in passNumbers)
            {
                if (!string.IsNullOrEmpty(item)) { byteList.Add(Convert.ToByte(Convert.ToInt64(item))); }
            }
            return byteList.ToArray();
        }

    }
}
