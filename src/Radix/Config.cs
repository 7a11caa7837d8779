// ACS.Config: settings kept in a plain ini file ([Section] and Key=Value lines)

using System;
using System.Collections.Generic;
using System.IO;

namespace ACS
{
    /// <summary>
    /// Every read and write loads the whole file again, so nothing is cached between calls.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Full path of the ini file; while it is unset or the file is missing, reads see no lines
        /// and return "".
        /// </summary>
        public static string FileName;

        public static string ReadConfig(string section, string key)
        {
            List<string> liLines = ReadLines();
            int iLine = FindKey(liLines, section, key);
            if (iLine < 0) return "";
            string sLine = liLines[iLine];
            // The value is everything after the first '=', trimmed: "Timeout = 5000 " gives
            // "5000", and "a=b=c" gives "b=c" for key a.
            return sLine.Substring(sLine.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// A found line is replaced by key=value. Otherwise the line goes at the end of the first
        /// matching section, ahead of that section's trailing blank lines, or into a new section
        /// appended to the file. E.g. [Server], A=1, blank, [X] becomes [Server], A=1, B=2, blank,
        /// [X].
        /// </summary>
        public static void WriteConfig(string section, string key, string value)
        {
            List<string> liLines = ReadLines();
            string sLine = key + "=" + (value ?? "");
            int iLine = FindKey(liLines, section, key);
            if (iLine >= 0)
                liLines[iLine] = sLine;
            else
            {
                int iSection = liLines.FindIndex(q => q.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (iSection < 0)
                {
                    liLines.Add("[" + section + "]");
                    liLines.Add(sLine);
                }
                else
                {
                    int iEnd = iSection + 1;
                    while (iEnd < liLines.Count && !liLines[iEnd].Trim().StartsWith("[")) iEnd++;
                    while (iEnd > iSection + 1 && liLines[iEnd - 1].Trim() == "") iEnd--;
                    liLines.Insert(iEnd, sLine);
                }
            }
            // FileName has to be set here, since WriteAllLines rejects a null path.
            File.WriteAllLines(FileName, liLines.ToArray());
        }

        static List<string> ReadLines()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(FileName));
        }

        /// <summary>
        /// Returns the index of the first line inside a matching section whose trimmed key matches
        /// case-insensitively, or -1. Lines before any header never match, and every header line
        /// resets the section state.
        /// </summary>
        static int FindKey(List<string> liLines, string section, string key)
        {
            bool bInSection = false;
            for (int i = 0; i < liLines.Count; i++)
            {
                string sLine = liLines[i].Trim();
                if (sLine.StartsWith("["))
                    bInSection = sLine.Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase);
                else if (bInSection && sLine.Contains("=") &&
                         sLine.Substring(0, sLine.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
