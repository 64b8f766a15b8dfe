/*
 * Checks the HTML that ExportForm builds from the shared test GPX: the difficulty/terrain grid,
 * the day-of-year calendar, and the full export from GenerateHTML. The full export is built from
 * the sections enabled in DataFile.Data.HtmlExport. The static generators take a year (0 meaning
 * all years), a cache type (Other where every type is expected), a width string and flags. The
 * tests match fixed fragments of the returned text, so a change to markup, link formats or wording
 * breaks them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Geocaching;
using Xunit;

namespace CacheStats.Tests
{
    public class ExportFormTests
    {
        /// <summary>
        /// Regex.Escape makes quotes and other metacharacters in text match literally, so this is a
        /// plain count of non-overlapping occurrences.
        /// </summary>
        private static int CountOf(string html, string text)
        {
            return Regex.Matches(html, Regex.Escape(text)).Count;
        }

        [Fact]
        public void DTGridCountsFindsByDifficultyAndTerrain()
        {
            StatsAnalyzer sa = TestData.Analyze();
            DataFile.Data.HtmlExport.HeaderColor = Color.FromArgb(0x12, 0x34, 0x56);

            string all = ExportForm.GenerateDTGridHTML(sa, 0, CacheType.Other, "80%", true, true, true);
            Assert.Contains("<html", all);
            Assert.Contains("<a href=\"internal://dt/2,1\">2</a>", all);      // GC1004 (2/1.5), found twice
            // Links carry grid indices computed as (rating − 1) × 2, so difficulty 2 gives 2 and
            // terrain 1.5 gives 1, matching dt/2,1 above.
            Assert.Contains("<a href=\"internal://diffindex/2\">", all);
            Assert.Contains("<a href=\"internal://terrindex/1\">", all);
            // The grid has 9 × 9 = 81 cells for ratings 1 to 5 in half steps. 5 cells have finds;
            // GC1004's two finds share one cell.
            Assert.Contains("5 of 81", all);
            Assert.Contains("Total", all);
            Assert.Contains("background-color: #123456", all);

            string in2021 = ExportForm.GenerateDTGridHTML(sa, 2021, CacheType.Other, "80%", true, true, true);
            // With year 2021, only one of GC1004's two finds is counted, so its cell drops from 2
            // to 1.
            Assert.Contains("<a href=\"internal://dt/2,1\">1</a>", in2021);
            Assert.Contains("1 of 81", in2021);

            string multis = ExportForm.GenerateDTGridHTML(sa, 0, CacheType.Multi, "80%", true, true, false);
            // By the same mapping, indices 4,5 are difficulty 3 and terrain 3.5.
            Assert.Contains("<a href=\"internal://dt/4,5\">1</a>", multis);
            Assert.Contains("1 of 81", multis);
            Assert.DoesNotContain("Total", multis);

            string fragment = ExportForm.GenerateDTGridHTML(sa, 0, CacheType.Other, "100%", false, false, true);
            Assert.DoesNotContain("<html", fragment);
            Assert.DoesNotContain("internal://", fragment);
        }

        [Fact]
        public void CalendarCountsFindsByDayOfYear()
        {
            // The caches are built by hand rather than through TestData.Analyze so that a leap-day
            // find can be added. As in Analyze, a fresh DataFile is constructed before the
            // analyzer.
            List<Cache> caches = TestData.LoadCaches();
            Cache leap = new Cache { ID = "GC1006", Name = "Leap Day", Difficulty = "1", Terrain = "1" };
            leap.FoundDate = new DateTime(2020, 2, 29, 19, 0, 0);
            leap.FoundLogs.Add(new Log(leap, 108, leap.FoundDate, "Found it", "Leap!"));
            caches.Add(leap);
            new DataFile(TestData.TempPath("Data.xml"));
            StatsAnalyzer sa = new StatsAnalyzer(caches);

            int firstYear;
            string all = ExportForm.GenerateYearGridHTML(sa, 0, CacheType.Other, "95%", false, out firstYear);
            Assert.Equal(2020, firstYear);
            // Day links use a zero-based month and a zero-based day, so the leap-day cell is 1,28
            // and the first day of the third month is 2,0.
            Assert.Contains("<a href=\"internal://doy/2,0\">2</a>", all);     // 1 March: GC1001 and GC1002
            Assert.Contains("<a href=\"internal://doy/1,28\">1</a>", all);    // 29 February
            Assert.Contains("<a href=\"internal://month/2\">", all);
            // The calendar has 12 × 31 = 372 cells. A leap year fills 366 of them, leaving 6 cells
            // marked none; 2021 has 365 days, leaving the 7 asserted below.
            Assert.Equal(6, CountOf(all, "class=\"none\""));
            Assert.Contains("of 366 days", all);

            string in2021 = ExportForm.GenerateYearGridHTML(sa, 2021, CacheType.Other, "95%", false, out firstYear);
            Assert.Equal(2021, firstYear);
            Assert.Equal(7, CountOf(in2021, "class=\"none\""));             // no 29 February in 2021
            Assert.Contains("1 of 365 days", in2021);                       // 4 July (GC1004); 1 August is a note

            string events = ExportForm.GenerateYearGridHTML(sa, 0, CacheType.Event, "95%", true, out firstYear);
            Assert.Contains("1 of 366 days", events);
            Assert.DoesNotContain("internal://", events);
            Assert.DoesNotContain("<html", events);
        }

        [Fact]
        public void ExportHasEverySectionChosen()
        {
            StatsAnalyzer sa = TestData.Analyze();
            // Added straight to the analyzer's list so that the Favorites section has a row with a
            // comment.
            sa.Favorites.Add(new Favorite(sa.CacheFromID("GC1004"), "Most scenic", "Great view"));
            // The export reads milestones from a ListView, turning each row's three columns into
            // table cells in order, as the row assertion expects.
            ListView milestones = new ListView();
            milestones.Columns.Add("Milestone");
            milestones.Columns.Add("Date");
            milestones.Columns.Add("Cache");
            milestones.Items.Add(new ListViewItem(new[] { "#1", "3/1/2020", "Pine Tree" }));

            using (ExportForm form = new ExportForm(sa, milestones, sa.m_caches))
            {
                form.Show();
                string html = form.GenerateHTML();
                // The year in the last heading is the year of the first find in the test GPX.
                foreach (string section in new[] { "General Statistics", "Yearly Statistics", "Milestones", "Favorites",
                    "Locations", "Difficulty/Terrain Grid", "Finds by Day of the Year since 2020" })
                    Assert.Contains(section, html);
                Assert.Contains("<td>#1</td><td>3/1/2020</td><td>Pine Tree</td>", html);
                Assert.Contains("<td>Great view</td>", html);
                Assert.Contains("Colorado (2), Utah (1)", html);
                Assert.Contains("5 of 81", html);
            }

            // Switching IncludeYearly off and building a new form must drop that section from the
            // output.
            DataFile.Data.HtmlExport.IncludeYearly = false;
            using (ExportForm form = new ExportForm(sa, milestones, sa.m_caches))
            {
                form.Show();
                Assert.DoesNotContain("Yearly Statistics", form.GenerateHTML());
            }
        }
    }
}
