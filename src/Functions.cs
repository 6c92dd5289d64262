/*
 * Helpers for a settings folder path, file and folder existence checks, reading ASCII files into
 * line lists, and splitting comma-separated lines into trimmed fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Joined with a backslash, so the path is Windows-style; the tests overwrite this public
        /// field to point at a temporary folder.
        /// </summary>
        public static string userPathSettings = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\TN-QSO-Party";
    }

    public static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }

    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path, Encoding.ASCII))
            {
                // With skipBlankLines set, whitespace-only lines are dropped; otherwise every line
                // is kept as read.
                if (!skipBlankLines || line.Trim().Length > 0)
                    lines.Add(line);
            }
            return lines;
        }
    }

    public static class StringFunctions
    {
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> fields = new List<string>();
            // Split keeps empty fields, so "a,,b" gives three fields with an empty middle one.
            foreach (string field in line.Split(','))
                fields.Add(field.Trim());
            return fields;
        }
    }
}
