/*
 * Holds the presenter display settings and stores them as one encrypted line per key||value pair,
 * read back through Encryption.DecryptString. Saving writes all four keys. Reading starts from the
 * constructor's defaults and overrides only the keys it recognizes, so a missing or malformed line
 * keeps its default.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace VelneRio.Planner.Presenter
{
    public class PresenterSetting
    {
        public string URL { get; set; }
        public string Company { get; set; }
        public string Password { get; set; }
        public string SecondsBetweenSwitch { get; set; }

        /// <summary>
        /// Falls back to 30 when the stored text isn't an integer, e.g. "abc" or null.
        /// </summary>
        public int NumberOfSecondsBetweenSwitch {
            get {
                if (int.TryParse(SecondsBetweenSwitch, out var val))
                {
                    return val;
                }
                else
                {
                    return 30;
                }
            }
        }

        /// <summary>
        /// Identifies this presenter by the local computer name rather than a stored value, so it
        /// is never written by SaveSettings.
        /// </summary>
        public string PresenterID {
            get {
                return Environment.MachineName;
            }
        }

        public PresenterSetting()
        {
            // Defaultwerte
            SecondsBetweenSwitch = "30";
            URL = "http://viewer-host.example/";
        }

        public static PresenterSetting ReadSettings(string fileName)
        {
            PresenterSetting ret = new PresenterSetting();
            foreach (var line in File.ReadAllLines(fileName))
            {
                string decLine = Encryption.DecryptString(line);
                // RemoveEmptyEntries plus the length-2 check skip lines with an empty value or an
                // extra "||"; e.g. "url||" yields one part and is ignored.
                string[] sp = decLine.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                if (sp.Length == 2)
                {
                    string sKey = sp[0];
                    // Key matching ignores case, and unknown keys are dropped.
                    switch (sKey.ToLower())
                    {
                        case "url": ret.URL = sp[1]; break;
                        case "company": ret.Company = sp[1]; break;
                        case "password": ret.Password = sp[1]; break;
                        case "secondsbetweenswitch": ret.SecondsBetweenSwitch = sp[1]; break;
                    }
                }
            }

            return ret;
        }

        public void SaveSettings(string fileName)
        {
            List<string> lst = new List<string>();
            lst.Add(Encryption.EncryptString($"url||{URL}"));
            lst.Add(Encryption.EncryptString($"company||{Company}"));
            lst.Add(Encryption.EncryptString($"password||{Password}"));
            lst.Add(Encryption.EncryptString($"secondsbetweenswitch||{SecondsBetweenSwitch}"));

            System.IO.File.WriteAllLines(fileName, lst);
        }
    }
}
