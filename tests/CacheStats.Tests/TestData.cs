using System;
using System.Collections.Generic;
using System.IO;
using CacheStats;
using Geocaching;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CacheStats.Tests
{
    // The "My Finds" GPX that the tests share, and the caches read from it
    public static class TestData
    {
        public static string GpxPath
        {
            // MyFinds.gpx is expected next to the test assembly.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyFinds.gpx"); }
        }

        public static string TempPath(string name)
        {
            // A new GUID-named directory on every call, so no test sees another's files.
            string dir = Path.Combine(Path.GetTempPath(), "CacheStatsTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public static List<Cache> LoadCaches()
        {
            DateTime fileDate;
            string cacherName, warning;
            return new CacheReader().LoadCaches(GpxPath, true, out fileDate, out cacherName, out warning);
        }

        // A fresh data file, then the statistics of the test GPX
        public static StatsAnalyzer Analyze()
        {
            // Only the constructor's effect is wanted. The tests reach the file through
            // DataFile.Data, so each call starts with no excluded locations.
            new DataFile(TempPath("Data.xml"));
            return new StatsAnalyzer(LoadCaches());
        }
    }
}
