/*
 * Fills and drives the statistics side of the main window from a StatsAnalyzer and the loaded
 * cache list. DisplayStats is the entry point once data is loaded: it writes the summary labels,
 * builds the yearly, size, type and rating lists, computes milestones and goal projections, and
 * renders the rating grid and calendar as HTML temp files shown in embedded browsers. Clicks on
 * links, list rows and grid cells lead to NavigateToCacheTab or SelectGroupAndCache, which switch
 * to the cache view with a grouping and a selected cache. The m_populating flag stops combo-box
 * handlers from redrawing while DisplayStats resets those combos. A separate news pane loads feeds
 * asynchronously into its own temp HTML file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Geocaching;


namespace CacheStats
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the file name and the file's generation time, converted to local time, in the info
        /// labels; the date label is made visible here.
        /// </summary>
        private void DisplayGPXData( DateTime fileDate, string fileName )
        {
            lblGPXInfo.Text = "Generated On:";
            lblGPXDate.Show();
            lblGPXDate.Text = fileDate.ToLocalTime().ToString();
            lblFileName.Text = fileName;
        }

        /// <summary>
        /// Starts an asynchronous feed load when feeds are enabled and at least one is configured,
        /// or shows a static message otherwise. Each call creates a fresh RSSFeed in m_rssFeed and
        /// hooks its FeedLoaded event. A placeholder is shown at once, and rssFeed_FeedLoaded
        /// replaces it once loading completes.
        /// </summary>
        private void UpdateNewsFeed()
        {
            if (UserSettings.Settings.NewsFeedEnabled && UserSettings.Settings.RSSFeeds.Count > 0)
            {
                DisplayInNewsWindow("Loading recent news...<br>(you may click on the tabs above while the news is loading)");
                m_rssFeed = new RSSFeed();
                m_rssFeed.FeedLoaded += new EventHandler(rssFeed_FeedLoaded);
                m_rssFeed.BeginGetFeeds(UserSettings.Settings.RSSFeeds);
            }
            else
                DisplayInNewsWindow("News feed currently disabled. Click the options button to turn it back on."
                    + "<br><br>You can check for new versions of CacheStats and read the latest news online at the CacheStats blog: "
                    + "<a href=\"http://www.statsapp.example/blog\" target=\"_blank\">www.statsapp.example/blog</a>.");
        }

        /// <summary>
        /// Reads the feed through the m_rssFeed field rather than the sender, so it renders
        /// whatever feed that field holds when the event fires.
        /// </summary>
        private void rssFeed_FeedLoaded(object sender, EventArgs e)
        {
            DisplayInNewsWindow(m_rssFeed.FormatAsHTML());
        }

        /// <summary>
        /// Wraps the HTML fragment in a complete XHTML page with a small Verdana body style and
        /// writes it as UTF-8 to a fixed temp file, overwriting earlier content. The file is closed
        /// before the browser is pointed at it. Because the local path does not start with "http",
        /// webBrowserNews_Navigating lets this load proceed inside the control.
        /// </summary>
        private void DisplayInNewsWindow(string htmlText)
        {
            string strFilePath = Path.GetTempPath() + "CacheStatsNews.htm";
            StreamWriter sw = new StreamWriter(strFilePath, false, System.Text.Encoding.UTF8);
            sw.Write("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n");
            sw.Write("<html><body style=\"font-family:Verdana, Arial; font-size:8pt\">\r\n");
            sw.Write(htmlText);
            sw.Write("\r\n</body></html>");
            sw.Close();

            webBrowserNews.Navigate(strFilePath);
        }

        /// <summary>
        /// The archived list can also hold plain string entries; those are ignored, and only Cache
        /// items jump to the cache view without grouping.
        /// </summary>
        private void lbArchivedList_DoubleClick(object sender, System.EventArgs e)
        {
            if (lbArchivedList.SelectedItem is String)
                return;
            Cache cache = (Cache) lbArchivedList.SelectedItem;
            SelectGroupAndCache(NoGroupingString, cache);
        }

        /// <summary>
        /// Opens the pocket-query page in the system's default browser.
        /// </summary>
        private void lnkPQPage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.geocaching.com/pocket");
        }

        private void lnkInstructions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.statsapp.example/instructions.html");
        }

        private void lnkFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.statsapp.example/faq.html");
        }

        /// <summary>
        /// Snapshots the enabled flag and the feed list reference before the options dialog runs.
        /// The feed is reloaded only when the dialog returns OK and either the flag changed or
        /// ListsEqual reports different feed lists, so an unchanged OK does not refetch.
        /// </summary>
        private void btNewsOptions_Click(object sender, System.EventArgs e)
        {
            bool oldEnable = UserSettings.Settings.NewsFeedEnabled;
            List<string> oldFeedList = UserSettings.Settings.RSSFeeds;

            RSSOptionsForm rssForm = new RSSOptionsForm();
            DialogResult result = rssForm.ShowDialog(this);
            rssForm.Dispose();

            if (result == DialogResult.OK)
                if (oldEnable != UserSettings.Settings.NewsFeedEnabled || !ListsEqual(oldFeedList, UserSettings.Settings.RSSFeeds))
                    UpdateNewsFeed();
        }

        /// <summary>
        /// Handles every navigation in the news pane, including the initial load of the local temp
        /// file.
        /// </summary>
        private void webBrowserNews_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // the news window allows external links so that people can follow CacheStats news, etc.
            // but don't let them click the links with the little WebBrowser control - launch a full browser instead
            if (e.Url.OriginalString.StartsWith("http"))
            {
                // Cancelling stops the embedded control from loading the page; the same address is
                // then handed to the default browser.
                e.Cancel = true;
                System.Diagnostics.Process.Start(e.Url.OriginalString);
            }
        }

        /// <summary>
        /// Returns false at once on differing counts; otherwise it concatenates each list's items
        /// in order and compares the two resulting strings.
        /// </summary>
        private bool ListsEqual(List<string> list1, List<string> list2)
        {
            if (list1.Count != list2.Count)
                return false;
            string str1 = "";
            foreach (string item in list1)
                str1 += item;
            string str2 = "";
            foreach (string item in list2)
                str2 += item;
            return str1 == str2;
        }

        /// <summary>
        /// Populates the statistics tab from m_statsAnalyzer and m_caches. m_populating stays true
        /// for the whole run so that the SelectedIndex resets on the year and type combos below do
        /// not trigger the filter handlers; the grid and calendar are each drawn once, explicitly,
        /// at the end.
        /// </summary>
        public void DisplayStats(DateTime gpxDate)
        {
            m_populating = true;
            StatsAnalyzer sa = m_statsAnalyzer;
            lblStatsTitle.Text = sa.TotalFound.ToString() + " caches found as of " + gpxDate.ToShortDateString();
            lblCaches.Text = m_caches.Count.ToString();
            lblTotalFound.Text = sa.TotalFound.ToString();
            // The rate is finds per day; times seven gives the weekly figure, so 0.5 a day shows
            // as 3.5.
            lblRateTotal.Text = String.Format("{0:f3}", sa.OverallRate);
            lblRateWeekly.Text = String.Format("{0:f1}", sa.OverallRate * 7.0);
            lblAvgDT.Text = String.Format("{0:f2} / {1:f2}", sa.AvgDifficulty, sa.AvgTerrain);
            lblNumArchived.Text = sa.NumArchived.ToString();
            // Integer truncation of the percentage: 7 archived out of 40 caches is 17.5, shown as
            // "(17%)".
            lblPctArchived.Text = String.Format("({0}%)", (int)((double)sa.NumArchived / m_caches.Count * 100.0));
            // first find and publish/status changed
            DisplayOldestCaches();
            // A negative FTF count is shown as "?".
            lblFTF.Text = (sa.NumFTFs >= 0) ? sa.NumFTFs.ToString() : "?";
            // states/countries
            ShowLocations();
            lblDaysWith.Text = sa.LongestStreak.ToString();
            // The end of the streak is start plus length minus one: a 5-day streak starting on the
            // 2nd ends on the 6th.
            linkDatesWith.Text = string.Format("{0} - {1}", sa.StartLongestStreak.ToShortDateString(), 
                sa.StartLongestStreak.AddDays(sa.LongestStreak-1).ToShortDateString());
            // Only the start date is clickable; its LinkData of the no-grouping string is read
            // back by DateLink_LinkClicked as the target group.
            linkDatesWith.LinkArea = new LinkArea(0, sa.StartLongestStreak.ToShortDateString().Length);
            linkDatesWith.Links[0].LinkData = NoGroupingString;
            lblDaysWithout.Text = sa.LongestWithoutFind.ToString();
            string startOfStreak = sa.StartLongestWithoutFind.ToShortDateString();
            string endOfStreak = sa.StartLongestWithoutFind.AddDays(sa.LongestWithoutFind - 1).ToShortDateString();
            linkDatesWithout.Text = string.Format("{0} - {1}", startOfStreak, endOfStreak);
            // Here only the end date is the link: skipping the start text plus the three
            // characters of " - " lands on it, so "1/2/2010 - 1/9/2010" links from offset 11 for 8
            // characters.
            linkDatesWithout.LinkArea = new LinkArea(startOfStreak.Length + 3, endOfStreak.Length);
            linkDatesWithout.Links[0].LinkData = NoGroupingString;
            lblDaysCached.Text = sa.DaysCached.ToString();
            // Passing -1 asks GetCachingFrequency for the all-time figure rather than a year
            // index.
            lblDaysCachedAvg.Text = "(once " + sa.GetCachingFrequency(-1, true) + ")";
            lblMostDaysInMonth.Text = sa.MostDaysInMonth.ToString();
            linkMostDaysMonth.Text = sa.MostDaysMonth;
            lblDaysThisMonth.Text = sa.DaysThisMonth.ToString();
            lblDaysLastMonth.Text = sa.DaysLastMonth.ToString();
            // Average number of finds per caching day.
            lblDayAverage.Text = String.Format("{0:f1}", (double)sa.TotalFound / sa.DaysCached);
            lblMostDay.Text = sa.MostCachesInDay.ToString();
            lblMostMonth.Text = sa.MostCachesInMonth.ToString();
            linkBiggestDay.Text = sa.MostCachesDate.ToShortDateString();
            linkBiggestMonth.Text = sa.MostCachesMonth;
            // Clicking the biggest month opens the cache view grouped by found month.
            linkBiggestMonth.Links[0].LinkData = "Date Found (by month)";
            lblThisMonth.Text = sa.FoundThisMonth.ToString();
            lblLastMonth.Text = sa.FoundLastMonth.ToString();

            // Finds can exceed distinct caches when one cache is logged more than once; the
            // asterisk note and the bracketed all-finds figures are shown only in that case.
            lblMultipleFinds.Visible = (sa.MostFindsInDay > sa.MostCachesInDay || sa.MostFindsInMonth > sa.MostCachesInMonth);
            if (sa.MostFindsInDay > sa.MostCachesInDay)
            {
                lblBiggestDayAll.Text = String.Format("({0} on {1})*", sa.MostFindsInDay, sa.MostFindsDate.ToShortDateString());
                lblBiggestDayAll.Visible = true;
            }
            else
            {
                lblBiggestDayAll.Text = "";
                lblBiggestDayAll.Visible = false;
            }
            if (sa.MostFindsInMonth > sa.MostCachesInMonth)
            {
                lblBiggestMonthAll.Text = String.Format("({0} in {1})*", sa.MostFindsInMonth, sa.MostFindsMonth);
                lblBiggestMonthAll.Visible = true;
            }
            else
            {
                lblBiggestMonthAll.Text = "";
                lblBiggestMonthAll.Visible = false;
            }
            // YearlyFinds, YearlyRate, YearlyDaysCached and the on-this-day arrays are parallel,
            // indexed from StartYear upward, so arrayIdx both names the row's year and selects
            // each column's value.
            int arrayIdx = 0;
            lvYearlyStats.Items.Clear();
            foreach (int numFinds in sa.YearlyFinds)
            {
                int year = sa.StartYear + arrayIdx;
                ListViewItem item = new ListViewItem(year.ToString());
                item.SubItems.Add(numFinds.ToString());
                item.SubItems.Add(String.Format("{0:f3}", sa.YearlyRate[arrayIdx]));
                string str = String.Format("{0} / {1}", sa.YearlyDaysCached[arrayIdx], sa.GetCachingFrequency(arrayIdx));
                item.SubItems.Add(str);
                // don't show the day entries if only one year of data; they'd just repeat the month column
                if (sa.YearlyFinds.Length > 1)
                {
                    // Pluralize gives "day" only for exactly 1, so 0 and 2 both become "days".
                    string plDay = Pluralize("day", sa.YearlyDaysCachedOnThisDay[arrayIdx]);
                    string strDay = String.Format("{0} found / {1} {2}", sa.YearlyFindsOnThisDay[arrayIdx],
                        sa.YearlyDaysCachedOnThisDay[arrayIdx], plDay);
                    item.SubItems.Add(strDay);
                }
                lvYearlyStats.Items.Add(item);
                arrayIdx++;
            }
            // Overall daily rate times 365, truncated: 0.5 a day gives 182.
            int yearlyAve = (int)(sa.OverallRate * 365.0);
            lblYearlyAve.Text = yearlyAve.ToString();

            bool metric = UserSettings.Settings.UseMetric;
            // Max distance is held in miles; metric mode multiplies by 1.60934, so 100 mi shows as
            // "161 km".
            double dist = (metric) ? sa.MaxDistance * 1.60934 : sa.MaxDistance;
            string unit = (metric) ? "km" : "mi";
            lblMaxDistance.Text = String.Format("{0:f0} {1}", dist, unit);
            if (sa.MaxDistanceCache1 != null)
            {
                // The first cache name is wrapped in "/|/" markers so its position can be measured
                // before the markers are stripped.
                string strDist = String.Format("(between /|/{0}/|/ and {1})", sa.MaxDistanceCache1.Name, sa.MaxDistanceCache2.Name);
                int linkStart = strDist.IndexOf("/|/");
                // The distance between the end of the first marker and the start of the second
                // equals the name's length. For "(between /|/A/|/ and B)" linkStart is 9 and
                // linkLen is 1; after the markers are removed "A" still starts at offset 9,
                // because only text after it shifts.
                int linkLen = strDist.IndexOf("/|/", linkStart + 3) - (linkStart + 3);
                linkMaxDistance.Text = strDist.Replace("/|/", "");
                linkMaxDistance.LinkArea = new LinkArea(linkStart, linkLen);
            }
            else
            {
                // no day with finds of two caches apart
                linkMaxDistance.Text = "";
                // An empty link area keeps the blank label from showing a clickable region.
                linkMaxDistance.LinkArea = new LinkArea(0, 0);
            }

            lblProjectionPrompt.Text = String.Format("Projections for {0}:\r\n", DateInfo.Today.Year);
            lblUsingCurrPrompt.Text = String.Format("using {0} rate ({1:f3} per day):", DateInfo.Today.Year, sa.RateThisYear);
            lblUsingOverallPrompt.Text = String.Format("using overall rate ({1:f3} per day):", DateInfo.Today.Year, sa.OverallRate);
            // Remaining days times rate, truncated, added to both this year's and the all-time
            // count: 100 days left at 0.5 a day adds 50, so 120 found this year projects to 170.
            int projection = (int)(m_daysLeftInYear * sa.OverallRate);
            lblProjectionOverall.Text = String.Format("{0} ({1} total)", sa.FoundThisYear + projection, sa.TotalFound + projection);
            projection = (int)(m_daysLeftInYear * sa.RateThisYear);
            lblProjectionCurr.Text = String.Format("{0} ({1} total)", sa.FoundThisYear + projection, sa.TotalFound + projection);

            // ShowMilestones returns the next milestone number, which is used below as the default
            // goal.
            int lastMilestoneShown = ShowMilestones();

            int goal = DataFile.Data.Goal;
            // A saved goal already passed falls back to the next milestone; a saved goal date
            // before today falls back to December 31 of the current year.
            if (goal < sa.TotalFound)
                goal = lastMilestoneShown;
            tbGoal.Text = Convert.ToString(goal);
            DateTime goalDate = DataFile.Data.GoalDate;
            if (goalDate < DateInfo.Today)
                goalDate = new DateTime(DateInfo.Today.Year, 12, 31);
            // Setting the picker may raise ValueChanged, which also recalculates once the form is
            // created; the explicit call below covers the case where it does not.
            dpGoalDate.Value = goalDate;
            CalculateGoalProjections();

            FillNameNumPctList(sa.FindsBySize, lvSize);
            // put icons with type names
            lvType.SmallImageList = m_cacheIcons;
            FillNameNumPctList(sa.FindsByType, lvType);

            // D/T ratings
            FillDTList(sa.FindsByDifficulty, "Difficulty", lblDiffHeading, sa.AvgDifficulty, lvDifficulty);
            FillDTList(sa.FindsByTerrain, "Terrain", lblTerrainHeading, sa.AvgTerrain, lvTerrain);

            // Year combos list "All time" first, then years from the latest down to StartYear;
            // GetSelectedYear maps index 0 to year 0, meaning all years.
            cbDTGridYear.Items.Clear();
            cbDTGridYear.Items.Add("All time");
            for( int i=m_statsAnalyzer.YearlyFinds.Length-1; i>=0; i-- )
                cbDTGridYear.Items.Add(m_statsAnalyzer.StartYear + i);
            cbDTGridYear.SelectedIndex = 0;
            cbDTGridType.SelectedIndex = 0;
            DisplayDTGrid();

            cbCalYear.Items.Clear();
            cbCalYear.Items.Add("All time");
            for( int i=m_statsAnalyzer.YearlyFinds.Length-1; i>=0; i-- )
                cbCalYear.Items.Add(m_statsAnalyzer.StartYear + i);
            cbCalYear.SelectedIndex = 0;
            cbCalType.SelectedIndex = 0;
            DisplayCalendar();

            m_populating = false;
        }

        private static string Pluralize(string word, int count)
        {
            return (count == 1) ? word : word + "s";
        }

        /// <summary>
        /// Builds a link label naming the oldest cache and, when it differs, the oldest active one.
        /// Each part of the label carries its own Cache as LinkData for linkOldest_LinkClicked.
        /// </summary>
        private void DisplayOldestCaches()
        {
            Cache oldest = m_statsAnalyzer.OldestCache;
            Cache oldestActive = m_statsAnalyzer.OldestActiveCache;
            // if oldest cache is archived, this should be the oldest active one instead
            linkOldest.Text = string.Format("{0} ({1} placed {2})", oldest.Name, oldest.ID, oldest.PlacedDate.ToShortDateString());
            if (oldest.ID != oldestActive.ID)
            {
                string strOldest = string.Format(", Oldest Active: {0} (placed {1})", oldestActive.Name, oldestActive.PlacedDate.ToShortDateString());
                linkOldest.Text += strOldest;
            }
            // The link spans the name only: one character before the first '(' drops the trailing
            // space, so in "Alpha (X1 placed ...)" the '(' is at 6 and the link covers the 5
            // letters "Alpha".
            int len = linkOldest.Text.IndexOf('(') - 1;
            linkOldest.LinkArea = new LinkArea(0, len);
            linkOldest.Links[0].LinkData = oldest;
            if (oldest.ID != oldestActive.ID)
            {
                // Adding 8 skips the 7 letters of "Active:" and the space after them. The length
                // below is measured up to " (placed", so the second link covers exactly the active
                // cache's name.
                int start = linkOldest.Text.IndexOf("Active:") + 8;
                len = linkOldest.Text.IndexOf(" (placed", start) - 1;
                linkOldest.Links.Add(start, len - start + 1, oldestActive);
            }
        }

        /// <summary>
        /// Renders the difficulty/terrain grid for the chosen year (0 for all) and cache type into
        /// a fixed temp HTML file, then loads it in the grid browser. Cell links in that HTML are
        /// routed through WebBrowser_Navigating.
        /// </summary>
        public void DisplayDTGrid()
        {
            int year = GetSelectedYear(cbDTGridYear);
            CacheType type = Cache.GetTypeFromString((string)cbDTGridType.SelectedItem);
            string strFilePath = Path.GetTempPath() + "CacheStatsDTGrid.htm";
            StreamWriter sw = new StreamWriter(strFilePath);
            string gridHTML = ExportForm.GenerateDTGridHTML(m_statsAnalyzer, year, type, "80%", true, true, true);
            sw.Write(gridHTML);
            sw.Close();

            dtGridWebBrowser.Navigate(strFilePath);
        }

        /// <summary>
        /// Same flow as DisplayDTGrid, for the year calendar; the first-year output of the
        /// generator is not used here.
        /// </summary>
        public void DisplayCalendar()
        {
            int year = GetSelectedYear(cbCalYear);
            CacheType type = Cache.GetTypeFromString((string)cbCalType.SelectedItem);
            string strFilePath = Path.GetTempPath() + "CacheStatsCalendar.htm";
            StreamWriter sw = new StreamWriter(strFilePath);
            int firstYear;
            string gridHTML = ExportForm.GenerateYearGridHTML(m_statsAnalyzer, year, type, "95%", false, out firstYear);
            sw.Write(gridHTML);
            sw.Close();

            calendarWebBrowser.Navigate(strFilePath);
        }

        /// <summary>
        /// Prompt and count labels for Canadian and other regions are shown only when their counts
        /// are above zero. The states box joins the US, Canadian and other strings, inserting a
        /// "------" separator only when text is already present, so no section starts with a stray
        /// separator.
        /// </summary>
        private void ShowLocations()
        {
            StatsAnalyzer sa = m_statsAnalyzer;
            lblNumCanadian.Visible = lblCanadianPrompt.Visible = (sa.NumStatesCanadian > 0);
            lblNumOther.Visible = lblOtherPrompt.Visible = (sa.NumStatesOther > 0);
            lblNumStates.Text = sa.NumStatesUS.ToString();
            if (sa.NumStatesCanadian > 0)
                lblNumCanadian.Text = sa.NumStatesCanadian.ToString();
            if (sa.NumStatesOther > 0)
                lblNumOther.Text = sa.NumStatesOther.ToString();
            lblNumCountries.Text = sa.NumCountries.ToString();
            tbStates.Text = sa.StatesStringUS;
            if (sa.NumStatesCanadian > 0)
            {
                if (tbStates.TextLength > 0)
                    tbStates.Text += "\r\n------\r\n";
                tbStates.Text += sa.StatesStringCanadian;
            }
            if (sa.StatesOther.Count > 0)
            {
                if (tbStates.TextLength > 0)
                    tbStates.Text += "\r\n------\r\n";
                tbStates.Text += sa.StatesStringOther;
            }
            tbCountries.Text = sa.CountriesString;
        }

        /// <summary>
        /// Copies the name-to-count dictionary into NameValuePair items, sorts them by that type's
        /// own ordering, and adds one row each with the count and its percentage of TotalFound to
        /// one decimal place.
        /// </summary>
        private void FillNameNumPctList(Dictionary<string, int> valTable, ListView listView)
        {
            listView.BeginUpdate();
            listView.Items.Clear();

            // convert the dictionary to a list so we can sort it
            List<NameValuePair> nvList = new List<NameValuePair>();
            foreach (KeyValuePair<string, int> kvp in valTable)
            {
                nvList.Add(new NameValuePair(kvp.Key, kvp.Value));
            }
            nvList.Sort();

            // check if this is a list of types
            bool fTypeIcons = (listView.SmallImageList == m_cacheIcons);

            // now display it
            foreach (NameValuePair nvp in nvList)
            {
                ListViewItem item = new ListViewItem(nvp.Name);
                item.SubItems.Add(nvp.Val.ToString());
                double pct = ((double)nvp.Val / m_statsAnalyzer.TotalFound) * 100.0;
                item.SubItems.Add(String.Format("{0:f1}", pct));

                if (fTypeIcons)
                    item.ImageIndex = (int) Cache.GetTypeFromString(nvp.Name);

                listView.Items.Add(item);
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Each array element is the find count for one rating, starting at 1.0 and rising in half
        /// steps, so nine entries cover 1.0 to 5.0. The rating text written here is read back by
        /// the difficulty and terrain double-click handlers.
        /// </summary>
        private void FillDTList(Array valArray, string heading, Label headingLabel, double avg, ListView listView)
        {
            headingLabel.Text = string.Format("{0} ({1:f2} average)", heading, avg);
            listView.BeginUpdate();
            listView.Items.Clear();

            double nextDT = 1.0;
            foreach (int numFinds in valArray)
            {
                ListViewItem item = new ListViewItem(nextDT.ToString());
                item.SubItems.Add(numFinds.ToString());
                double pct = ((double)numFinds / m_statsAnalyzer.TotalFound) * 100.0;
                item.SubItems.Add(String.Format("{0:f1}", pct));
                listView.Items.Add(item);

                nextDT += 0.5;
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the milestone list from AllFinds in order and returns the next milestone
        /// number. A missing, non-numeric or non-positive interval shows an error and returns
        /// before the list is touched.
        /// </summary>
        private int ShowMilestones()
        {
            int interval = 100;
            bool fError = false;
            try { interval = Convert.ToInt32(tbMilestoneInterval.Text); }
            catch (Exception) { fError = true; }
            if (fError || interval <= 0)
            {
                MessageBox.Show(this, "Please enter a valid number", "Milestone Interval", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return interval;
            }

        // first cache always has milestone #1
            Cache firstCache = m_caches[0];

            lvMilestones.Items.Clear();
            lvMilestones.SmallImageList = m_cacheIcons;   // display type icon with caches
            btCorrection.Enabled = false;

            // lastDate feeds the days-between column; it starts at the first cache's found date
            // and is updated to each milestone's date as the loop runs.
            DateTime lastDate = firstCache.FoundDate;
            int findNumber = 0;
            int milestone = 0;
            int nextMilestone = 1;
            foreach (Log log in m_statsAnalyzer.AllFinds)
            {
                findNumber++;
                // Milestones fall at find 1, then at each multiple of the interval. With interval
                // 100, milestone becomes 1 after find 1, so the next is 100, then 200. With
                // interval 1 the extra increment makes the next 2 rather than 1, so find 2 is not
                // skipped or repeated.
                if (findNumber >= nextMilestone)
                {
                    Cache owner = log.OwningCache;
                    DateTime date = log.Date;
                    // A user correction can replace the cache the log points to for this milestone
                    // number.
                    Cache correctedCache = CheckForCorrectedMilestone(nextMilestone, owner);
                    if (correctedCache != null)
                    {
                        owner = correctedCache;
                        // need to update the date to this cache's, if it's the first find
                        // (otherwise the correct date will be displayed in "days since last")
                        if (owner.FoundCount == 1)
                            date = owner.FoundDate;
                    }

                    ListViewItem item = new ListViewItem("#" + nextMilestone.ToString());
                    item.SubItems.Add(date.ToShortDateString());
                    item.SubItems.Add(owner.Name);
                    if (nextMilestone > 1)
                        item.SubItems.Add(date.Subtract(lastDate).Days.ToString());
                    else
                        item.SubItems.Add("");
                    // Stores the Cache for lvMilestones_DoubleClick and for btCorrection_Click.
                    item.Tag = owner;                           // for double-clicking
                    item.ImageIndex = (int) owner.Type;         // for the icon

                    lvMilestones.Items.Add(item);

                    lastDate = date;
                    milestone++;
                    // we have one extra "milestone" for the first cache
                    // so when the interval is 1, we have to increment milestone again
                    if (interval == 1 && milestone == 1)
                        milestone++;
                    nextMilestone = milestone * interval;
                }
            }

            // show days since last milestone:
            // don't use TotalDays directly since TotalDays is # of whole days elapsed so far
            // so after 10.5 days (but before 11) it would still display 10.
            // instead, compensate by using today + time of day of last date
            DateTime today = DateInfo.Today.AddHours(lastDate.Hour);
            TimeSpan spanSinceLast = today.Subtract(lastDate);
            lblDaysSinceLast.Text = spanSinceLast.Days.ToString();

            return nextMilestone;
        }

        /// <summary>
        /// Looks up a saved correction for this milestone number. A stored ID matching the cache
        /// from the data is treated as undone and cleared from DataFile, so this call can change
        /// saved data. Returns the corrected cache only when the IDs differ.
        /// </summary>
        private Cache CheckForCorrectedMilestone(int milestone, Cache cacheAccordingToGPX)
        {
            // Check to see if there is a corrected cache this user has specified.
            // Return null if not (GPX default cache should be used).
            Cache correctedCache = null;
            string strIDFound = DataFile.Data.GetCorrectedMilestone(milestone);
            if (strIDFound != null)
            {
                if (strIDFound != cacheAccordingToGPX.ID)   // milestone is a different cache than the GPX has
                    correctedCache = m_statsAnalyzer.CacheFromID(strIDFound);
                else  // uncorrect it now since it's set back to the GPX default
                    DataFile.Data.SetCorrectedMilestone(milestone, null);
            }

            return correctedCache;
        }

        /// <summary>
        /// Computes three projections for the goal in tbGoal. The first two divide the finds still
        /// needed by a daily rate and add the truncated day count to today: goal 1000, 900 found
        /// and 0.5 a day gives 200 days. A zero rate shows "N/A". The third is the daily rate
        /// needed to reach the goal by the chosen date.
        /// </summary>
        private void CalculateGoalProjections()
        {
            StatsAnalyzer sa = m_statsAnalyzer;
            int goal = ConvertToPositiveInt(tbGoal.Text);
            // Non-positive or unparsable input has already been reported by ConvertToPositiveInt,
            // so nothing is recalculated or saved.
            if (goal <= 0)
                return;

            int numLeft = goal - sa.TotalFound;
            // "rate to goal" projection
            if (sa.OverallRate > 0)
            {
                int daysLeftTotal = (int)(numLeft / sa.OverallRate);
                DateTime today = DateInfo.Today;
                DateTime goalDate = today.AddDays(daysLeftTotal);
                lblGoalDate1.Text = goalDate.ToShortDateString();
            }
            else
                lblGoalDate1.Text = "N/A";

            // "rate this year to goal" projection
            if (sa.RateThisYear > 0)
            {
                int daysLeftThisYear = (int)(numLeft / sa.RateThisYear);
                DateTime today = DateInfo.Today;
                DateTime goalDateThisYear = today.AddDays(daysLeftThisYear);
                lblGoalDate2.Text = goalDateThisYear.ToShortDateString();
            }
            else
                lblGoalDate2.Text = "N/A";

            // "rate to date" projection
            DateTime goalDateChosen = dpGoalDate.Value;
            // With the goal date 9 days ahead this gives 10 days; 100 finds left then needs 10.0 a
            // day.
            int daysLeft = goalDateChosen.Subtract(DateInfo.Today).Days + 1;    // count today!
            double rateToDate = (double)numLeft / daysLeft;
            lblGoalRate.Text = String.Format("{0:f3}", rateToDate);
            lblGoalRateWeek.Text = String.Format("({0:f1} per week)", rateToDate * 7.0);

            // save for next time
            DataFile.Data.Goal = goal;
            DataFile.Data.GoalDate = dpGoalDate.Value;
        }

        /// <summary>
        /// Returns the parsed value, or 0 when parsing fails, and shows an error for anything not
        /// above zero; callers still must check the result, since a non-positive value is returned
        /// as is.
        /// </summary>
        private int ConvertToPositiveInt(string text)
        {
            int result = 0;
            bool fError = false;
            try { result = Convert.ToInt32(text); }
            catch (Exception) { fError = true; }
            if (fError || result <= 0)
                MessageBox.Show(this, "Please enter a valid number", "Milestone Interval", MessageBoxButtons.OK, MessageBoxIcon.Error);

            return result;
        }

        private void btUpdateMilestones_Click(object sender, System.EventArgs e)
        {
            ShowMilestones();
        }

        private void btGoalCalc_Click(object sender, System.EventArgs e)
        {
            CalculateGoalProjections();
        }

        /// <summary>
        /// Wraps the recalculation in a Created check so that ValueChanged events raised before the
        /// form exists are ignored.
        /// </summary>
        private void dpGoalDate_ValueChanged(object sender, System.EventArgs e)
        {
            // the combo initiates several ValueChanged events in the course of constructing... don't bother recalculating them yet
            if (this.Created)
                CalculateGoalProjections();
        }

        private void tbGoal_Enter(object sender, System.EventArgs e)
        {
            // Makes Enter in the goal box press the calculate button; the milestone box does the
            // same for its update button.
            this.AcceptButton = this.btGoalCalc;
        }

        private void tbMilestoneInterval_Enter(object sender, System.EventArgs e)
        {
            this.AcceptButton = this.btUpdateMilestones;
        }

        private void btFavorites_Click(object sender, System.EventArgs e)
        {
            FavoritesForm ff = new FavoritesForm(m_statsAnalyzer);
            ff.ShowDialog(this);
            ff.Dispose();
        }

        private void lvMilestones_DoubleClick(object sender, System.EventArgs e)
        {
            // Each milestone row carries its Cache in Tag, set by ShowMilestones.
            Cache cache = (Cache) this.lvMilestones.SelectedItems[0].Tag;
            if (cache != null)
                SelectGroupAndCache(NoGroupingString, cache);
        }

        private void lvMilestones_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ShowMilestones disables the button when it clears the list; selecting a row
            // re-enables it.
            btCorrection.Enabled = (lvMilestones.SelectedItems.Count > 0);
        }

        private void btCorrection_Click(object sender, System.EventArgs e)
        {
            // Row text has the form "#N"; dropping the first character leaves the milestone
            // number.
            string milestoneStr = lvMilestones.SelectedItems[0].SubItems[0].Text.Substring(1);
            Cache cache = (Cache) lvMilestones.SelectedItems[0].Tag;
            int milestone = Convert.ToInt32(milestoneStr);

            MilestoneCorrectionForm form = new MilestoneCorrectionForm(milestone, cache, m_statsAnalyzer);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // Reference comparison: only a different cache chosen in the dialog is saved, and
                // rebuilding the list then picks it up through CheckForCorrectedMilestone.
                if (form.CorrectedCache != cache)
                {
                    // They made a correction!
                    DataFile.Data.SetCorrectedMilestone(milestone, form.CorrectedCache.ID);
                    // redisplay from middle of list with corrected version
                    ShowMilestones();
                }
            }
            lvMilestones.Focus();
            form.Dispose();
        }

        private void btShowLocationDetails_Click(object sender, System.EventArgs e)
        {
            // The dialog may change location exclusions; only then are the location strings
            // rebuilt and the panel redrawn.
            LocationsForm form = new LocationsForm(m_statsAnalyzer);
            form.ShowDialog(this);
            if (form.ExclusionChanged)
            {
                m_statsAnalyzer.BuildLocationStrings();
                ShowLocations();
            }
            form.Dispose();
        }

        /// <summary>
        /// Shared by the sort radio buttons; the unchecked button also raises this event, so only
        /// the newly checked one acts, rebuilding once. Before data is loaded the analyzer is null
        /// and only the setting is stored.
        /// </summary>
        private void LocationSort_Changed(object sender, System.EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
            {
                if (button == rbSortByOrderFound)
                    UserSettings.Settings.LocationOrder = UserSettings.LocationSort.ByOrderFound;
                else if (button == rbSortByNumFound)
                    UserSettings.Settings.LocationOrder = UserSettings.LocationSort.ByNumFound;
                else
                    UserSettings.Settings.LocationOrder = UserSettings.LocationSort.Alphabetically;
                if (m_statsAnalyzer != null)
                {
                    m_statsAnalyzer.BuildLocationStrings();
                    ShowLocations();
                }
            }
        }

        private int GetSelectedYear(ComboBox combo)
        {
            int year;
            // Index 0 is "All time", returned as 0; other items were added as boxed ints and are
            // unboxed directly.
            if (combo.SelectedIndex == 0) year = 0;
            else year = (int)combo.SelectedItem;
            return year;
        }

        private void CalendarFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignored while DisplayStats is resetting the combos.
            if (!m_populating)
                DisplayCalendar();
        }

        private void DTGridFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_populating)
                DisplayDTGrid();
        }

        private void linkOldest_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is the Cache that DisplayOldestCaches attached to the clicked part of the
            // label.
            SelectGroupAndCache("Date Placed", (Cache)e.Link.LinkData);
        }

        private void linkDistance_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Shared by both distance links: the max-distance label opens its first cache, any
            // other sender the first min-distance cache.
            Cache cache = (sender == linkMaxDistance) ?
                m_statsAnalyzer.MaxDistanceCache1 : m_statsAnalyzer.MinDistanceCache1;
            SelectGroupAndCache("Date Found (by day)", cache);
        }

        /// <summary>
        /// Parses the clicked substring as a date and selects the first cache in m_caches order
        /// whose found date is on or after it; a text that is not a date does nothing. The link's
        /// LinkData names the grouping, defaulting to found by day.
        /// </summary>
        private void DateLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLabel = (LinkLabel)sender;
            Cache cache = null;
            DateTime date;
            if (!DateTime.TryParse(linkLabel.Text.Substring(e.Link.Start, e.Link.Length), out date))
                return;
            // find the cache with a found date greater or equal -- nearest one after the beginning of this link
            foreach (Cache testCache in m_caches)
            {
                if (testCache.FoundDate >= date)
                {
                    cache = testCache;
                    break;
                }
            }
            if (cache != null)
            {
                string group;
                if (e.Link.LinkData != null)
                    group = (string)e.Link.LinkData;
                else
                    group = "Date Found (by day)";
                SelectGroupAndCache(group, cache);
            }
        }

        // for links within the grids
        private void WebBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // the URL is of the form:
            // internal://<nav_to>/<nav_val> 
            if (e.Url.ToString().StartsWith("internal"))
            {
                string navTo = e.Url.Host;
                string navVal = e.Url.AbsolutePath.TrimStart('/');
                NavigateToCacheTab(navTo, navVal);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Maps a navigation key and value to a grouping name and the first cache in m_caches that
        /// matches; nothing happens when no cache matches or the key is unknown. C# switch sections
        /// share one scope, so difficulty, terrain, month and year declared in earlier cases are
        /// reused by later ones.
        /// </summary>
        private void NavigateToCacheTab(string navTo, string navValue)
        {
            Cache cache = null;
            string group = NoGroupingString;
            switch (navTo)
            {
                case "dt":
                    string[] navVals = navValue.Split(',');
                    // Grid indexes count half steps from 1.0: index 0 is 1.0 and index 3 is 2.5.
                    // Half-step values are exact in double, so the equality tests below match
                    // reliably.
                    double difficulty = int.Parse(navVals[0]) / 2.0 + 1.0;  // convert from zero-based
                    double terrain = int.Parse(navVals[1]) / 2.0 + 1.0;
                    // look for first cache that matches
                    foreach (Cache c in m_caches)
                    {
                        if (c.DifficultyAsDouble == difficulty && c.TerrainAsDouble == terrain)
                        {
                            cache = c;
                            break;
                        }
                    }
                    group = "Difficulty & Terrain";
                    break;
                case "diffindex":
                case "diff":
                    if (navTo == "diffindex")
                        difficulty = int.Parse(navValue) / 2.0 + 1.0;   // 1 => 1.5, 3 => 2.5, etc
                    else
                        difficulty = double.Parse(navValue);
                    foreach (Cache c in m_caches)
                    {
                        if (c.DifficultyAsDouble == difficulty)
                        {
                            cache = c;
                            break;
                        }
                    }
                    group = "Difficulty";
                    break;
                case "terrindex":
                case "terr":
                    if (navTo == "terrindex")
                        terrain = int.Parse(navValue) / 2.0 + 1.0;      // 1 => 1.5, 3 => 2.5, etc
                    else
                        terrain = double.Parse(navValue);
                    foreach (Cache c in m_caches)
                    {
                        if (c.TerrainAsDouble == terrain)
                        {
                            cache = c;
                            break;
                        }
                    }
                    group = "Terrain";
                    break;
                case "doy":
                    string[] doy = navValue.Split(',');
                    // Both month and day arrive zero-based; for example "0,0" means January 1.
                    int month = int.Parse(doy[0]) + 1;      // convert from zero-based
                    int day = int.Parse(doy[1]) + 1;        // zero-based also
                    // With a year chosen, the match must also fall in that year and the cache view
                    // groups by exact date; for all time it groups by day of year.
                    int year = GetSelectedYear(cbCalYear);
                    foreach (Cache c in m_caches)
                    {
                        if (c.FoundDate.Month == month && c.FoundDate.Day == day)
                        {
                            // year selectors - show date found if year selector is "All", otherwise show day found
                            if (year == 0 || c.FoundDate.Year == year)
                            {
                                cache = c;
                                break;
                            }
                        }
                    }
                    if (year == 0)
                        group = "Day of year Found";
                    else
                        group = "Date Found (by day)";
                    break;
                case "month":
                    month = int.Parse(navValue) + 1;        // convert from zero-based
                    year = GetSelectedYear(cbCalYear);
                    foreach (Cache c in m_caches)
                    {
                        if (c.FoundDate.Month == month)
                        {
                            // year selectors - show date found if year selector is "All", otherwise show day found
                            if (year == 0 || c.FoundDate.Year == year)
                            {
                                cache = c;
                                break;
                            }
                        }
                    }
                    if (year == 0)
                        group = "Month Found";
                    else
                        group = "Date Found (by month)";
                    break;
                case "size":
                    foreach (Cache c in m_caches)
                    {
                        // Size and type match the cache's string form exactly, as shown in the
                        // first column of the size and type lists.
                        if (c.ContainerStr == navValue)
                        {
                            cache = c;
                            break;
                        }
                    }
                    group = "Cache Size";
                    break;
                case "type":
                    foreach (Cache c in m_caches)
                    {
                        if (c.TypeStr == navValue)
                        {
                            cache = c;
                            break;
                        }
                    }
                    group = "Cache Type";
                    break;
                default:
                    break;
            }
            if (cache != null)
                SelectGroupAndCache(group, cache);
        }

        private void lvSize_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            // Passes the clicked row's first-column text as the size name; the other list handlers
            // do the same for type, difficulty and terrain.
            NavigateToCacheTab("size", listView.SelectedItems[0].Text);
        }

        private void lvType_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            NavigateToCacheTab("type", listView.SelectedItems[0].Text);
        }

        private void lvDifficulty_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            NavigateToCacheTab("diff", listView.SelectedItems[0].Text);
        }

        private void lvTerrain_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListView listView = (ListView)sender;
            NavigateToCacheTab("terr", listView.SelectedItems[0].Text);
        }
    }
}
