/*
 * xUnit tests that write a temporary WatchList.txt, point the settings path at it, and check how
 * WatchList loads and looks up entries. Each test makes its own random folder first, because the
 * settings path and record list are static and carry over between loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    public class WatchListTests
    {
        private static string MakeCompanionFolder(string text)
        {
            string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The settings folder is never created; the list file goes in a sibling ACLog folder
            // under the same temporary root.
            MainWorker.userPathSettings = temp + @"\TN-QSO-Party";
            string folder = Path.Combine(temp, "ACLog");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "WatchList.txt"), text);
            return folder;
        }

        [Fact]
        public void LoadsAndSearchesExactCase()
        {
            MakeCompanionFolder("W1AW,ARRL HQ\n\nK4ABC, Knoxville\nN0XYZ,Denver\n");
            WatchList.OpenWatchListFile();
            // The blank line is skipped and the space after the comma is trimmed, giving three
            // records and "Knoxville".
            Assert.Equal(3, WatchListRecords.WatchlistRecords.Count);
            Assert.Equal("Knoxville", WatchList.SearchWatchList("K4ABC"));
            Assert.True(WatchList.SearchWatchListBool("K4ABC"));
            Assert.Equal("", WatchList.SearchWatchList("k4abc"));
            Assert.False(WatchList.SearchWatchListBool("k4abc"));
        }

        [Fact]
        public void ReloadKeepsListWithoutFolderAndEmptiesItWithoutFile()
        {
            string folder = MakeCompanionFolder("W1AW,ARRL HQ\n");
            WatchList.OpenWatchListFile();
            // A missing folder leaves the earlier list in place, while an existing folder without
            // the file empties it.
            Directory.Delete(folder, true);
            WatchList.OpenWatchListFile();
            Assert.Equal("ARRL HQ", WatchList.SearchWatchList("W1AW"));
            Directory.CreateDirectory(folder);
            WatchList.OpenWatchListFile();
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void ShortLineShowsErrorAndKeepsLinesBefore()
        {
            MakeCompanionFolder("W1AW,ARRL HQ\nK4ABC\nN0XYZ,Denver\n");
            string caption = null;
            // The error dialog blocks, so this Idle handler records its caption and closes it to
            // let OpenWatchListFile return.
            EventHandler close = (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    caption = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            Application.Idle += close;
            WatchList.OpenWatchListFile();
            Application.Idle -= close;
            Assert.Equal("Error Opening Watch List", caption);
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            // The comma-less line halts loading, so only the entry before it is found.
            Assert.False(WatchList.SearchWatchListBool("N0XYZ"));
        }
    }
}
