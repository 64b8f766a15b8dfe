/*
 * Checks StatsAnalyzer's figures for the shared test GPX under a fresh DataFile. These cover
 * totals, streaks, counts per rating and per type, the longest distance between two caches found
 * on one day, and the location strings, which are rebuilt after an exclusion.
 */
using System;
using Xunit;

namespace CacheStats.Tests
{
    public class StatsAnalyzerTests
    {
        [Fact]
        public void ComputesTotalsStreaksAndBreakdowns()
        {
            StatsAnalyzer sa = TestData.Analyze();

            // 5 caches, GC1004 found twice, GC1005 counted today
            Assert.Equal(6, sa.TotalFound);
            Assert.Equal(1, sa.AttendedLogs);
            Assert.Equal(5, sa.DaysCached);
            Assert.Equal(1, sa.NumArchived);
            Assert.Equal(2, sa.LongestStreak);
            Assert.Equal(new DateTime(2020, 3, 1), sa.StartLongestStreak.Date);
            Assert.Equal(2, sa.MostCachesInDay);
            Assert.Equal(new DateTime(2020, 3, 1), sa.MostCachesDate.Date);
            // Nine slots for ratings 1 to 5 in half steps. Each array sums to 6, so GC1004's two
            // finds are both counted.
            Assert.Equal(new[] { 1, 1, 2, 0, 1, 0, 1, 0, 0 }, sa.FindsByDifficulty);
            Assert.Equal(new[] { 1, 2, 1, 0, 0, 1, 0, 0, 1 }, sa.FindsByTerrain);
            Assert.Equal(2, sa.FindsByType["Virtual Cache"]);
            Assert.Equal(2020, sa.StartYear);
            Assert.Equal(3, sa.YearlyFinds[0]);

            // the two caches of 2020-03-01 are about 26 miles apart
            Assert.Equal("GC1001", sa.MaxDistanceCache1.ID);
            Assert.Equal("GC1002", sa.MaxDistanceCache2.ID);
            Assert.InRange(sa.MaxDistance, 25, 27);

            // at one place, where the rounding passes 1, they are no distance apart
            sa.MaxDistanceCache1.LatitudeD = sa.MaxDistanceCache2.LatitudeD = 30.22;
            sa.MaxDistanceCache1.LongitudeD = sa.MaxDistanceCache2.LongitudeD = -97.75;
            Assert.Equal(0, sa.MaxDistanceCache1.DistanceFrom(sa.MaxDistanceCache2));
        }

        [Fact]
        public void BuildsLocationStringsWithoutExcludedLocations()
        {
            StatsAnalyzer sa = TestData.Analyze();
            // Each string lists locations with their find counts, in the order found, which is the
            // order the other tests keep.
            Assert.Equal("Colorado (2), Utah (1)", sa.StatesStringUS);
            Assert.Equal("CO (2), UT (1)", sa.StatesStringAbbr);
            Assert.Equal("Ontario (2)", sa.StatesStringCanadian);
            Assert.Equal("Bavaria (1)", sa.StatesStringOther);
            Assert.Equal("United States (3), Canada (2), Germany (1)", sa.CountriesString);

            DataFile.Data.AddExcludedLocation("Utah");
            // Rebuilt after the exclusion is added. Utah then drops from the text and from
            // NumStatesUS.
            sa.BuildLocationStrings();
            Assert.Equal("Colorado (2)", sa.StatesStringUS);
            Assert.Equal(1, sa.NumStatesUS);
        }
    }
}
