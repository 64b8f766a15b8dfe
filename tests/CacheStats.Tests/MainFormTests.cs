/*
 * Runs the whole main window against an edited copy of the test GPX. Start writes the GPX, a data
 * file and a settings file into a fresh temporary folder, and points XDG_CONFIG_HOME there. It
 * then shows MainForm, which loads them as on a user's start. Tests set controls by designer name,
 * press buttons, and read labels, list views and DataFile.Data. The static DataFile.Data and
 * UserSettings.Settings carry state between tests, which is one reason the assembly turns off
 * parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Geocaching;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CacheStats.Tests
{
    // The program as it starts: the GPX and the data file named in its settings
    public class MainFormTests
    {
        // 'gpx' may change the GPX's text and 'data' the data file before the start
        private static MainForm Start(Func<string, string> gpx = null, Action<DataFile.CacheStatsData> data = null)
        {
            // GC1005 found, so that no warning stops the start
            string path = TestData.TempPath("MyFinds.gpx");
            // Turns the note log with id 107 into a find. The inner IndexOf locates that log's
            // tag, and the outer one finds the first "Write note" after it. The Substring then
            // skips those 10 characters. If either text is absent, IndexOf yields -1 and the start
            // fails with an exception.
            string text = File.ReadAllText(TestData.GpxPath);
            int note = text.IndexOf("Write note", text.IndexOf("<groundspeak:log id=\"107\">"));
            text = text.Substring(0, note) + "Found it" + text.Substring(note + 10);
            // The gpx callback receives the already edited text, so its own replacements see
            // GC1005 as found.
            File.WriteAllText(path, gpx == null ? text : gpx(text));

            // settings in a folder of the test's own, not the user's
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetDirectoryName(path));

            // The data file sits beside the GPX, and the settings below point at it by its full
            // path.
            DataFile dataFile = new DataFile(Path.Combine(Path.GetDirectoryName(path), "MyFindsData.xml"));
            DataFile.Data.CacherName = "TestCacher";
            // data runs after CacherName is set and before Save, so it can override any field, the
            // name included.
            if (data != null)
                data(DataFile.Data);
            dataFile.Save();

            // Filled through the static Settings and then saved. The values it writes are what
            // MainForm starts from.
            UserSettings settings = new UserSettings("settings.xml");
            UserSettings.Settings.MostRecentFile = path;
            UserSettings.Settings.CacheStatsDataPath = dataFile.FilePath;
            // An interval of 2 is why the first test expects milestones #1, #2, #4 and #6.
            UserSettings.Settings.MilestoneInterval = "2";
            UserSettings.Settings.NewsFeedEnabled = false;
            settings.Save();

            MainForm form = new MainForm();
            // a message box on the start ("Invalid GPX file") is closed, not waited for
            using (Timer timer = new Timer { Interval = 50 })
            {
                // Each tick closes every open form except the main one. The timer is disposed as
                // soon as Show returns, so only forms opened during Show are closed.
                timer.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f != form).ToList().ForEach(f => f.Close());
                timer.Start();
                form.Show();
            }
            return form;
        }

        // Clicks the button, does 'use' in the dialog of type T that it opens, and fails with
        // whatever the dialog threw; 'use' closes the dialog
        internal static void InDialog<T>(Button button, Action<T> use) where T : Form
        {
            // error keeps only the first exception, because ?? leaves an earlier one in place. The
            // handler collects exceptions that event handlers inside the dialog raise into
            // Application.ThreadException instead of to this caller.
            Exception error = null;
            bool used = false;
            ThreadExceptionEventHandler thrown = (s, e) => error = error ?? e.Exception;
            // The timer is serviced only by a message loop. It can tick only while PerformClick
            // has not returned, which is while the dialog's loop runs.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Visible skips a T that exists but is not yet on screen, so use only sees a shown
                // dialog.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopped before use runs, so a later tick cannot call use a second time if use
                // pumps messages.
                timer.Stop();
                used = true;
                // If use throws, the dialog is closed here so that its loop ends and PerformClick
                // returns. Otherwise use must close it itself.
                try { use(dialog); }
                catch (Exception x) { error = error ?? x; dialog.Close(); }
            };
            Application.ThreadException += thrown;
            timer.Start();
            try { button.PerformClick(); }
            finally
            {
                // The timer and handler are removed even if the click throws, so they cannot touch
                // a later test.
                timer.Dispose();
                Application.ThreadException -= thrown;
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            // used stays false when the click showed no T, such as when it opened another dialog
            // or none at all.
            Assert.True(used, typeof(T).Name + " was not shown");
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return DialogTests.Find<T>(parent, name);
        }

        // brings the tab page to the front, as the user does before clicking on it
        private static void SelectTab(Control form, string name)
        {
            // Walks up from the page to the form, selecting every TabPage met on the way. A page
            // inside nested tab controls is then in front at each level.
            for (Control c = Find<TabPage>(form, name); c != form; c = c.Parent)
            {
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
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
                // 6 finds of 5 caches, since GC1004 was found twice.
                Assert.StartsWith("6 caches found as of", Find<Label>(form, "lblStatsTitle").Text);
                Assert.Equal("5", Find<Label>(form, "lblCaches").Text);
                Assert.Equal("6", Find<Label>(form, "lblTotalFound").Text);
                Assert.Equal("2", Find<Label>(form, "lblDaysWith").Text);
                Assert.Equal("2", Find<Label>(form, "lblMostDay").Text);
                // none since the last find, at noon on 4 July 2022
                Assert.Equal((DateInfo.Today - new DateTime(2022, 7, 4)).Days.ToString(), Find<Label>(form, "lblDaysWithout").Text);
                Assert.StartsWith("Colorado (2), Utah (1)", Find<TextBox>(form, "tbStates").Text);
                Assert.Equal("United States (3), Canada (2), Germany (1)", Find<TextBox>(form, "tbCountries").Text);
                Assert.Equal(3, Find<TabControl>(form, "tcMain").TabCount);

                // milestones every 2 finds, in the order the logs were found
                ListView milestones = Find<ListView>(form, "lvMilestones");
                // Falls View fills both #4 and #6 because each of GC1004's two finds counts as a
                // separate find.
                Assert.Equal(new[] { "#1", "#2", "#4", "#6" }, Names(milestones));
                Assert.Equal(new[] { "Pine Tree", "Rock Pile", "Falls View", "Falls View" },
                    milestones.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                form.Close();
            }

            // one find: no day with finds of two caches apart
            using (MainForm form = Start(gpx: text => text.Substring(0, text.IndexOf("<wpt", text.IndexOf("</wpt>"))) + "</gpx>"))
            {
                Assert.Equal(3, Find<TabControl>(form, "tcMain").TabCount);
                Assert.Equal("1", Find<Label>(form, "lblTotalFound").Text);
                // With a single find there is no pair of caches, so the distance is 0 mi and the
                // link text is empty.
                Assert.Equal("0 mi", Find<Label>(form, "lblMaxDistance").Text);
                Assert.Equal("", Find<LinkLabel>(form, "linkMaxDistance").Text);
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

                // Typed into the SearchBox's inner TextBox, as a user would. "rock" matching Rock
                // Pile shows the match ignores case.
                Find<TextBox>(Find<SearchBox>(form, "searchBox1"), "tbSearch").Text = "rock";
                Assert.Equal(new[] { "Rock Pile" }, Names(caches));
                Assert.Equal("1 match", Find<Label>(form, "lblNumMatches").Text);

                // rbShowMultiple leaves only Falls View, the cache with two finds, and it also
                // clears the search text to null.
                Find<RadioButton>(form, "rbShowMultiple").PerformClick();
                Assert.Equal(new[] { "Falls View" }, Names(caches));
                Assert.Null(Find<SearchBox>(form, "searchBox1").SearchText);

                // a search option changed with the box empty keeps the filter
                CheckBox logs = Find<CheckBox>(form, "chkSearchLogs");
                // Flipping an option with an empty search box must not reapply a search that would
                // undo the filter.
                logs.Checked = !logs.Checked;
                Assert.Equal(new[] { "Falls View" }, Names(caches));

                Find<RadioButton>(form, "rbNoFilter").PerformClick();
                // Grouping by size gives one group per size with its count. The header order is
                // asserted too.
                Find<ComboBox>(form, "cbGroupBy").SelectedItem = "Cache Size";
                Assert.Equal(new[] { "Cache Size: Micro (1)", "Cache Size: Small (1)", "Cache Size: Regular (1)",
                    "Cache Size: Virtual (1)", "Cache Size: Not chosen (1)" }, caches.Groups.Cast<ListViewGroup>().Select(g => g.Header));
                form.Close();
            }
        }

        [Fact]
        public void ShowsTheSelectedCacheWithoutTheActiveContentOfItsDescription()
        {
            // The first description is flagged as HTML and given a script element and an onerror
            // handler. The second, plain-text description gets tag-like text. The hint gets tags
            // and an ampersand. All of them are entity-escaped as GPX text requires.
            using (MainForm form = Start(gpx: text => text
                .Replace("html=\"False\">The Pine Tree cache.", "html=\"True\">&lt;b&gt;Pine&lt;/b&gt;&lt;script&gt;alert(1)&lt;/script&gt;&lt;img src=\"x.png\" onerror=\"alert(2)\"&gt;")
                .Replace("The Rock Pile cache.", "Rock &lt;b&gt;Pile")
                .Replace(">look up<", ">&lt;i&gt;under&lt;/i&gt; a &amp; b<")))
            {
                SelectTab(form, "pgCaches");
                Find<CheckBox>(form, "chkIncludeDescription").Checked = true;
                // Selecting a row writes the cache page to this file in the temp folder. The file
                // is read right after the selection, so the write happens as part of the selection
                // change.
                string page = Path.Combine(Path.GetTempPath(), "CacheStatsCurrCache.htm");
                ListView caches = Find<ListView>(form, "lvCaches");
                caches.Items[0].Selected = true;
                string html = File.ReadAllText(page);
                // In the HTML description, b and img are kept, while the script element and the
                // onerror attribute are removed.
                Assert.Contains("<b>Pine</b><img src=\"x.png\">", html);
                Assert.DoesNotContain("script", html);
                Assert.DoesNotContain("onerror", html);
                // The hint is shown escaped, as text, even though it looks like markup.
                Assert.Contains("<b>Hint</b>: &lt;i&gt;under&lt;/i&gt; a &amp; b", html);

                caches.Items[1].Selected = true;
                // A description not flagged as HTML stays escaped text.
                Assert.Contains("Rock &lt;b&gt;Pile", File.ReadAllText(page));
                form.Close();
            }
        }

        [Fact]
        public void LocationDetailsExcludeALocationFromTheLists()
        {
            using (MainForm form = Start())
            {
                SelectTab(form, "pgLocations");
                // Runs while LocationsForm is open. button1 is what closes it.
                InDialog<LocationsForm>(Find<Button>(form, "btShowLocationDetails"), dialog =>
                {
                    ListBox locations = Find<ListBox>(dialog, "lbLocations");
                    Assert.DoesNotContain("Locationless", locations.Items.Cast<string>());
                    locations.SelectedItem = "Germany";
                    Assert.Equal("Caches found: 1", Find<Label>(dialog, "lblNumCaches").Text);
                    Find<CheckBox>(dialog, "chkExclude").Checked = true;
                    Find<Button>(dialog, "button1").PerformClick();
                });
                // Once the dialog closes, the countries text is rebuilt without Germany and the
                // exclusion is kept in DataFile.Data.
                Assert.Equal("United States (3), Canada (2)", Find<TextBox>(form, "tbCountries").Text);
                Assert.True(DataFile.Data.IsExcludedLocation("Germany"));
                form.Close();
            }
        }

        [Fact]
        public void ShowsTheYearlyFiguresAndTheGoalProjection()
        {
            using (MainForm form = Start())
            {
                // 2020: 3 finds on 2 days of the 305 from the first find, 1 March
                ListViewItem year = Find<ListView>(form, "lvYearlyStats").Items[0];
                // 3 finds over 305 days is 0.00984, shown as 0.010. 2 days with finds over 305
                // days is every 152.5 days.
                Assert.Equal(new[] { "2020", "3", "0.010", "2 / every 152.5 days" },
                    year.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(i => i.Text));

                // 10 more finds in 10 days, today counted; no finds this year
                SelectTab(form, "pgMilestones");
                // The goal of 16 against 6 found leaves 10 finds. Nine days ahead plus today makes
                // 10 days, so the rate is 10 / 10 = 1.000 a day, or 7.0 a week.
                Find<TextBox>(form, "tbGoal").Text = "16";
                Find<DateTimePicker>(form, "dpGoalDate").Value = DateInfo.Today.AddDays(9);
                Find<Button>(form, "btGoalCalc").PerformClick();
                Assert.Equal("1.000", Find<Label>(form, "lblGoalRate").Text);
                Assert.Equal("(7.0 per week)", Find<Label>(form, "lblGoalRateWeek").Text);
                Assert.Equal("N/A", Find<Label>(form, "lblGoalDate2").Text);
                // Calculating also stores the goal in DataFile.Data.
                Assert.Equal(16, DataFile.Data.Goal);
                form.Close();
            }
        }

        [Fact]
        public void ComparesTheGpxWithThePreviousOne()
        {
            DateTime prevDate = new DateTime(2022, 1, 1);
            using (MainForm form = Start(data: d =>
            {
                d.FileDate = prevDate;
                d.PrevData.TotalFound = 4;
                d.PrevData.DaysCached = 3;
                d.PrevData.Archived = "";
            }))
            {
                // 6 − 4 = 2 new finds, and 5 − 3 = 2 new days, since DaysCached is 5 for this GPX.
                // The 3.00/3.25 below averages difficulties (4 + 2) / 2 and terrains (5 + 1.5) /
                // 2.
                Assert.Equal("4", Find<Label>(form, "lblPrevFound").Text);
                Assert.Equal("6", Find<Label>(form, "lblNewFound").Text);
                Assert.Equal("(2 found)", Find<Label>(form, "lblNumFound").Text);
                Assert.Equal("(2 days)", Find<Label>(form, "lblNumDaysCached").Text);
                // the caches of the last 2 finds: GC1005 (4/5) and GC1004 (2/1.5)
                Assert.Equal("3.00/3.25", Find<Label>(form, "lblDTSinceLast").Text);
                // Archived was empty before, so GC1002, archived in this GPX, is listed as newly
                // archived.
                Assert.Equal(new[] { "GC1002" }, Find<ListBox>(form, "lbArchivedList").Items.Cast<Cache>().Select(c => c.ID));

                // the next GPX is compared with this one
                Assert.NotEqual(prevDate, DataFile.Data.FileDate);
                // PrevData now holds this GPX's figures, with the archived IDs in Archived.
                Assert.Equal(6, DataFile.Data.PrevData.TotalFound);
                Assert.Equal("GC1002", DataFile.Data.PrevData.Archived);
                form.Close();
            }
        }

        [Fact]
        public void KeepsTheSettingsForTheNextStart()
        {
            string gpx;
            using (MainForm form = Start())
            {
                // Kept from the first session, whose GPX path the second start is expected to
                // show.
                gpx = UserSettings.Settings.MostRecentFile;
                Find<TextBox>(form, "tbMilestoneInterval").Text = "3";
                Find<RadioButton>(form, "rbSortAlpha").PerformClick();
                form.Close();
            }

            // Changed in memory after the first form closes. The second form must still show the
            // first session's values, not these.
            UserSettings.Settings.MostRecentFile = "";
            UserSettings.Settings.MilestoneInterval = "100";
            UserSettings.Settings.LocationOrder = UserSettings.LocationSort.ByOrderFound;
            try
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Assert.Equal(gpx, Find<Label>(form, "lblFileName").Text);
                    Assert.Equal("3", Find<TextBox>(form, "tbMilestoneInterval").Text);
                    // An interval of 3 gives the first find and then every third: #1, #3, #6.
                    Assert.Equal(new[] { "#1", "#3", "#6" }, Names(Find<ListView>(form, "lvMilestones")));
                    Assert.True(Find<RadioButton>(form, "rbSortAlpha").Checked);
                    // rbSortAlpha from the first session orders the countries alphabetically,
                    // overriding the ByOrderFound set above.
                    Assert.Equal("Canada (2), Germany (1), United States (3)", Find<TextBox>(form, "tbCountries").Text);
                    form.Close();
                }
            }
            finally
            {
                // the other tests list the locations in the order found
                UserSettings.Settings.LocationOrder = UserSettings.LocationSort.ByOrderFound;
            }
        }

        [Fact]
        public void CorrectsAMilestoneThatIsALaterFindOfACache()
        {
            // GC1005 found on the day of GC1004's second find
            using (MainForm form = Start(gpx: text => text.Replace("2021-08-01T19", "2022-07-04T19")))
            {
                SelectTab(form, "pgMilestones");
                // An interval of 1 lists every find.
                Find<TextBox>(form, "tbMilestoneInterval").Text = "1";
                Find<Button>(form, "btUpdateMilestones").PerformClick();
                ListView milestones = Find<ListView>(form, "lvMilestones");
                // Item 4 is milestone #5, GC1004's second find. With the edited GPX, GC1005 was
                // found on the same day.
                milestones.Items[4].Selected = true;
                Assert.Equal("Falls View", milestones.Items[4].SubItems[2].Text);

                string prompt = null;
                InDialog<MilestoneCorrectionForm>(Find<Button>(form, "btCorrection"), dialog =>
                {
                    prompt = Find<Label>(dialog, "lblPrompt").Text;
                    ListBox candidates = Find<ListBox>(dialog, "lbCaches");
                    // The candidates are the caches found on that day, in this order. Index 1
                    // picks GC1005.
                    Assert.Equal(new[] { "GC1004", "GC1005" }, candidates.Items.Cast<Cache>().Select(c => c.ID));
                    candidates.SelectedIndex = 1;
                    Find<Button>(dialog, "btOK").PerformClick();
                });
                // The prompt shows the day through ToShortDateString, so the check follows the
                // current culture's format.
                Assert.Contains("found on " + new DateTime(2022, 7, 4).ToShortDateString(), prompt);
                // The correction is stored by milestone number, and the list now shows GC1005 as
                // Puzzle Box.
                Assert.Equal("GC1005", DataFile.Data.GetCorrectedMilestone(5));
                Assert.Equal("Puzzle Box", milestones.Items[4].SubItems[2].Text);
                form.Close();
            }
        }
    }
}
