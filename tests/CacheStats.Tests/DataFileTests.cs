/*
 * Writes a cacher's settings through the static DataFile.Data, saves them to a temporary XML file,
 * and loads them back through a second DataFile on the same path while another stream holds the
 * file open for reading. The values asserted after Load are the ones written before Save, so the
 * round trip is what is being checked. The favourite is stored only by cache ID. Handing the
 * reloaded favourites to the analyzer resolves that ID back to the cache read from the test GPX.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace CacheStats.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void SaveAndLoadKeepTheCachersData()
        {
            string path = TestData.TempPath("Data.xml");
            StatsAnalyzer sa = TestData.Analyze();
            DataFile dataFile = new DataFile(path);
            DataFile.Data.CacherName = "TestCacher";
            DataFile.Data.Goal = 500;
            DataFile.Data.SetCorrectedMilestone(1, "GC1002");
            DataFile.Data.AddExcludedLocation("Utah");
            // Favorite is built from the analyzer's cache, but the later assertions read back only
            // its CacheID and Comment.
            DataFile.Data.Favorites = new[] { new Favorite(sa.CacheFromID("GC1004"), "Most scenic", "Great view") };
            DataFile.Data.HtmlExport.HeaderColor = Color.FromArgb(0x12, 0x34, 0x56);
            DataFile.Data.HtmlExport.HeaderTextColor = Color.FromArgb(0xFE, 0xDC, 0xBA);
            dataFile.Save();

            // A new instance on the same path stands for a later start of the program reading the
            // saved file.
            DataFile reloaded = new DataFile(path);
            // another program reading the file doesn't keep it from loading
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.True(reloaded.Load());
            Assert.Equal("TestCacher", DataFile.Data.CacherName);
            Assert.Equal(500, DataFile.Data.Goal);
            Assert.Equal("GC1002", DataFile.Data.GetCorrectedMilestone(1));
            Assert.True(DataFile.Data.IsExcludedLocation("Utah"));
            Assert.Equal("GC1004", DataFile.Data.Favorites[0].CacheID);
            Assert.Equal("Great view", DataFile.Data.Favorites[0].Comment);
            // ToArgb reduces each colour to its packed ARGB integer, so only the channel values
            // have to survive the round trip, not any other state of the Color struct.
            Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), DataFile.Data.HtmlExport.HeaderColor.ToArgb());
            Assert.Equal(Color.FromArgb(0xFE, 0xDC, 0xBA).ToArgb(), DataFile.Data.HtmlExport.HeaderTextColor.ToArgb());

            // the favourite finds its cache again by ID
            sa.SetFavorites(DataFile.Data.Favorites);
            Assert.Equal("Falls View", sa.Favorites[0].Cache.Name);
        }
    }
}
