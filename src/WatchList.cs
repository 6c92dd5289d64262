/*
 * Loads a comma-delimited watch list text file into a shared static list and answers callsign
 * lookups against it. OpenWatchListFile builds the folder from MainWorker.userPathSettings, clears
 * the shared list, then adds one record per line; both search methods then scan that list for an
 * exact callsign match. Searches made before a successful load see an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        /// <summary>
        /// Returns false for every input; call is not examined.
        /// </summary>
        public static bool CheckIfInList(string call)
        {
            return false;
        }
    }


    public static class WatchList
    {
        public static void OpenWatchListFile()
        {

            string path = MainWorker.userPathSettings;
            path = path.Replace("TN-QSO-Party", "ACLog");

            // If the folder is missing, the method returns before the clear below, so any
            // previously loaded records stay in place.
            if (!ApplicationPath.DirectoryExists(path))
                return;


            string fileName = "WatchList.txt";

            path += @"\" + fileName;

            try
            {
                // Clearing first makes a reload replace the list rather than append to it; if
                // reading fails partway, only the lines added before the error remain.
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(path))
                {
                    List<string> lines = FileFunctions.ReadAsciiFile(path, true);

                    foreach (string line in lines)
                    {
                        VariablesWatchListRecords record = new VariablesWatchListRecords();
                        // Each line needs at least two fields: "K1ABC,Friend" gives Call K1ABC and
                        // Description Friend, and extra fields are ignored. A line with fewer
                        // fields throws on indexing, which the catch reports, and the remaining
                        // lines are not loaded.
                        List<string> dataFound = StringFunctions.ParseCommaDelimitedData(line);
                        record.Call = dataFound[0];
                        record.Description = dataFound[1];
                        WatchListRecords.WatchlistRecords.Add(record);
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        public static string SearchWatchList(string Callsign)
        {
            // Matching uses string equality, so it is case-sensitive, and Find returns the first
            // match, so a duplicated callsign yields the description from its earliest line.
            VariablesWatchListRecords record = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
            if (record != null)
                return record.Description;
            else
                return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                VariablesWatchListRecords record = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
                if (record != null)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }



    }

    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }



}
