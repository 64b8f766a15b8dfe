/*
 * Checks CacheReader.LoadCaches against a sample My Finds GPX, given as a plain file and inside a
 * zip, and checks that it throws for files that aren't one cacher's finds. AssertFinds holds the
 * expectations shared by the plain and zipped cases, so both input paths must yield the same
 * caches in the same order. Each rejected file is a copy of the sample with one detail changed,
 * and the test looks for a telling fragment in the exception message.
 */
using System;
using System.IO;
using System.Linq;
using Geocaching;
using Ionic.Zip;
using Xunit;

namespace CacheStats.Tests
{
    public class CacheReaderTests
    {
        private static System.Collections.Generic.List<Cache> Load(string file, out DateTime fileDate, out string cacherName, out string warning)
        {
            return new CacheReader().LoadCaches(file, true, out fileDate, out cacherName, out warning);
        }

        private static void AssertFinds(System.Collections.Generic.List<Cache> caches)
        {
            // The caches must come back in GC1001 to GC1005 order, since the checks below pick
            // them by index.
            Assert.Equal(new[] { "GC1001", "GC1002", "GC1003", "GC1004", "GC1005" }, caches.Select(c => c.ID));
            // The first cache's checks cover its found date, found log ID and one log of each
            // kind, then single fields on the others: archived with its icon, an attended log, and
            // a FoundCount of 2.
            Cache pine = caches[0];
            Assert.Equal("Pine Tree", pine.Name);
            Assert.Equal(new DateTime(2020, 3, 1), pine.FoundDate.Date);
            Assert.Equal(101, pine.FoundLogID);
            Assert.Single(pine.FoundLogs);
            Assert.Single(pine.NotFoundLogs);
            Assert.Single(pine.NoteLogs);
            Assert.Equal(CacheType.Traditional, pine.Type);
            Assert.Equal("Colorado", pine.State);
            Assert.True(caches[1].Archived);
            Assert.Equal(IconType.Unavailable, caches[1].IconID);
            Assert.Single(caches[2].AttendedLogs);
            Assert.Equal(2, caches[3].FoundCount);
        }

        [Fact]
        public void ReadsTheFindsFromTheGpx()
        {
            DateTime fileDate;
            string cacherName, warning;
            var caches = Load(TestData.GpxPath, out fileDate, out cacherName, out warning);

            AssertFinds(caches);
            Assert.Equal("TestCacher", cacherName);
            Assert.Equal(new DateTime(2022, 8, 1, 10, 0, 0), fileDate);

            // GC1005 has no found log: counted today, and named in the warning
            Assert.Equal(DateTime.Today, caches[4].FoundDate);
            // A placeholder log stands in for the missing found log.
            Assert.Equal("<<Log not found>>", caches[4].FoundLogs[0].Text);
            Assert.Contains("GC1005 - Puzzle Box", warning);
        }

        [Fact]
        public void ReadsTheGpxInsideAZip()
        {
            string zipPath = TestData.TempPath("MyFinds.zip");
            using (ZipFile zip = new ZipFile())
            {
                // An empty directory name stores the GPX at the root of the archive.
                zip.AddFile(TestData.GpxPath, "");
                zip.Save(zipPath);
            }
            DateTime fileDate;
            string cacherName, warning;
            AssertFinds(Load(zipPath, out fileDate, out cacherName, out warning));
            Assert.Equal("TestCacher", cacherName);
        }

        [Fact]
        public void RefusesFilesThatAreNotMyFinds()
        {
            DateTime fileDate;
            string cacherName, warning;
            string gpx = File.ReadAllText(TestData.GpxPath);

            // Only the file name differs from the sample, so the rejection rests on the -wpts
            // suffix.
            string wpts = TestData.TempPath("123-wpts.gpx");
            File.WriteAllText(wpts, gpx);
            Assert.Contains("-wpts", Assert.Throws<Exception>(() => Load(wpts, out fileDate, out cacherName, out warning)).Message);

            string easyGps = TestData.TempPath("easy.gpx");
            File.WriteAllText(easyGps, gpx.Replace("creator=\"Groundspeak Pocket Query\"", "creator=\"EasyGPS 2.0\""));
            Assert.Contains("EasyGPS", Assert.Throws<Exception>(() => Load(easyGps, out fileDate, out cacherName, out warning)).Message);

            string twoFinders = TestData.TempPath("two.gpx");
            // Replaces the last finder name with another. 12 is the length of ">TestCacher<", so
            // the copy resumes just after it, leaving finds by two cachers.
            int lastFinder = gpx.LastIndexOf(">TestCacher<");
            File.WriteAllText(twoFinders, gpx.Substring(0, lastFinder) + ">Someone Else<" + gpx.Substring(lastFinder + 12));
            Assert.Contains("My Finds", Assert.Throws<Exception>(() => Load(twoFinders, out fileDate, out cacherName, out warning)).Message);

            // A zip with no .gpx entry must be refused with its own message.
            string zipPath = TestData.TempPath("nogpx.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("readme.txt", "no gpx here");
                zip.Save(zipPath);
            }
            Assert.Contains("Couldn't find a .gpx", Assert.Throws<Exception>(() => Load(zipPath, out fileDate, out cacherName, out warning)).Message);
        }
    }
}
