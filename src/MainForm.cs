using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Geocaching;
using CacheStats.Twitter;

namespace CacheStats
{
	public partial class MainForm : Form
	{
		List<Cache> m_caches;		// full list
		StatsAnalyzer m_statsAnalyzer;
		int m_daysLeftInYear;
		UserSettings m_userSettings;
		DataFile m_dataFile;
		RSSFeed m_rssFeed;

		private IContainer components;
		private TabControl tcMain;
		private TabPage pgStatistics;
		private TabPage pgCaches;
		private Button btExit;
		private Button btAbout;
		private Button btOpen;
		private Button btExport;
		private GroupBox groupBox3;
		private Label lblDaysLastMonth;
		private Label label34;
		private Label lblDaysThisMonth;
		private Label label32;
		private Label lblMostDaysInMonth;
		private Label label29;
		private Label lblDaysWithout;
		private Label lblDaysWith;
		private Label label13;
		private Label label11;
		private Label lblDaysCached;
		private Label label18;
		private Label lblDaysCachedAvg;
		private TabControl tcStats;
		private TabPage pgYearly;
		private ListView lvYearlyStats;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader8;
		private Label lblProjectionCurr;
		private Label lblProjectionOverall;
		private Label lblUsingCurrPrompt;
		private Label lblUsingOverallPrompt;
		private Label lblProjectionPrompt;
		private Label lblYearlyAve;
		private Label label2;
		private TabPage pgMilestones;
		private Button btCorrection;
		private Label lblDaysSinceLast;
		private Label label19;
		private Label label12;
		private TextBox tbMilestoneInterval;
		private Button btUpdateMilestones;
		private ListView lvMilestones;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader7;
		private ColumnHeader columnHeader6;
		private TabPage pgLocations;
		private Label lblOtherPrompt;
		private Label label33;
		private Label lblNumOther;
		private Button btShowLocationDetails;
		private Label lblNumCountries;
		private TextBox tbCountries;
		private Label label10;
		private Label lblNumStates;
		private Label label4;
		private TextBox tbStates;
		private TabPage pgBreakdown;
		private ListView lvTerrain;
		private ColumnHeader columnHeader15;
		private ColumnHeader columnHeader16;
		private ColumnHeader columnHeader17;
		private ListView lvDifficulty;
		private ColumnHeader columnHeader18;
		private ColumnHeader columnHeader19;
		private ColumnHeader columnHeader20;
		private GroupBox groupBox2;
		private DateTimePicker dpGoalDate;
		private Label lblGoalRateWeek;
		private Button btGoalCalc;
		private Label label25;
		private Label lblGoalRate;
		private Label label24;
		private Label lblGoalDate2;
		private Label lblGoalDate1;
		private Label lblUsingCurrPrompt2;
		private Label label20;
		private TextBox tbGoal;
		private Label label14;
		private Label label21;
		private GroupBox groupBox1;
		private LinkLabel linkOldest;
		private Label label3;
		private Label lblPctArchived;
		private Label lblNumArchived;
		private Label label31;
		private Label lblMultipleFinds;
		private Label lblDayAverage;
		private Label lblLastMonth;
		private Label label30;
		private Label lblThisMonth;
		private Label label27;
		private Label label26;
		private Label lblFTF;
		private Label label22;
		private Label lblAvgDT;
		private Label label8;
		private Label lblRateWeekly;
		private Label label23;
		private Label lblCaches;
		private Label label1;
		private Label lblMostMonth;
		private Label lblBiggestMonthAll;
		private Label lblBiggestDayAll;
		private Label lblMostDay;
		private Label label9;
		private Label lblRateTotal;
		private Label label7;
		private Label label5;
		private Label lblTotalFound;
		private Label label17;
		private Label label15;
		private Button btFavorites;
		private ComboBox cbGroupBy;
		private Label label37;
		private CheckBox chkIncludeDescription;
		private Panel panelCachesMain;
		private Panel panelCachesRight;
		private Panel panelCachesRtTop;
		private Label lblLocation;
		private Label label35;
		private Label lblSize;
		private Label label36;
		private Label lblType;
		private Label label38;
		private Label lblStatus;
		private Label label39;
		private Label lblDT;
		private Label label40;
		private Splitter splitter1;
		private ListView lvCaches;
		private ColumnHeader columnHeader21;
		private ColumnHeader columnHeader22;
		private CheckBox chkSortBySize;
		private Panel panelMain;
		private TabPage pgDTGrid2;
		private WebBrowser dtGridWebBrowser;
		private WebBrowser webBrowserLogs;
		private CheckBox chkPlainText;
		private LinkLabel lnkPlacedBy;
		private SearchBox searchBox1;
		private CheckBox chkSearchDescription;
		private CheckBox chkSearchNames;
		private CheckBox chkSearchLogs;
		private GroupBox groupBox4;
		private GroupBox groupBox5;
		private Label lblNumMatches;
		private GroupBox groupBox6;
		private RadioButton rbShowMultiple;
		private RadioButton rbShowFTFs;
		private RadioButton rbNoFilter;
		private CheckBox chkIsFTF;
		private LinkLabel lnkCacheName;
		private TabPage pgNews;
		private Label label41;
		private Label lblArchivedPrompt;
		private ListBox lbArchivedList;
		private GroupBox grpGPXComparison;
		private Label lblDTSinceLast;
		private Label lblDTPrompt;
		private Label lblNumDaysCached;
		private Label lblNumFound;
		private Label lblPrevFound;
		private Label lblNewFound;
		private Label lblPrevDaysCached;
		private Label lblNewDaysCached;
		private Label lblNewRateYTD;
		private Label label42;
		private Label lblNewRate;
		private Label lblPrevDT;
		private Label lblNewDT;
		private Label lblPrevRate;
		private Label label43;
		private Label label44;
		private Label label45;
		private Label label47;
		private Label label48;
		private Label label49;
		private Label lblPrevRateYTD;
		private Label lblGPXDate;
		private Label lblPrevDate;
		private Label lblGPXInfo;
		private Label label51;
		private LinkLabel lnkPQPage;
		private Panel pnlNewsBorder;
		private WebBrowser webBrowserNews;
		private RadioButton rbShowDNFs;
		private Button btNewsOptions;
		private Label lblFileName;
		private Label label46;
		private Label label50;
		private Panel pnlNews;
		private Label label52;
		private Label lblCanadianPrompt;
		private Label lblNumCanadian;
		private LinkLabel lnkShowGoogleMap;
		private Panel panelCachesRtBottom;
		private GroupBox groupBox7;
		private TextBox txtWithin;
		private Label label53;
		private Button btnShowNearby;
		private RadioButton rbNearbyMiles;
		private RadioButton rbNearbyKm;
		private Button btnCancelNearby;
		private Label lblDistance;
		private TabPage pgCalendar;
		private WebBrowser calendarWebBrowser;
		private Panel panel1;
		private ComboBox cbCalYear;
		private Label label54;
		private RadioButton rbSortAlpha;
		private RadioButton rbSortByNumFound;
		private RadioButton rbSortByOrderFound;
		private Label label55;
		private LinkLabel linkBiggestDay;
		private LinkLabel linkBiggestMonth;
		private LinkLabel linkMostDaysMonth;
		private LinkLabel linkDatesWith;
		private LinkLabel linkDatesWithout;
		private Button btnTweet;
		private LinkLabel lnkTweetThis;
		private LinkLabel lnkFAQ;
		private LinkLabel lnkInstructions;
		private Label label56;
		private LinkLabel lnkCacheTweet;
		private TextBox txtID;
		private Button btnCopyInfo;
		private PictureBox picCacheTypeIcon;
		private ToolTip toolTip1;
		private ColumnHeader columnHeader23;
		private ComboBox cbCalType;
		private Panel panel2;
		private ComboBox cbDTGridType;
		private ComboBox cbDTGridYear;
		private Label label28;
		private Label lblStatsTitle;
		private TabPage pgGeneral;
		private ListView lvType;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader13;
		private ColumnHeader columnHeader14;
		private ListView lvSize;
		private ColumnHeader columnHeader9;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader11;
		private Label label59;
		private Label label58;
		private Label lblTerrainHeading;
		private Label lblDiffHeading;
		private Label label60;
		private LinkLabel linkMaxDistance;
		private Label label61;
		private Label lblMaxDistance;

		// members for saving view state
		Cache m_currCache = null;			// cache shown in detail view
		Cache m_currDisplayedCache = null;	// cache shown in detail view
		Cache m_showNearby = null;

		// Group building
		Dictionary<string, ListViewGroup> m_currGroups;
		bool m_groupingSupported;
		/// <summary>
		/// This must match the "&lt;No grouping&gt;" value of m_groupBy listed below.
		/// </summary>
		const string NoGroupingString = "<No grouping>";
		// possible values of m_groupBy:
		//		"<No grouping>"				no user grouping specified
		//		"<GroupBy>#<n>"				n is column index of formatted metadata
		//		"<SortAlpha>#<n>"			n is column index of formatted metadata
		//		"<SortNumeric>#<n>"			n is column index of formatted metadata
		//		"<Splat>"
		//		...							anything else is a meta-tag
		string m_groupBy;
		ImageList m_cacheIcons;
		Twitter.TwitterAPI m_twitter = new Twitter.TwitterAPI();
		string m_activityTweet;

		bool m_populating = false;

		public MainForm()
		{
			InitializeComponent();

			// Settings must load before anything reads UserSettings.Settings; the Twitter tokens
			// and location order below depend on it.
			m_userSettings = new UserSettings("settings.xml");
			m_userSettings.Load();

			// Credentials are restored only when a token was saved. ShowTweetForm uses the same
			// empty-token test to decide whether to ask for authorization first.
			if (UserSettings.Settings.TwitterToken1 != string.Empty)
			{
				string token, tokenSecret;
				UserSettings.Settings.UnencryptTwitterTokens(out token, out tokenSecret);
				m_twitter.InitCredentials(token, tokenSecret);
			}

			UpdateNewsFeed();

			// Counts today as one of the remaining days: on January 1 (DayOfYear 1) this gives
			// 365, and on December 31 of a 365-day year it gives 1.
			m_daysLeftInYear = 365 - DateInfo.Today.DayOfYear + 1;
			lblUsingCurrPrompt2.Text = string.Format("using {0} rate:",DateInfo.Today.Year);
			dpGoalDate.Value = new DateTime(DateInfo.Today.Year, 12, 31);
			// MinDate is set after Value. December 31 of the current year is never earlier than
			// today, so the assignment above cannot fall outside the range.
			dpGoalDate.MinDate = DateInfo.Today;
			if (UserSettings.Settings.LocationOrder == UserSettings.LocationSort.ByOrderFound)
			{
				rbSortByOrderFound.Checked = true;
			}
			else if (UserSettings.Settings.LocationOrder == UserSettings.LocationSort.ByNumFound)
			{
				rbSortByNumFound.Checked = true;
			}
			else
			{
				rbSortAlpha.Checked = true;
			}
			// The statistics and caches tabs stay hidden until a GPX file loads successfully.
			EnableFileDependentControls(false);
			InitCacheList();
		}

		[STAThread]
		static void Main()
		{
			// needed to make sure animated gifs work
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new MainForm());
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// Restore the most recently selected file, if it's still around.
			tbMilestoneInterval.Text = UserSettings.Settings.MilestoneInterval;
			string fileName = UserSettings.Settings.MostRecentFile;
			if (fileName != string.Empty)
			{
				if (System.IO.File.Exists(fileName))
				{
					LoadAndShow(fileName);
				}
				else
				{
					DisplayLoadInstructions();
					// A missing file is forgotten so the next start shows the instructions instead
					// of checking it again.
					UserSettings.Settings.MostRecentFile = string.Empty;
				}
			}
			else
			{
				DisplayLoadInstructions();
			}

			// Window placement is restored after the file load, so loading doesn't resize the
			// restored layout.
			UserSettings.Settings.MainWin.ApplySettings(this);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// UI values are copied into the settings before Save, so they must come first.
			UserSettings.Settings.MainWin.SaveSettings(this);

			UserSettings.Settings.MilestoneInterval = tbMilestoneInterval.Text;
			UserSettings.Settings.UseMetric = rbNearbyKm.Checked;

			m_userSettings.Save();
			// There is nothing to save when no GPX has been opened or the user cancelled the data
			// file prompt.
			if (m_dataFile != null)
				SaveDataFile();

			base.OnClosing(e);
		}

		// m_dataFile.Save is called in a bunch of different places, because the underlying
		// data shouldn't get out of sync, but the file won't get saved until the program exits normally.
		private void SaveDataFile()
		{
			if (m_dataFile != null)
			{
				// Data holds UI state (goal, goal date) and analyzer state, and these are copied
				// in just before each Save. Calling Save directly would write stale values.
				DataFile.Data.FTFCacheIDs = m_statsAnalyzer.GetFTFCacheIDs();
				try
				{
					// Empty, non-numeric or out-of-range goal text is stored as 0 rather than
					// blocking the save.
					DataFile.Data.Goal = Convert.ToInt32(tbGoal.Text);
				}
				catch (Exception /*x*/)
				{
					DataFile.Data.Goal = 0;
				}
				DataFile.Data.GoalDate = dpGoalDate.Value;
				DataFile.Data.Favorites = m_statsAnalyzer.Favorites.ToArray();
				m_dataFile.Save();
			}
		}

		// This is the main click handler for opening new GPX files.
		private void btOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDlg = new OpenFileDialog();
			fileDlg.DefaultExt = "gpx";
			fileDlg.Filter = "GPX or Zip files (from My Finds Pocket Query)|*.gpx;*.zip";
			DialogResult result = fileDlg.ShowDialog();
			if (result == DialogResult.OK)
			{
				// LoadAndShow replaces m_dataFile, so the outgoing file's favorites and FTFs have
				// to be written first or they are lost.
				if (m_dataFile != null) // existing file we're switching away from
					SaveDataFile();
				// MostRecentFile changes only on a successful load, so a file that fails is not
				// retried at the next start.
				if (LoadAndShow(fileDlg.FileName))
					UserSettings.Settings.MostRecentFile = fileDlg.FileName;
			}
			fileDlg.Dispose();
		}

		// Load and analyze the given GPX file. Also ensures that there's a valid CacheStatsData file,
		// prompting the user if needed (e.g. new GPX file with a different cacher name from all previously
		// seen files).
		// Return true if the gpxFile is loaded.
		private bool LoadAndShow(string gpxFile)
		{
			bool loaded = true;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				CacheReader reader = new CacheReader();
				string badCachesMessage;
				DateTime gpxDate;
				string cacherName;
				m_caches = reader.LoadCaches(gpxFile, true, out gpxDate, out cacherName, out badCachesMessage);

				DisplayGPXData(gpxDate, gpxFile);

				LoadDataFile(gpxFile, cacherName);
				if (m_dataFile == null) // the user terminated the Open
				{
					Close();
					return false;
				}

				m_statsAnalyzer = new StatsAnalyzer(m_caches);
				// FTF flags and favorites live only in the data file, so these must follow
				// LoadDataFile, and a new analyzer needs them every time.
				m_statsAnalyzer.SetFTFCachesFromIDs(DataFile.Data.FTFCacheIDs);
				m_statsAnalyzer.SetFavorites(DataFile.Data.Favorites);
				DisplayStats(gpxDate);
				DisplayCaches();
				if (badCachesMessage != null)
				{
					MessageBox.Show(this, badCachesMessage, "Load GPX File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// if this is a new file, don't compare GPX, because then we'd be
				// comparing the current file with itself

				if ( gpxDate != DataFile.Data.FileDate )
				{
					// if we have valid previous data, do comparision,
					// else hide new data
					if (DataFile.Data.PrevData.TotalFound > 0) // normal case
						ShowGPXComparison(m_statsAnalyzer, gpxDate);
					else // this happens if you save a data file before loading any (or a corrupt) GPX
						HideGPXComparison(false);
					DataFile.Data.FileDate = gpxDate; // now it's not a new file, so never do this again
					// Both the previous-data snapshot and FileDate change only when the GPX date
					// differs. Reopening the same export never overwrites the numbers it would be
					// compared against.
					SetPrevDataFromCurrent(); // won't be needed again until we load a new GPX,
					// at which time this prev data will be correct
				}
				else
				{
					HideGPXComparison(false); // false = don't resize, avoid flicker because we're not maximized yet
				}
			}
			catch (Exception x)
			{
				// Any failure while reading or analyzing counts as not loaded. The file-dependent
				// tabs and buttons are then disabled below.
				loaded = false;
				// The cursor is reset before the message box so the warning is not shown under a
				// wait cursor.
				Cursor.Current = Cursors.Default;
				MessageBox.Show(this, x.Message, "Invalid GPX file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (loaded)
				Text = Path.GetFileName(gpxFile) + " - Cache Stats";
			Cursor.Current = Cursors.Default;
			EnableFileDependentControls(loaded);
			return loaded;
		}

		// The GPX file (acquired from the user) must have a corresponding CacheStats data file in the same
		// folder. The data file contains the favorites and other stats we can't calculate.
		// The data file is associated with a particular cacher name. If we load a new GPX file with 
		// a different cacher name, we'll automatically need a new data file.
		// If the CacheStats app occurs to have more than one cacher name associated with it, we're going to
		// need to rework this code. For now, it's simplest to assume one GPX per time CacheStats is run.
		private void LoadDataFile(string gpxFile, string gpxCacherName)
		{
			bool loaded = false;
			// normal case, we already have a data file
			if (!string.IsNullOrEmpty(UserSettings.Settings.CacheStatsDataPath))
			{
				m_dataFile = new DataFile(UserSettings.Settings.CacheStatsDataPath);
				loaded = m_dataFile.Load();
			}

			// If the load failed, the short-circuit keeps CacherName from being compared. A data
			// file that loads but belongs to another cacher also forces the prompt, because its
			// favorites and FTFs describe a different person.
			bool askUser = !loaded || DataFile.Data.CacherName != gpxCacherName;
			// check if upgrade or data file moved/renamed/deleted
			while (askUser)
			{
				string title, msg, createText, openText;
				GetDataFileFormPrompts(loaded, gpxCacherName, out title, out msg, out createText, out openText);

				DataFileForm dlg = new DataFileForm(gpxFile, title, msg, createText, openText);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					if (dlg.IsNewFile)
					{
						m_dataFile = new DataFile(Path.GetFileNameWithoutExtension(gpxFile) + "Data.xml");
						bool newExists = m_dataFile.Load();
						// Load has already run under the GPX-derived name, and its result decides
						// whether old settings are migrated. From here on the file is known by the
						// path the user picked, and that path is what gets stored as
						// CacheStatsDataPath.
						m_dataFile.FilePath = dlg.DataFilePath;
						// If we're upgrading, UserSettings.Settings contains the old favs,
						// FTFs, etc. But if there is an existing file, we don't want to use those,
						// we want to use the values in that file. So the old values are
						// completely ignored in the newExists case.
						askUser = false;
						DataFile.Data.CacherName = gpxCacherName;

						// The migration runs only once: the settings copies are nulled after the
						// move, so a later new data file starts without them.
						if (!newExists && UserSettings.Settings.HtmlExport != null)
						{
							DataFile.Data.HtmlExport = UserSettings.Settings.HtmlExport;
							DataFile.Data.CustomCategories = UserSettings.Settings.CustomCategories;
							UserSettings.Settings.HtmlExport = null;
							UserSettings.Settings.CustomCategories = null;
						}
					}
					else
					{
						m_dataFile = new DataFile(dlg.DataFilePath);
						loaded = m_dataFile.Load();
						// Opening an existing file that belongs to a different cacher keeps the
						// loop going, so the user is asked again until the names match or they
						// cancel.
						askUser = DataFile.Data.CacherName != gpxCacherName;
					}
					if (!askUser)
					{
						// The path is remembered only once a matching file is settled, so the next
						// start opens it without prompting.
						UserSettings.Settings.CacheStatsDataPath = m_dataFile.FilePath;
					}
				}
				else
				{
					// Cancelling leaves m_dataFile null, and LoadAndShow treats that as the user
					// abandoning the open and closes the main form.
					m_dataFile = null;
					askUser = false;
				}
				dlg.Dispose();
			} // while (check data file)
		}

		// Called when data file didn't load, or if user is changing GPX files.
		private void GetDataFileFormPrompts(bool loaded, string gpxCacherName, out string title, out string msg,
			out string createText, out string openText)
		{
			title = null;
			msg = null;
			createText = null;
			openText = null;

			if (loaded && DataFile.Data.CacherName != gpxCacherName) // switching to a different GPX file
			{
				title = "Switching GPX files.";
				msg = string.Format("The current data file is set up for '{0}'. "
					+ "Please open the data file that belongs to '{1}', or create a new one.",
					DataFile.Data.CacherName, gpxCacherName);
			}
			else if (!string.IsNullOrEmpty(UserSettings.Settings.MostRecentFile) // upgrade from pre-2.4.0
				&& string.IsNullOrEmpty(UserSettings.Settings.CacheStatsDataPath))
			{
				title = "Welcome to CacheStats " + Assembly.GetExecutingAssembly().GetName().Version.ToString(2) + "!";
				msg = "As part of the upgrade, we need to save your FTFs, favorites, "
					+ "etc. into a new data file in a folder of your choice.";
				createText = "Save the data file*...";
				openText = "I already did this. Browse and open...";
			}
			else if (!string.IsNullOrEmpty(UserSettings.Settings.CacheStatsDataPath)) // deleted/moved/renamed data file
			{
				title = "Can't find your CacheStats data file";
				msg = string.Format("The previous data file, '{0}' is missing. Please browse to its new location or create a new one.",
					UserSettings.Settings.CacheStatsDataPath);
			}
		}

		// Called after loading a new GPX file and *before* updating m_statsAnalyzer with caches from that GPX.
		private void SetPrevDataFromCurrent()
		{
			DataFile.CacheStatsData.PreviousData prev = DataFile.Data.PrevData;
			prev.TotalFound = m_statsAnalyzer.TotalFound;
			prev.DaysCached = m_statsAnalyzer.DaysCached;
			prev.OverallRate = m_statsAnalyzer.OverallRate;
			prev.RateThisYear = m_statsAnalyzer.RateThisYear;
			prev.AvgDifficulty = m_statsAnalyzer.AvgDifficulty;
			prev.AvgTerrain = m_statsAnalyzer.AvgTerrain;

			// Archived caches are kept as IDs, so the next GPX is compared by ID rather than by
			// object.
			prev.Archived = m_statsAnalyzer.GetCacheIDs(m_statsAnalyzer.ArchivedCaches);
		}

		public void EnableFileDependentControls(bool enabled)
		{
			if (enabled)
			{
				// A count of 1 means the two file tabs were removed earlier. The check keeps
				// repeated successful loads from adding them twice.
				if (tcMain.TabCount == 1)
				{
					tcMain.TabPages.Add(pgStatistics);
					tcMain.TabPages.Add(pgCaches);
				}
			}
			else
			{
				tcMain.TabPages.Remove(pgStatistics);
				tcMain.TabPages.Remove(pgCaches);
			}
			pgStatistics.Visible = enabled;
			pgCaches.Visible = enabled;

			btUpdateMilestones.Enabled = enabled;
			btGoalCalc.Enabled = enabled;
			btFavorites.Enabled = enabled;
			btShowLocationDetails.Enabled = enabled;
			dpGoalDate.Enabled = enabled;
			btExport.Enabled = enabled;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+C is caught at form level before the focused control sees it, and returning
			// true stops the normal copy from also running.
			if (keyData == (Keys.Control | Keys.C))
			{
				btnCopyInfo_Click(btnCopyInfo, EventArgs.Empty);
				return true;
			}
			if (keyData == (Keys.F2))
			{
				// Setting Checked in code does not raise Click, so the handler is called directly
				// after toggling to apply the FTF change.
				chkIsFTF.Checked = !chkIsFTF.Checked;
				chkIsFTF_Click(chkIsFTF, EventArgs.Empty);
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void btAbout_Click(object sender, EventArgs e)
		{
			About dlg = new About(m_dataFile);
			dlg.ShowDialog(this);
			dlg.Dispose();
		}

		private void btExport_Click(object sender, EventArgs e)
		{
			// The colors are captured before the dialog, so the grid and calendar HTML are rebuilt
			// only when an export color actually changed.
			Color prevHdr = DataFile.Data.HtmlExport.HeaderColor;
			Color prevText = DataFile.Data.HtmlExport.HeaderTextColor;

			ExportForm dlg = new ExportForm(m_statsAnalyzer, lvMilestones, m_caches);
			dlg.ShowDialog(this);
			dlg.Dispose();
			// if changed, update everything that has Html Tables that used the custom colors
			if (prevHdr != DataFile.Data.HtmlExport.HeaderColor || prevText != DataFile.Data.HtmlExport.HeaderTextColor)
			{
				DisplayDTGrid();
				DisplayCalendar();
			}
		}

		private void btExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void searchBox1_SearchTextChanged(object sender, EventArgs e)
		{
			FilterCachesBySearchString();
		}

		public void ShowTweetForm(string startingMsg)
		{
			ShowTweetForm(startingMsg, null);
		}

		public void ShowTweetForm(string startingMsg, string prompt)
		{
			bool authorized = true;
			// An empty token means no authorization yet. If the access form is cancelled, the
			// tweet form is not shown.
			if (UserSettings.Settings.TwitterToken1 == string.Empty)
			{
				TwitterAccessForm accessDlg = new TwitterAccessForm(m_twitter);
				authorized = accessDlg.ShowDialog(this) == DialogResult.OK;
				accessDlg.Dispose();
			}
			if (authorized)
			{
				TweetForm dlg = new TweetForm(m_twitter, startingMsg, prompt);
				dlg.ShowDialog(this);
				dlg.Dispose();
			}
		}

		private void btnTweet_Click(object sender, EventArgs e)
		{
			ShowTweetForm("");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
