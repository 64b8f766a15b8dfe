using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CacheStats.Tests
{
    // The program as it starts: the GPX and the data file named in its settings
    public class MainFormTests
    {
        private static MainForm Start()
        {
            // GC1005 found, so that no warning stops the start
            string gpx = TestData.TempPath("MyFinds.gpx");
            string text = File.ReadAllText(TestData.GpxPath);
            int note = text.IndexOf("Write note", text.IndexOf("<groundspeak:log id=\"107\">"));
            File.WriteAllText(gpx, text.Substring(0, note) + "Found it" + text.Substring(note + 10));

            // settings in a folder of the test's own, not the user's
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetDirectoryName(gpx));

            DataFile dataFile = new DataFile(Path.Combine(Path.GetDirectoryName(gpx), "MyFindsData.xml"));
            DataFile.Data.CacherName = "TestCacher";
            dataFile.Save();

            UserSettings settings = new UserSettings("settings.xml");
            UserSettings.Settings.MostRecentFile = gpx;
            UserSettings.Settings.CacheStatsDataPath = dataFile.FilePath;
            UserSettings.Settings.MilestoneInterval = "2";
            UserSettings.Settings.NewsFeedEnabled = false;
            settings.Save();

            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return DialogTests.Find<T>(parent, name);
        }

        private static string[] Names(ListView lv)
        {
            return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void ShowsTheStatisticsOfTheGpxInTheSettings()
        {
            using (MainForm form = Start())
            {
                Assert.StartsWith("6 caches found as of", Find<Label>(form, "lblStatsTitle").Text);
                Assert.Equal("5", Find<Label>(form, "lblCaches").Text);
                Assert.Equal("6", Find<Label>(form, "lblTotalFound").Text);
                Assert.Equal("2", Find<Label>(form, "lblDaysWith").Text);
                Assert.Equal("2", Find<Label>(form, "lblMostDay").Text);
                Assert.StartsWith("Colorado (2), Utah (1)", Find<TextBox>(form, "tbStates").Text);
                Assert.Equal("United States (3), Canada (2), Germany (1)", Find<TextBox>(form, "tbCountries").Text);
                Assert.Equal(3, Find<TabControl>(form, "tcMain").TabCount);

                // milestones every 2 finds, in the order the logs were found
                ListView milestones = Find<ListView>(form, "lvMilestones");
                Assert.Equal(new[] { "#1", "#2", "#4", "#6" }, Names(milestones));
                Assert.Equal(new[] { "Pine Tree", "Rock Pile", "Falls View", "Falls View" },
                    milestones.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                form.Close();
            }
        }

        [Fact]
        public void SearchesFiltersAndGroupsTheCaches()
        {
            using (MainForm form = Start())
            {
                ListView caches = Find<ListView>(form, "lvCaches");
                Assert.Equal(5, caches.Items.Count);

                Find<TextBox>(Find<SearchBox>(form, "searchBox1"), "tbSearch").Text = "rock";
                Assert.Equal(new[] { "Rock Pile" }, Names(caches));
                Assert.Equal("1 match", Find<Label>(form, "lblNumMatches").Text);

                Find<RadioButton>(form, "rbShowMultiple").PerformClick();
                Assert.Equal(new[] { "Falls View" }, Names(caches));
                Assert.Null(Find<SearchBox>(form, "searchBox1").SearchText);

                Find<RadioButton>(form, "rbNoFilter").PerformClick();
                Find<ComboBox>(form, "cbGroupBy").SelectedItem = "Cache Size";
                Assert.Equal(new[] { "Cache Size: Micro (1)", "Cache Size: Small (1)", "Cache Size: Regular (1)",
                    "Cache Size: Virtual (1)", "Cache Size: Not chosen (1)" }, caches.Groups.Cast<ListViewGroup>().Select(g => g.Header));
                form.Close();
            }
        }
    }
}
