namespace CacheStats
{
	partial class MainForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.btOpen = new System.Windows.Forms.Button();
			this.btExport = new System.Windows.Forms.Button();
			this.btFavorites = new System.Windows.Forms.Button();
			this.btAbout = new System.Windows.Forms.Button();
			this.btExit = new System.Windows.Forms.Button();
			this.pgNews = new System.Windows.Forms.TabPage();
			this.pgStatistics = new System.Windows.Forms.TabPage();
			this.pgCaches = new System.Windows.Forms.TabPage();
			this.label46 = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblGPXDate = new System.Windows.Forms.Label();
			this.lblGPXInfo = new System.Windows.Forms.Label();
			this.lnkPQPage = new System.Windows.Forms.LinkLabel();
			this.label56 = new System.Windows.Forms.Label();
			this.lnkInstructions = new System.Windows.Forms.LinkLabel();
			this.lnkFAQ = new System.Windows.Forms.LinkLabel();
			this.btnTweet = new System.Windows.Forms.Button();
			this.grpGPXComparison = new System.Windows.Forms.GroupBox();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.lblPrevDate = new System.Windows.Forms.Label();
			this.lblPrevFound = new System.Windows.Forms.Label();
			this.lblPrevDaysCached = new System.Windows.Forms.Label();
			this.lblPrevRate = new System.Windows.Forms.Label();
			this.lblPrevRateYTD = new System.Windows.Forms.Label();
			this.lblPrevDT = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.lblNewFound = new System.Windows.Forms.Label();
			this.lblNewDaysCached = new System.Windows.Forms.Label();
			this.lblNewRate = new System.Windows.Forms.Label();
			this.lblNewRateYTD = new System.Windows.Forms.Label();
			this.lblNewDT = new System.Windows.Forms.Label();
			this.lblNumFound = new System.Windows.Forms.Label();
			this.lblNumDaysCached = new System.Windows.Forms.Label();
			this.lblDTPrompt = new System.Windows.Forms.Label();
			this.lblDTSinceLast = new System.Windows.Forms.Label();
			this.lnkTweetThis = new System.Windows.Forms.LinkLabel();
			this.lblArchivedPrompt = new System.Windows.Forms.Label();
			this.lbArchivedList = new System.Windows.Forms.ListBox();
			this.pnlNews = new System.Windows.Forms.Panel();
			this.label41 = new System.Windows.Forms.Label();
			this.btNewsOptions = new System.Windows.Forms.Button();
			this.pnlNewsBorder = new System.Windows.Forms.Panel();
			this.webBrowserNews = new System.Windows.Forms.WebBrowser();
			this.lblStatsTitle = new System.Windows.Forms.Label();
			this.tcStats = new System.Windows.Forms.TabControl();
			this.pgGeneral = new System.Windows.Forms.TabPage();
			this.pgYearly = new System.Windows.Forms.TabPage();
			this.pgMilestones = new System.Windows.Forms.TabPage();
			this.pgLocations = new System.Windows.Forms.TabPage();
			this.pgBreakdown = new System.Windows.Forms.TabPage();
			this.pgDTGrid2 = new System.Windows.Forms.TabPage();
			this.pgCalendar = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCaches = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.lblTotalFound = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblRateTotal = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblRateWeekly = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblAvgDT = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblNumArchived = new System.Windows.Forms.Label();
			this.lblPctArchived = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.lblFTF = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.linkOldest = new System.Windows.Forms.LinkLabel();
			this.label9 = new System.Windows.Forms.Label();
			this.lblMostDay = new System.Windows.Forms.Label();
			this.linkBiggestDay = new System.Windows.Forms.LinkLabel();
			this.lblBiggestDayAll = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.lblMostMonth = new System.Windows.Forms.Label();
			this.linkBiggestMonth = new System.Windows.Forms.LinkLabel();
			this.lblBiggestMonthAll = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.lblThisMonth = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.lblLastMonth = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.lblDayAverage = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.lblMaxDistance = new System.Windows.Forms.Label();
			this.linkMaxDistance = new System.Windows.Forms.LinkLabel();
			this.lblMultipleFinds = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.lblDaysCached = new System.Windows.Forms.Label();
			this.lblDaysCachedAvg = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblDaysWith = new System.Windows.Forms.Label();
			this.linkDatesWith = new System.Windows.Forms.LinkLabel();
			this.label13 = new System.Windows.Forms.Label();
			this.lblDaysWithout = new System.Windows.Forms.Label();
			this.linkDatesWithout = new System.Windows.Forms.LinkLabel();
			this.label29 = new System.Windows.Forms.Label();
			this.lblMostDaysInMonth = new System.Windows.Forms.Label();
			this.linkMostDaysMonth = new System.Windows.Forms.LinkLabel();
			this.label32 = new System.Windows.Forms.Label();
			this.lblDaysThisMonth = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.lblDaysLastMonth = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.lvYearlyStats = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
			this.label2 = new System.Windows.Forms.Label();
			this.lblYearlyAve = new System.Windows.Forms.Label();
			this.lblProjectionPrompt = new System.Windows.Forms.Label();
			this.lblUsingOverallPrompt = new System.Windows.Forms.Label();
			this.lblProjectionOverall = new System.Windows.Forms.Label();
			this.lblUsingCurrPrompt = new System.Windows.Forms.Label();
			this.lblProjectionCurr = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tbMilestoneInterval = new System.Windows.Forms.TextBox();
			this.btUpdateMilestones = new System.Windows.Forms.Button();
			this.lvMilestones = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.btCorrection = new System.Windows.Forms.Button();
			this.label19 = new System.Windows.Forms.Label();
			this.lblDaysSinceLast = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbGoal = new System.Windows.Forms.TextBox();
			this.btGoalCalc = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lblGoalDate1 = new System.Windows.Forms.Label();
			this.lblUsingCurrPrompt2 = new System.Windows.Forms.Label();
			this.lblGoalDate2 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.dpGoalDate = new System.Windows.Forms.DateTimePicker();
			this.label25 = new System.Windows.Forms.Label();
			this.lblGoalRate = new System.Windows.Forms.Label();
			this.lblGoalRateWeek = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblNumStates = new System.Windows.Forms.Label();
			this.lblCanadianPrompt = new System.Windows.Forms.Label();
			this.lblNumCanadian = new System.Windows.Forms.Label();
			this.lblOtherPrompt = new System.Windows.Forms.Label();
			this.lblNumOther = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.tbStates = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.lblNumCountries = new System.Windows.Forms.Label();
			this.tbCountries = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.rbSortByOrderFound = new System.Windows.Forms.RadioButton();
			this.rbSortByNumFound = new System.Windows.Forms.RadioButton();
			this.rbSortAlpha = new System.Windows.Forms.RadioButton();
			this.btShowLocationDetails = new System.Windows.Forms.Button();
			this.label33 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.lvType = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.label58 = new System.Windows.Forms.Label();
			this.lvSize = new System.Windows.Forms.ListView();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.lblDiffHeading = new System.Windows.Forms.Label();
			this.lvDifficulty = new System.Windows.Forms.ListView();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.lblTerrainHeading = new System.Windows.Forms.Label();
			this.lvTerrain = new System.Windows.Forms.ListView();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.dtGridWebBrowser = new System.Windows.Forms.WebBrowser();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label28 = new System.Windows.Forms.Label();
			this.cbDTGridYear = new System.Windows.Forms.ComboBox();
			this.cbDTGridType = new System.Windows.Forms.ComboBox();
			this.calendarWebBrowser = new System.Windows.Forms.WebBrowser();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label54 = new System.Windows.Forms.Label();
			this.cbCalYear = new System.Windows.Forms.ComboBox();
			this.cbCalType = new System.Windows.Forms.ComboBox();
			this.panelCachesMain = new System.Windows.Forms.Panel();
			this.panelMain = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.searchBox1 = new CacheStats.SearchBox();
			this.chkSearchNames = new System.Windows.Forms.CheckBox();
			this.chkSearchLogs = new System.Windows.Forms.CheckBox();
			this.chkSearchDescription = new System.Windows.Forms.CheckBox();
			this.lblNumMatches = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.rbNoFilter = new System.Windows.Forms.RadioButton();
			this.rbShowFTFs = new System.Windows.Forms.RadioButton();
			this.rbShowMultiple = new System.Windows.Forms.RadioButton();
			this.rbShowDNFs = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label37 = new System.Windows.Forms.Label();
			this.cbGroupBy = new System.Windows.Forms.ComboBox();
			this.chkSortBySize = new System.Windows.Forms.CheckBox();
			this.panelCachesRight = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.lvCaches = new System.Windows.Forms.ListView();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.panelCachesRtBottom = new System.Windows.Forms.Panel();
			this.webBrowserLogs = new System.Windows.Forms.WebBrowser();
			this.panelCachesRtTop = new System.Windows.Forms.Panel();
			this.picCacheTypeIcon = new System.Windows.Forms.PictureBox();
			this.lnkCacheName = new System.Windows.Forms.LinkLabel();
			this.lnkPlacedBy = new System.Windows.Forms.LinkLabel();
			this.label40 = new System.Windows.Forms.Label();
			this.lblDT = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.lblSize = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.lblLocation = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.txtID = new System.Windows.Forms.TextBox();
			this.btnCopyInfo = new System.Windows.Forms.Button();
			this.chkIsFTF = new System.Windows.Forms.CheckBox();
			this.lblDistance = new System.Windows.Forms.Label();
			this.lnkShowGoogleMap = new System.Windows.Forms.LinkLabel();
			this.lnkCacheTweet = new System.Windows.Forms.LinkLabel();
			this.chkIncludeDescription = new System.Windows.Forms.CheckBox();
			this.chkPlainText = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label53 = new System.Windows.Forms.Label();
			this.txtWithin = new System.Windows.Forms.TextBox();
			this.rbNearbyMiles = new System.Windows.Forms.RadioButton();
			this.rbNearbyKm = new System.Windows.Forms.RadioButton();
			this.btnShowNearby = new System.Windows.Forms.Button();
			this.btnCancelNearby = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tcMain.SuspendLayout();
			this.pgNews.SuspendLayout();
			this.pgStatistics.SuspendLayout();
			this.pgCaches.SuspendLayout();
			this.grpGPXComparison.SuspendLayout();
			this.pnlNews.SuspendLayout();
			this.pnlNewsBorder.SuspendLayout();
			this.tcStats.SuspendLayout();
			this.pgGeneral.SuspendLayout();
			this.pgYearly.SuspendLayout();
			this.pgMilestones.SuspendLayout();
			this.pgLocations.SuspendLayout();
			this.pgBreakdown.SuspendLayout();
			this.pgDTGrid2.SuspendLayout();
			this.pgCalendar.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelCachesMain.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panelCachesRight.SuspendLayout();
			this.panelCachesRtBottom.SuspendLayout();
			this.panelCachesRtTop.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcMain
			// 
			this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tcMain.Controls.Add(this.pgNews);
			this.tcMain.Controls.Add(this.pgStatistics);
			this.tcMain.Controls.Add(this.pgCaches);
			this.tcMain.Location = new System.Drawing.Point(8, 8);
			this.tcMain.Name = "tcMain";
			this.tcMain.Size = new System.Drawing.Size(944, 624);
			this.tcMain.TabIndex = 0;
			// 
			// btOpen
			// 
			this.btOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOpen.Location = new System.Drawing.Point(8, 640);
			this.btOpen.Name = "btOpen";
			this.btOpen.Size = new System.Drawing.Size(80, 23);
			this.btOpen.TabIndex = 1;
			this.btOpen.Text = "&Open...";
			this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
			// 
			// btExport
			// 
			this.btExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btExport.Location = new System.Drawing.Point(96, 640);
			this.btExport.Name = "btExport";
			this.btExport.Size = new System.Drawing.Size(80, 23);
			this.btExport.TabIndex = 2;
			this.btExport.Text = "&Export...";
			this.btExport.Click += new System.EventHandler(this.btExport_Click);
			// 
			// btFavorites
			// 
			this.btFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btFavorites.Location = new System.Drawing.Point(184, 640);
			this.btFavorites.Name = "btFavorites";
			this.btFavorites.Size = new System.Drawing.Size(80, 23);
			this.btFavorites.TabIndex = 3;
			this.btFavorites.Text = "&Favorites...";
			this.btFavorites.Click += new System.EventHandler(this.btFavorites_Click);
			// 
			// btAbout
			// 
			this.btAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btAbout.Location = new System.Drawing.Point(784, 640);
			this.btAbout.Name = "btAbout";
			this.btAbout.Size = new System.Drawing.Size(80, 23);
			this.btAbout.TabIndex = 4;
			this.btAbout.Text = "&About...";
			this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
			// 
			// btExit
			// 
			this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btExit.Location = new System.Drawing.Point(872, 640);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(80, 23);
			this.btExit.TabIndex = 5;
			this.btExit.Text = "E&xit";
			this.btExit.Click += new System.EventHandler(this.btExit_Click);
			// 
			// pgNews
			// 
			this.pgNews.Controls.Add(this.label46);
			this.pgNews.Controls.Add(this.lblFileName);
			this.pgNews.Controls.Add(this.lblGPXDate);
			this.pgNews.Controls.Add(this.lblGPXInfo);
			this.pgNews.Controls.Add(this.lnkPQPage);
			this.pgNews.Controls.Add(this.label56);
			this.pgNews.Controls.Add(this.lnkInstructions);
			this.pgNews.Controls.Add(this.lnkFAQ);
			this.pgNews.Controls.Add(this.btnTweet);
			this.pgNews.Controls.Add(this.grpGPXComparison);
			this.pgNews.Controls.Add(this.pnlNews);
			this.pgNews.Location = new System.Drawing.Point(4, 22);
			this.pgNews.Name = "pgNews";
			this.pgNews.Size = new System.Drawing.Size(936, 598);
			this.pgNews.TabIndex = 0;
			this.pgNews.Text = "News";
			this.pgNews.UseVisualStyleBackColor = true;
			// 
			// pgStatistics
			// 
			this.pgStatistics.Controls.Add(this.lblStatsTitle);
			this.pgStatistics.Controls.Add(this.tcStats);
			this.pgStatistics.Location = new System.Drawing.Point(4, 22);
			this.pgStatistics.Name = "pgStatistics";
			this.pgStatistics.Size = new System.Drawing.Size(936, 598);
			this.pgStatistics.TabIndex = 1;
			this.pgStatistics.Text = "Statistics";
			this.pgStatistics.UseVisualStyleBackColor = true;
			// 
			// pgCaches
			// 
			this.pgCaches.Controls.Add(this.panelCachesMain);
			this.pgCaches.Controls.Add(this.panelMain);
			this.pgCaches.Location = new System.Drawing.Point(4, 22);
			this.pgCaches.Name = "pgCaches";
			this.pgCaches.Size = new System.Drawing.Size(936, 598);
			this.pgCaches.TabIndex = 2;
			this.pgCaches.Text = "Caches";
			this.pgCaches.UseVisualStyleBackColor = true;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(8, 8);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(64, 16);
			this.label46.TabIndex = 0;
			this.label46.Text = "GPX file:";
			// 
			// lblFileName
			// 
			this.lblFileName.Location = new System.Drawing.Point(72, 8);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(500, 16);
			this.lblFileName.TabIndex = 1;
			this.lblFileName.Text = "None";
			// 
			// lblGPXDate
			// 
			this.lblGPXDate.Location = new System.Drawing.Point(96, 28);
			this.lblGPXDate.Name = "lblGPXDate";
			this.lblGPXDate.Size = new System.Drawing.Size(300, 16);
			this.lblGPXDate.TabIndex = 2;
			this.lblGPXDate.Text = "";
			// 
			// lblGPXInfo
			// 
			this.lblGPXInfo.Location = new System.Drawing.Point(8, 28);
			this.lblGPXInfo.Name = "lblGPXInfo";
			this.lblGPXInfo.Size = new System.Drawing.Size(560, 48);
			this.lblGPXInfo.TabIndex = 3;
			this.lblGPXInfo.Text = "";
			// 
			// lnkPQPage
			// 
			this.lnkPQPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lnkPQPage.Location = new System.Drawing.Point(600, 8);
			this.lnkPQPage.Name = "lnkPQPage";
			this.lnkPQPage.Size = new System.Drawing.Size(328, 16);
			this.lnkPQPage.TabIndex = 4;
			this.lnkPQPage.TabStop = true;
			this.lnkPQPage.Text = "Create a My Finds pocket query on geocaching.com";
			this.lnkPQPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPQPage_LinkClicked);
			// 
			// label56
			// 
			this.label56.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label56.Location = new System.Drawing.Point(600, 32);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(40, 16);
			this.label56.TabIndex = 5;
			this.label56.Text = "Help:";
			// 
			// lnkInstructions
			// 
			this.lnkInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lnkInstructions.Location = new System.Drawing.Point(640, 32);
			this.lnkInstructions.Name = "lnkInstructions";
			this.lnkInstructions.Size = new System.Drawing.Size(80, 16);
			this.lnkInstructions.TabIndex = 6;
			this.lnkInstructions.TabStop = true;
			this.lnkInstructions.Text = "Instructions";
			this.lnkInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInstructions_LinkClicked);
			// 
			// lnkFAQ
			// 
			this.lnkFAQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lnkFAQ.Location = new System.Drawing.Point(720, 32);
			this.lnkFAQ.Name = "lnkFAQ";
			this.lnkFAQ.Size = new System.Drawing.Size(40, 16);
			this.lnkFAQ.TabIndex = 7;
			this.lnkFAQ.TabStop = true;
			this.lnkFAQ.Text = "FAQ";
			this.lnkFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFAQ_LinkClicked);
			// 
			// btnTweet
			// 
			this.btnTweet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTweet.Location = new System.Drawing.Point(848, 44);
			this.btnTweet.Name = "btnTweet";
			this.btnTweet.Size = new System.Drawing.Size(80, 23);
			this.btnTweet.TabIndex = 8;
			this.btnTweet.Text = "Tweet...";
			this.btnTweet.Click += new System.EventHandler(this.btnTweet_Click);
			// 
			// grpGPXComparison
			// 
			this.grpGPXComparison.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpGPXComparison.Controls.Add(this.label43);
			this.grpGPXComparison.Controls.Add(this.label44);
			this.grpGPXComparison.Controls.Add(this.label45);
			this.grpGPXComparison.Controls.Add(this.label47);
			this.grpGPXComparison.Controls.Add(this.label48);
			this.grpGPXComparison.Controls.Add(this.label49);
			this.grpGPXComparison.Controls.Add(this.label50);
			this.grpGPXComparison.Controls.Add(this.lblPrevDate);
			this.grpGPXComparison.Controls.Add(this.lblPrevFound);
			this.grpGPXComparison.Controls.Add(this.lblPrevDaysCached);
			this.grpGPXComparison.Controls.Add(this.lblPrevRate);
			this.grpGPXComparison.Controls.Add(this.lblPrevRateYTD);
			this.grpGPXComparison.Controls.Add(this.lblPrevDT);
			this.grpGPXComparison.Controls.Add(this.label51);
			this.grpGPXComparison.Controls.Add(this.label42);
			this.grpGPXComparison.Controls.Add(this.lblNewFound);
			this.grpGPXComparison.Controls.Add(this.lblNewDaysCached);
			this.grpGPXComparison.Controls.Add(this.lblNewRate);
			this.grpGPXComparison.Controls.Add(this.lblNewRateYTD);
			this.grpGPXComparison.Controls.Add(this.lblNewDT);
			this.grpGPXComparison.Controls.Add(this.lblNumFound);
			this.grpGPXComparison.Controls.Add(this.lblNumDaysCached);
			this.grpGPXComparison.Controls.Add(this.lblDTPrompt);
			this.grpGPXComparison.Controls.Add(this.lblDTSinceLast);
			this.grpGPXComparison.Controls.Add(this.lnkTweetThis);
			this.grpGPXComparison.Controls.Add(this.lblArchivedPrompt);
			this.grpGPXComparison.Controls.Add(this.lbArchivedList);
			this.grpGPXComparison.Location = new System.Drawing.Point(8, 80);
			this.grpGPXComparison.Name = "grpGPXComparison";
			this.grpGPXComparison.Size = new System.Drawing.Size(920, 176);
			this.grpGPXComparison.TabIndex = 9;
			this.grpGPXComparison.Text = "Since the previous GPX file";
			// 
			// label43
			// 
			this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label43.Location = new System.Drawing.Point(96, 20);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(108, 16);
			this.label43.TabIndex = 0;
			this.label43.Text = "GPX date";
			// 
			// label44
			// 
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label44.Location = new System.Drawing.Point(208, 20);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(108, 16);
			this.label44.TabIndex = 1;
			this.label44.Text = "Found";
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label45.Location = new System.Drawing.Point(320, 20);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(108, 16);
			this.label45.TabIndex = 2;
			this.label45.Text = "Days cached";
			// 
			// label47
			// 
			this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label47.Location = new System.Drawing.Point(432, 20);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(108, 16);
			this.label47.TabIndex = 3;
			this.label47.Text = "Finds per day";
			// 
			// label48
			// 
			this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label48.Location = new System.Drawing.Point(544, 20);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(108, 16);
			this.label48.TabIndex = 4;
			this.label48.Text = "Per day this year";
			// 
			// label49
			// 
			this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label49.Location = new System.Drawing.Point(656, 20);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(108, 16);
			this.label49.TabIndex = 5;
			this.label49.Text = "Average D/T";
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(8, 40);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(84, 16);
			this.label50.TabIndex = 6;
			this.label50.Text = "Previous:";
			// 
			// lblPrevDate
			// 
			this.lblPrevDate.Location = new System.Drawing.Point(96, 40);
			this.lblPrevDate.Name = "lblPrevDate";
			this.lblPrevDate.Size = new System.Drawing.Size(108, 16);
			this.lblPrevDate.TabIndex = 7;
			this.lblPrevDate.Text = "";
			// 
			// lblPrevFound
			// 
			this.lblPrevFound.Location = new System.Drawing.Point(208, 40);
			this.lblPrevFound.Name = "lblPrevFound";
			this.lblPrevFound.Size = new System.Drawing.Size(108, 16);
			this.lblPrevFound.TabIndex = 8;
			this.lblPrevFound.Text = "";
			// 
			// lblPrevDaysCached
			// 
			this.lblPrevDaysCached.Location = new System.Drawing.Point(320, 40);
			this.lblPrevDaysCached.Name = "lblPrevDaysCached";
			this.lblPrevDaysCached.Size = new System.Drawing.Size(108, 16);
			this.lblPrevDaysCached.TabIndex = 9;
			this.lblPrevDaysCached.Text = "";
			// 
			// lblPrevRate
			// 
			this.lblPrevRate.Location = new System.Drawing.Point(432, 40);
			this.lblPrevRate.Name = "lblPrevRate";
			this.lblPrevRate.Size = new System.Drawing.Size(108, 16);
			this.lblPrevRate.TabIndex = 10;
			this.lblPrevRate.Text = "";
			// 
			// lblPrevRateYTD
			// 
			this.lblPrevRateYTD.Location = new System.Drawing.Point(544, 40);
			this.lblPrevRateYTD.Name = "lblPrevRateYTD";
			this.lblPrevRateYTD.Size = new System.Drawing.Size(108, 16);
			this.lblPrevRateYTD.TabIndex = 11;
			this.lblPrevRateYTD.Text = "";
			// 
			// lblPrevDT
			// 
			this.lblPrevDT.Location = new System.Drawing.Point(656, 40);
			this.lblPrevDT.Name = "lblPrevDT";
			this.lblPrevDT.Size = new System.Drawing.Size(108, 16);
			this.lblPrevDT.TabIndex = 12;
			this.lblPrevDT.Text = "";
			// 
			// label51
			// 
			this.label51.Location = new System.Drawing.Point(8, 60);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(84, 16);
			this.label51.TabIndex = 13;
			this.label51.Text = "Now:";
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(96, 60);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(108, 16);
			this.label42.TabIndex = 14;
			this.label42.Text = "This file";
			// 
			// lblNewFound
			// 
			this.lblNewFound.Location = new System.Drawing.Point(208, 60);
			this.lblNewFound.Name = "lblNewFound";
			this.lblNewFound.Size = new System.Drawing.Size(108, 16);
			this.lblNewFound.TabIndex = 15;
			this.lblNewFound.Text = "";
			// 
			// lblNewDaysCached
			// 
			this.lblNewDaysCached.Location = new System.Drawing.Point(320, 60);
			this.lblNewDaysCached.Name = "lblNewDaysCached";
			this.lblNewDaysCached.Size = new System.Drawing.Size(108, 16);
			this.lblNewDaysCached.TabIndex = 16;
			this.lblNewDaysCached.Text = "";
			// 
			// lblNewRate
			// 
			this.lblNewRate.Location = new System.Drawing.Point(432, 60);
			this.lblNewRate.Name = "lblNewRate";
			this.lblNewRate.Size = new System.Drawing.Size(108, 16);
			this.lblNewRate.TabIndex = 17;
			this.lblNewRate.Text = "";
			// 
			// lblNewRateYTD
			// 
			this.lblNewRateYTD.Location = new System.Drawing.Point(544, 60);
			this.lblNewRateYTD.Name = "lblNewRateYTD";
			this.lblNewRateYTD.Size = new System.Drawing.Size(108, 16);
			this.lblNewRateYTD.TabIndex = 18;
			this.lblNewRateYTD.Text = "";
			// 
			// lblNewDT
			// 
			this.lblNewDT.Location = new System.Drawing.Point(656, 60);
			this.lblNewDT.Name = "lblNewDT";
			this.lblNewDT.Size = new System.Drawing.Size(108, 16);
			this.lblNewDT.TabIndex = 19;
			this.lblNewDT.Text = "";
			// 
			// lblNumFound
			// 
			this.lblNumFound.Location = new System.Drawing.Point(208, 80);
			this.lblNumFound.Name = "lblNumFound";
			this.lblNumFound.Size = new System.Drawing.Size(108, 16);
			this.lblNumFound.TabIndex = 20;
			this.lblNumFound.Text = "";
			// 
			// lblNumDaysCached
			// 
			this.lblNumDaysCached.Location = new System.Drawing.Point(320, 80);
			this.lblNumDaysCached.Name = "lblNumDaysCached";
			this.lblNumDaysCached.Size = new System.Drawing.Size(108, 16);
			this.lblNumDaysCached.TabIndex = 21;
			this.lblNumDaysCached.Text = "";
			// 
			// lblDTPrompt
			// 
			this.lblDTPrompt.Location = new System.Drawing.Point(8, 104);
			this.lblDTPrompt.Name = "lblDTPrompt";
			this.lblDTPrompt.Size = new System.Drawing.Size(300, 16);
			this.lblDTPrompt.TabIndex = 22;
			this.lblDTPrompt.Text = "Avg. D/T of caches since the previous file:";
			// 
			// lblDTSinceLast
			// 
			this.lblDTSinceLast.Location = new System.Drawing.Point(312, 104);
			this.lblDTSinceLast.Name = "lblDTSinceLast";
			this.lblDTSinceLast.Size = new System.Drawing.Size(100, 16);
			this.lblDTSinceLast.TabIndex = 23;
			this.lblDTSinceLast.Text = "";
			// 
			// lnkTweetThis
			// 
			this.lnkTweetThis.Location = new System.Drawing.Point(432, 104);
			this.lnkTweetThis.Name = "lnkTweetThis";
			this.lnkTweetThis.Size = new System.Drawing.Size(160, 16);
			this.lnkTweetThis.TabIndex = 24;
			this.lnkTweetThis.TabStop = true;
			this.lnkTweetThis.Text = "Tweet this activity";
			this.lnkTweetThis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTweetThis_LinkClicked);
			// 
			// lblArchivedPrompt
			// 
			this.lblArchivedPrompt.Location = new System.Drawing.Point(8, 124);
			this.lblArchivedPrompt.Name = "lblArchivedPrompt";
			this.lblArchivedPrompt.Size = new System.Drawing.Size(300, 32);
			this.lblArchivedPrompt.TabIndex = 25;
			this.lblArchivedPrompt.Text = "Caches that have been archived since the previous file:";
			// 
			// lbArchivedList
			// 
			this.lbArchivedList.IntegralHeight = false;
			this.lbArchivedList.Location = new System.Drawing.Point(312, 124);
			this.lbArchivedList.Name = "lbArchivedList";
			this.lbArchivedList.Size = new System.Drawing.Size(400, 43);
			this.lbArchivedList.TabIndex = 26;
			this.lbArchivedList.DoubleClick += new System.EventHandler(this.lbArchivedList_DoubleClick);
			// 
			// pnlNews
			// 
			this.pnlNews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlNews.Controls.Add(this.label41);
			this.pnlNews.Controls.Add(this.btNewsOptions);
			this.pnlNews.Controls.Add(this.pnlNewsBorder);
			this.pnlNews.Location = new System.Drawing.Point(8, 264);
			this.pnlNews.Name = "pnlNews";
			this.pnlNews.Size = new System.Drawing.Size(920, 326);
			this.pnlNews.TabIndex = 10;
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label41.Location = new System.Drawing.Point(0, 4);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(400, 16);
			this.label41.TabIndex = 0;
			this.label41.Text = "CacheStats news";
			// 
			// btNewsOptions
			// 
			this.btNewsOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btNewsOptions.Location = new System.Drawing.Point(816, 0);
			this.btNewsOptions.Name = "btNewsOptions";
			this.btNewsOptions.Size = new System.Drawing.Size(104, 23);
			this.btNewsOptions.TabIndex = 1;
			this.btNewsOptions.Text = "News options...";
			this.btNewsOptions.Click += new System.EventHandler(this.btNewsOptions_Click);
			// 
			// pnlNewsBorder
			// 
			this.pnlNewsBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlNewsBorder.Controls.Add(this.webBrowserNews);
			this.pnlNewsBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNewsBorder.Location = new System.Drawing.Point(0, 28);
			this.pnlNewsBorder.Name = "pnlNewsBorder";
			this.pnlNewsBorder.Size = new System.Drawing.Size(920, 298);
			this.pnlNewsBorder.TabIndex = 2;
			// 
			// webBrowserNews
			// 
			this.webBrowserNews.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowserNews.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserNews.Name = "webBrowserNews";
			this.webBrowserNews.TabIndex = 0;
			this.webBrowserNews.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserNews_Navigating);
			// 
			// lblStatsTitle
			// 
			this.lblStatsTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblStatsTitle.Location = new System.Drawing.Point(8, 8);
			this.lblStatsTitle.Name = "lblStatsTitle";
			this.lblStatsTitle.Size = new System.Drawing.Size(920, 20);
			this.lblStatsTitle.TabIndex = 0;
			this.lblStatsTitle.Text = "";
			// 
			// tcStats
			// 
			this.tcStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tcStats.Controls.Add(this.pgGeneral);
			this.tcStats.Controls.Add(this.pgYearly);
			this.tcStats.Controls.Add(this.pgMilestones);
			this.tcStats.Controls.Add(this.pgLocations);
			this.tcStats.Controls.Add(this.pgBreakdown);
			this.tcStats.Controls.Add(this.pgDTGrid2);
			this.tcStats.Controls.Add(this.pgCalendar);
			this.tcStats.Location = new System.Drawing.Point(8, 32);
			this.tcStats.Name = "tcStats";
			this.tcStats.Size = new System.Drawing.Size(920, 558);
			this.tcStats.TabIndex = 1;
			// 
			// pgGeneral
			// 
			this.pgGeneral.Controls.Add(this.groupBox1);
			this.pgGeneral.Controls.Add(this.groupBox3);
			this.pgGeneral.Controls.Add(this.label31);
			this.pgGeneral.AutoScroll = true;
			this.pgGeneral.Location = new System.Drawing.Point(4, 22);
			this.pgGeneral.Name = "pgGeneral";
			this.pgGeneral.Size = new System.Drawing.Size(912, 532);
			this.pgGeneral.TabIndex = 0;
			this.pgGeneral.Text = "General";
			this.pgGeneral.UseVisualStyleBackColor = true;
			// 
			// pgYearly
			// 
			this.pgYearly.Controls.Add(this.lvYearlyStats);
			this.pgYearly.Controls.Add(this.label2);
			this.pgYearly.Controls.Add(this.lblYearlyAve);
			this.pgYearly.Controls.Add(this.lblProjectionPrompt);
			this.pgYearly.Controls.Add(this.lblUsingOverallPrompt);
			this.pgYearly.Controls.Add(this.lblProjectionOverall);
			this.pgYearly.Controls.Add(this.lblUsingCurrPrompt);
			this.pgYearly.Controls.Add(this.lblProjectionCurr);
			this.pgYearly.Location = new System.Drawing.Point(4, 22);
			this.pgYearly.Name = "pgYearly";
			this.pgYearly.Size = new System.Drawing.Size(912, 532);
			this.pgYearly.TabIndex = 1;
			this.pgYearly.Text = "Yearly";
			this.pgYearly.UseVisualStyleBackColor = true;
			// 
			// pgMilestones
			// 
			this.pgMilestones.Controls.Add(this.label12);
			this.pgMilestones.Controls.Add(this.tbMilestoneInterval);
			this.pgMilestones.Controls.Add(this.btUpdateMilestones);
			this.pgMilestones.Controls.Add(this.lvMilestones);
			this.pgMilestones.Controls.Add(this.btCorrection);
			this.pgMilestones.Controls.Add(this.label19);
			this.pgMilestones.Controls.Add(this.lblDaysSinceLast);
			this.pgMilestones.Controls.Add(this.groupBox2);
			this.pgMilestones.Location = new System.Drawing.Point(4, 22);
			this.pgMilestones.Name = "pgMilestones";
			this.pgMilestones.Size = new System.Drawing.Size(912, 532);
			this.pgMilestones.TabIndex = 2;
			this.pgMilestones.Text = "Milestones and Goals";
			this.pgMilestones.UseVisualStyleBackColor = true;
			// 
			// pgLocations
			// 
			this.pgLocations.Controls.Add(this.label4);
			this.pgLocations.Controls.Add(this.lblNumStates);
			this.pgLocations.Controls.Add(this.lblCanadianPrompt);
			this.pgLocations.Controls.Add(this.lblNumCanadian);
			this.pgLocations.Controls.Add(this.lblOtherPrompt);
			this.pgLocations.Controls.Add(this.lblNumOther);
			this.pgLocations.Controls.Add(this.label52);
			this.pgLocations.Controls.Add(this.tbStates);
			this.pgLocations.Controls.Add(this.label10);
			this.pgLocations.Controls.Add(this.lblNumCountries);
			this.pgLocations.Controls.Add(this.tbCountries);
			this.pgLocations.Controls.Add(this.label55);
			this.pgLocations.Controls.Add(this.rbSortByOrderFound);
			this.pgLocations.Controls.Add(this.rbSortByNumFound);
			this.pgLocations.Controls.Add(this.rbSortAlpha);
			this.pgLocations.Controls.Add(this.btShowLocationDetails);
			this.pgLocations.Controls.Add(this.label33);
			this.pgLocations.Location = new System.Drawing.Point(4, 22);
			this.pgLocations.Name = "pgLocations";
			this.pgLocations.Size = new System.Drawing.Size(912, 532);
			this.pgLocations.TabIndex = 3;
			this.pgLocations.Text = "Locations";
			this.pgLocations.UseVisualStyleBackColor = true;
			// 
			// pgBreakdown
			// 
			this.pgBreakdown.Controls.Add(this.label59);
			this.pgBreakdown.Controls.Add(this.lvType);
			this.pgBreakdown.Controls.Add(this.label58);
			this.pgBreakdown.Controls.Add(this.lvSize);
			this.pgBreakdown.Controls.Add(this.lblDiffHeading);
			this.pgBreakdown.Controls.Add(this.lvDifficulty);
			this.pgBreakdown.Controls.Add(this.lblTerrainHeading);
			this.pgBreakdown.Controls.Add(this.lvTerrain);
			this.pgBreakdown.Location = new System.Drawing.Point(4, 22);
			this.pgBreakdown.Name = "pgBreakdown";
			this.pgBreakdown.Size = new System.Drawing.Size(912, 532);
			this.pgBreakdown.TabIndex = 4;
			this.pgBreakdown.Text = "Breakdown";
			this.pgBreakdown.UseVisualStyleBackColor = true;
			// 
			// pgDTGrid2
			// 
			this.pgDTGrid2.Controls.Add(this.dtGridWebBrowser);
			this.pgDTGrid2.Controls.Add(this.panel2);
			this.pgDTGrid2.Location = new System.Drawing.Point(4, 22);
			this.pgDTGrid2.Name = "pgDTGrid2";
			this.pgDTGrid2.Size = new System.Drawing.Size(912, 532);
			this.pgDTGrid2.TabIndex = 5;
			this.pgDTGrid2.Text = "D/T Grid";
			this.pgDTGrid2.UseVisualStyleBackColor = true;
			// 
			// pgCalendar
			// 
			this.pgCalendar.Controls.Add(this.calendarWebBrowser);
			this.pgCalendar.Controls.Add(this.panel1);
			this.pgCalendar.Location = new System.Drawing.Point(4, 22);
			this.pgCalendar.Name = "pgCalendar";
			this.pgCalendar.Size = new System.Drawing.Size(912, 532);
			this.pgCalendar.TabIndex = 6;
			this.pgCalendar.Text = "Calendar";
			this.pgCalendar.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lblCaches);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.lblTotalFound);
			this.groupBox1.Controls.Add(this.label61);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblRateTotal);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.lblRateWeekly);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.lblAvgDT);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.lblNumArchived);
			this.groupBox1.Controls.Add(this.lblPctArchived);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.lblFTF);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.linkOldest);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.lblMostDay);
			this.groupBox1.Controls.Add(this.linkBiggestDay);
			this.groupBox1.Controls.Add(this.lblBiggestDayAll);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.lblMostMonth);
			this.groupBox1.Controls.Add(this.linkBiggestMonth);
			this.groupBox1.Controls.Add(this.lblBiggestMonthAll);
			this.groupBox1.Controls.Add(this.label26);
			this.groupBox1.Controls.Add(this.lblThisMonth);
			this.groupBox1.Controls.Add(this.label27);
			this.groupBox1.Controls.Add(this.lblLastMonth);
			this.groupBox1.Controls.Add(this.label30);
			this.groupBox1.Controls.Add(this.lblDayAverage);
			this.groupBox1.Controls.Add(this.label60);
			this.groupBox1.Controls.Add(this.lblMaxDistance);
			this.groupBox1.Controls.Add(this.linkMaxDistance);
			this.groupBox1.Controls.Add(this.lblMultipleFinds);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(896, 312);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "Finds";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Unique caches found:";
			// 
			// lblCaches
			// 
			this.lblCaches.Location = new System.Drawing.Point(216, 20);
			this.lblCaches.Name = "lblCaches";
			this.lblCaches.Size = new System.Drawing.Size(64, 16);
			this.lblCaches.TabIndex = 1;
			this.lblCaches.Text = "";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 42);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(200, 16);
			this.label15.TabIndex = 2;
			this.label15.Text = "Total finds:";
			// 
			// lblTotalFound
			// 
			this.lblTotalFound.Location = new System.Drawing.Point(216, 42);
			this.lblTotalFound.Name = "lblTotalFound";
			this.lblTotalFound.Size = new System.Drawing.Size(64, 16);
			this.lblTotalFound.TabIndex = 3;
			this.lblTotalFound.Text = "";
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(288, 42);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(400, 16);
			this.label61.TabIndex = 4;
			this.label61.Text = "(counting caches found more than once)";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Finds per day:";
			// 
			// lblRateTotal
			// 
			this.lblRateTotal.Location = new System.Drawing.Point(216, 64);
			this.lblRateTotal.Name = "lblRateTotal";
			this.lblRateTotal.Size = new System.Drawing.Size(64, 16);
			this.lblRateTotal.TabIndex = 6;
			this.lblRateTotal.Text = "";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(288, 64);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(80, 16);
			this.label17.TabIndex = 7;
			this.label17.Text = "per week:";
			// 
			// lblRateWeekly
			// 
			this.lblRateWeekly.Location = new System.Drawing.Point(368, 64);
			this.lblRateWeekly.Name = "lblRateWeekly";
			this.lblRateWeekly.Size = new System.Drawing.Size(64, 16);
			this.lblRateWeekly.TabIndex = 8;
			this.lblRateWeekly.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 86);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(200, 16);
			this.label7.TabIndex = 9;
			this.label7.Text = "Average difficulty / terrain:";
			// 
			// lblAvgDT
			// 
			this.lblAvgDT.Location = new System.Drawing.Point(216, 86);
			this.lblAvgDT.Name = "lblAvgDT";
			this.lblAvgDT.Size = new System.Drawing.Size(64, 16);
			this.lblAvgDT.TabIndex = 10;
			this.lblAvgDT.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 108);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(200, 16);
			this.label8.TabIndex = 11;
			this.label8.Text = "Archived:";
			// 
			// lblNumArchived
			// 
			this.lblNumArchived.Location = new System.Drawing.Point(216, 108);
			this.lblNumArchived.Name = "lblNumArchived";
			this.lblNumArchived.Size = new System.Drawing.Size(64, 16);
			this.lblNumArchived.TabIndex = 12;
			this.lblNumArchived.Text = "";
			// 
			// lblPctArchived
			// 
			this.lblPctArchived.Location = new System.Drawing.Point(288, 108);
			this.lblPctArchived.Name = "lblPctArchived";
			this.lblPctArchived.Size = new System.Drawing.Size(200, 16);
			this.lblPctArchived.TabIndex = 13;
			this.lblPctArchived.Text = "";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 130);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(200, 16);
			this.label22.TabIndex = 14;
			this.label22.Text = "FTFs:";
			// 
			// lblFTF
			// 
			this.lblFTF.Location = new System.Drawing.Point(216, 130);
			this.lblFTF.Name = "lblFTF";
			this.lblFTF.Size = new System.Drawing.Size(64, 16);
			this.lblFTF.TabIndex = 15;
			this.lblFTF.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 16);
			this.label3.TabIndex = 16;
			this.label3.Text = "Oldest cache found:";
			// 
			// linkOldest
			// 
			this.linkOldest.Location = new System.Drawing.Point(216, 152);
			this.linkOldest.Name = "linkOldest";
			this.linkOldest.Size = new System.Drawing.Size(660, 16);
			this.linkOldest.TabIndex = 17;
			this.linkOldest.TabStop = true;
			this.linkOldest.Text = "";
			this.linkOldest.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOldest_LinkClicked);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 174);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(200, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "Most caches in a day:";
			// 
			// lblMostDay
			// 
			this.lblMostDay.Location = new System.Drawing.Point(216, 174);
			this.lblMostDay.Name = "lblMostDay";
			this.lblMostDay.Size = new System.Drawing.Size(64, 16);
			this.lblMostDay.TabIndex = 19;
			this.lblMostDay.Text = "";
			// 
			// linkBiggestDay
			// 
			this.linkBiggestDay.Location = new System.Drawing.Point(288, 174);
			this.linkBiggestDay.Name = "linkBiggestDay";
			this.linkBiggestDay.Size = new System.Drawing.Size(200, 16);
			this.linkBiggestDay.TabIndex = 20;
			this.linkBiggestDay.TabStop = true;
			this.linkBiggestDay.Text = "";
			this.linkBiggestDay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DateLink_LinkClicked);
			// 
			// lblBiggestDayAll
			// 
			this.lblBiggestDayAll.Location = new System.Drawing.Point(496, 174);
			this.lblBiggestDayAll.Name = "lblBiggestDayAll";
			this.lblBiggestDayAll.Size = new System.Drawing.Size(300, 16);
			this.lblBiggestDayAll.TabIndex = 21;
			this.lblBiggestDayAll.Text = "";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(8, 196);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(200, 16);
			this.label23.TabIndex = 22;
			this.label23.Text = "Most caches in a month:";
			// 
			// lblMostMonth
			// 
			this.lblMostMonth.Location = new System.Drawing.Point(216, 196);
			this.lblMostMonth.Name = "lblMostMonth";
			this.lblMostMonth.Size = new System.Drawing.Size(64, 16);
			this.lblMostMonth.TabIndex = 23;
			this.lblMostMonth.Text = "";
			// 
			// linkBiggestMonth
			// 
			this.linkBiggestMonth.Location = new System.Drawing.Point(288, 196);
			this.linkBiggestMonth.Name = "linkBiggestMonth";
			this.linkBiggestMonth.Size = new System.Drawing.Size(200, 16);
			this.linkBiggestMonth.TabIndex = 24;
			this.linkBiggestMonth.TabStop = true;
			this.linkBiggestMonth.Text = "";
			this.linkBiggestMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DateLink_LinkClicked);
			// 
			// lblBiggestMonthAll
			// 
			this.lblBiggestMonthAll.Location = new System.Drawing.Point(496, 196);
			this.lblBiggestMonthAll.Name = "lblBiggestMonthAll";
			this.lblBiggestMonthAll.Size = new System.Drawing.Size(300, 16);
			this.lblBiggestMonthAll.TabIndex = 25;
			this.lblBiggestMonthAll.Text = "";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(8, 218);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(200, 16);
			this.label26.TabIndex = 26;
			this.label26.Text = "Found this month:";
			// 
			// lblThisMonth
			// 
			this.lblThisMonth.Location = new System.Drawing.Point(216, 218);
			this.lblThisMonth.Name = "lblThisMonth";
			this.lblThisMonth.Size = new System.Drawing.Size(64, 16);
			this.lblThisMonth.TabIndex = 27;
			this.lblThisMonth.Text = "";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(288, 218);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(80, 16);
			this.label27.TabIndex = 28;
			this.label27.Text = "last month:";
			// 
			// lblLastMonth
			// 
			this.lblLastMonth.Location = new System.Drawing.Point(368, 218);
			this.lblLastMonth.Name = "lblLastMonth";
			this.lblLastMonth.Size = new System.Drawing.Size(64, 16);
			this.lblLastMonth.TabIndex = 29;
			this.lblLastMonth.Text = "";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 240);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(200, 16);
			this.label30.TabIndex = 30;
			this.label30.Text = "Finds per caching day:";
			// 
			// lblDayAverage
			// 
			this.lblDayAverage.Location = new System.Drawing.Point(216, 240);
			this.lblDayAverage.Name = "lblDayAverage";
			this.lblDayAverage.Size = new System.Drawing.Size(64, 16);
			this.lblDayAverage.TabIndex = 31;
			this.lblDayAverage.Text = "";
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(8, 262);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(200, 16);
			this.label60.TabIndex = 32;
			this.label60.Text = "Greatest distance in a day:";
			// 
			// lblMaxDistance
			// 
			this.lblMaxDistance.Location = new System.Drawing.Point(216, 262);
			this.lblMaxDistance.Name = "lblMaxDistance";
			this.lblMaxDistance.Size = new System.Drawing.Size(64, 16);
			this.lblMaxDistance.TabIndex = 33;
			this.lblMaxDistance.Text = "";
			// 
			// linkMaxDistance
			// 
			this.linkMaxDistance.Location = new System.Drawing.Point(288, 262);
			this.linkMaxDistance.Name = "linkMaxDistance";
			this.linkMaxDistance.Size = new System.Drawing.Size(500, 16);
			this.linkMaxDistance.TabIndex = 34;
			this.linkMaxDistance.TabStop = true;
			this.linkMaxDistance.Text = "";
			this.linkMaxDistance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDistance_LinkClicked);
			// 
			// lblMultipleFinds
			// 
			this.lblMultipleFinds.Location = new System.Drawing.Point(8, 284);
			this.lblMultipleFinds.Name = "lblMultipleFinds";
			this.lblMultipleFinds.Size = new System.Drawing.Size(500, 16);
			this.lblMultipleFinds.TabIndex = 35;
			this.lblMultipleFinds.Text = "* counting caches found more than once";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.lblDaysCached);
			this.groupBox3.Controls.Add(this.lblDaysCachedAvg);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.lblDaysWith);
			this.groupBox3.Controls.Add(this.linkDatesWith);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.lblDaysWithout);
			this.groupBox3.Controls.Add(this.linkDatesWithout);
			this.groupBox3.Controls.Add(this.label29);
			this.groupBox3.Controls.Add(this.lblMostDaysInMonth);
			this.groupBox3.Controls.Add(this.linkMostDaysMonth);
			this.groupBox3.Controls.Add(this.label32);
			this.groupBox3.Controls.Add(this.lblDaysThisMonth);
			this.groupBox3.Controls.Add(this.label34);
			this.groupBox3.Controls.Add(this.lblDaysLastMonth);
			this.groupBox3.Location = new System.Drawing.Point(8, 328);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(896, 136);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.Text = "Days";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 20);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(200, 16);
			this.label18.TabIndex = 0;
			this.label18.Text = "Days cached:";
			// 
			// lblDaysCached
			// 
			this.lblDaysCached.Location = new System.Drawing.Point(216, 20);
			this.lblDaysCached.Name = "lblDaysCached";
			this.lblDaysCached.Size = new System.Drawing.Size(64, 16);
			this.lblDaysCached.TabIndex = 1;
			this.lblDaysCached.Text = "";
			// 
			// lblDaysCachedAvg
			// 
			this.lblDaysCachedAvg.Location = new System.Drawing.Point(288, 20);
			this.lblDaysCachedAvg.Name = "lblDaysCachedAvg";
			this.lblDaysCachedAvg.Size = new System.Drawing.Size(200, 16);
			this.lblDaysCachedAvg.TabIndex = 2;
			this.lblDaysCachedAvg.Text = "";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(8, 42);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(200, 16);
			this.label11.TabIndex = 3;
			this.label11.Text = "Longest streak (days):";
			// 
			// lblDaysWith
			// 
			this.lblDaysWith.Location = new System.Drawing.Point(216, 42);
			this.lblDaysWith.Name = "lblDaysWith";
			this.lblDaysWith.Size = new System.Drawing.Size(64, 16);
			this.lblDaysWith.TabIndex = 4;
			this.lblDaysWith.Text = "";
			// 
			// linkDatesWith
			// 
			this.linkDatesWith.Location = new System.Drawing.Point(288, 42);
			this.linkDatesWith.Name = "linkDatesWith";
			this.linkDatesWith.Size = new System.Drawing.Size(200, 16);
			this.linkDatesWith.TabIndex = 5;
			this.linkDatesWith.TabStop = true;
			this.linkDatesWith.Text = "";
			this.linkDatesWith.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DateLink_LinkClicked);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 64);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(200, 16);
			this.label13.TabIndex = 6;
			this.label13.Text = "Longest without a find (days):";
			// 
			// lblDaysWithout
			// 
			this.lblDaysWithout.Location = new System.Drawing.Point(216, 64);
			this.lblDaysWithout.Name = "lblDaysWithout";
			this.lblDaysWithout.Size = new System.Drawing.Size(64, 16);
			this.lblDaysWithout.TabIndex = 7;
			this.lblDaysWithout.Text = "";
			// 
			// linkDatesWithout
			// 
			this.linkDatesWithout.Location = new System.Drawing.Point(288, 64);
			this.linkDatesWithout.Name = "linkDatesWithout";
			this.linkDatesWithout.Size = new System.Drawing.Size(200, 16);
			this.linkDatesWithout.TabIndex = 8;
			this.linkDatesWithout.TabStop = true;
			this.linkDatesWithout.Text = "";
			this.linkDatesWithout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DateLink_LinkClicked);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 86);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(200, 16);
			this.label29.TabIndex = 9;
			this.label29.Text = "Most days cached in a month:";
			// 
			// lblMostDaysInMonth
			// 
			this.lblMostDaysInMonth.Location = new System.Drawing.Point(216, 86);
			this.lblMostDaysInMonth.Name = "lblMostDaysInMonth";
			this.lblMostDaysInMonth.Size = new System.Drawing.Size(64, 16);
			this.lblMostDaysInMonth.TabIndex = 10;
			this.lblMostDaysInMonth.Text = "";
			// 
			// linkMostDaysMonth
			// 
			this.linkMostDaysMonth.Location = new System.Drawing.Point(288, 86);
			this.linkMostDaysMonth.Name = "linkMostDaysMonth";
			this.linkMostDaysMonth.Size = new System.Drawing.Size(200, 16);
			this.linkMostDaysMonth.TabIndex = 11;
			this.linkMostDaysMonth.TabStop = true;
			this.linkMostDaysMonth.Text = "";
			this.linkMostDaysMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DateLink_LinkClicked);
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(8, 108);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(200, 16);
			this.label32.TabIndex = 12;
			this.label32.Text = "Days cached this month:";
			// 
			// lblDaysThisMonth
			// 
			this.lblDaysThisMonth.Location = new System.Drawing.Point(216, 108);
			this.lblDaysThisMonth.Name = "lblDaysThisMonth";
			this.lblDaysThisMonth.Size = new System.Drawing.Size(64, 16);
			this.lblDaysThisMonth.TabIndex = 13;
			this.lblDaysThisMonth.Text = "";
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(288, 108);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(80, 16);
			this.label34.TabIndex = 14;
			this.label34.Text = "last month:";
			// 
			// lblDaysLastMonth
			// 
			this.lblDaysLastMonth.Location = new System.Drawing.Point(368, 108);
			this.lblDaysLastMonth.Name = "lblDaysLastMonth";
			this.lblDaysLastMonth.Size = new System.Drawing.Size(64, 16);
			this.lblDaysLastMonth.TabIndex = 15;
			this.lblDaysLastMonth.Text = "";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(8, 472);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(600, 16);
			this.label31.TabIndex = 2;
			this.label31.Text = "Click on a date or a cache to see it on the Caches tab.";
			// 
			// lvYearlyStats
			// 
			this.lvYearlyStats.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvYearlyStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader8,
			this.columnHeader23});
			this.lvYearlyStats.FullRowSelect = true;
			this.lvYearlyStats.HideSelection = false;
			this.lvYearlyStats.MultiSelect = false;
			this.lvYearlyStats.View = System.Windows.Forms.View.Details;
			this.lvYearlyStats.Location = new System.Drawing.Point(8, 8);
			this.lvYearlyStats.Name = "lvYearlyStats";
			this.lvYearlyStats.Size = new System.Drawing.Size(896, 320);
			this.lvYearlyStats.TabIndex = 0;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Year";
			this.columnHeader1.Width = 60;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Finds";
			this.columnHeader2.Width = 60;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Finds per day";
			this.columnHeader3.Width = 90;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Days cached / frequency";
			this.columnHeader8.Width = 200;
			// 
			// columnHeader23
			// 
			this.columnHeader23.Text = "Through today's date";
			this.columnHeader23.Width = 200;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 340);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Yearly average:";
			// 
			// lblYearlyAve
			// 
			this.lblYearlyAve.Location = new System.Drawing.Point(160, 340);
			this.lblYearlyAve.Name = "lblYearlyAve";
			this.lblYearlyAve.Size = new System.Drawing.Size(100, 16);
			this.lblYearlyAve.TabIndex = 2;
			this.lblYearlyAve.Text = "";
			// 
			// lblProjectionPrompt
			// 
			this.lblProjectionPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblProjectionPrompt.Location = new System.Drawing.Point(8, 364);
			this.lblProjectionPrompt.Name = "lblProjectionPrompt";
			this.lblProjectionPrompt.Size = new System.Drawing.Size(300, 16);
			this.lblProjectionPrompt.TabIndex = 3;
			this.lblProjectionPrompt.Text = "Projections:";
			// 
			// lblUsingOverallPrompt
			// 
			this.lblUsingOverallPrompt.Location = new System.Drawing.Point(24, 384);
			this.lblUsingOverallPrompt.Name = "lblUsingOverallPrompt";
			this.lblUsingOverallPrompt.Size = new System.Drawing.Size(260, 16);
			this.lblUsingOverallPrompt.TabIndex = 4;
			this.lblUsingOverallPrompt.Text = "using overall rate:";
			// 
			// lblProjectionOverall
			// 
			this.lblProjectionOverall.Location = new System.Drawing.Point(288, 384);
			this.lblProjectionOverall.Name = "lblProjectionOverall";
			this.lblProjectionOverall.Size = new System.Drawing.Size(200, 16);
			this.lblProjectionOverall.TabIndex = 5;
			this.lblProjectionOverall.Text = "";
			// 
			// lblUsingCurrPrompt
			// 
			this.lblUsingCurrPrompt.Location = new System.Drawing.Point(24, 404);
			this.lblUsingCurrPrompt.Name = "lblUsingCurrPrompt";
			this.lblUsingCurrPrompt.Size = new System.Drawing.Size(260, 16);
			this.lblUsingCurrPrompt.TabIndex = 6;
			this.lblUsingCurrPrompt.Text = "using this year's rate:";
			// 
			// lblProjectionCurr
			// 
			this.lblProjectionCurr.Location = new System.Drawing.Point(288, 404);
			this.lblProjectionCurr.Name = "lblProjectionCurr";
			this.lblProjectionCurr.Size = new System.Drawing.Size(200, 16);
			this.lblProjectionCurr.TabIndex = 7;
			this.lblProjectionCurr.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 11);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "Milestone interval:";
			// 
			// tbMilestoneInterval
			// 
			this.tbMilestoneInterval.Location = new System.Drawing.Point(112, 8);
			this.tbMilestoneInterval.Name = "tbMilestoneInterval";
			this.tbMilestoneInterval.Size = new System.Drawing.Size(60, 20);
			this.tbMilestoneInterval.TabIndex = 1;
			this.tbMilestoneInterval.Enter += new System.EventHandler(this.tbMilestoneInterval_Enter);
			// 
			// btUpdateMilestones
			// 
			this.btUpdateMilestones.Location = new System.Drawing.Point(180, 7);
			this.btUpdateMilestones.Name = "btUpdateMilestones";
			this.btUpdateMilestones.Size = new System.Drawing.Size(75, 23);
			this.btUpdateMilestones.TabIndex = 2;
			this.btUpdateMilestones.Text = "Update";
			this.btUpdateMilestones.Click += new System.EventHandler(this.btUpdateMilestones_Click);
			// 
			// lvMilestones
			// 
			this.lvMilestones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lvMilestones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader7,
			this.columnHeader6});
			this.lvMilestones.FullRowSelect = true;
			this.lvMilestones.HideSelection = false;
			this.lvMilestones.MultiSelect = false;
			this.lvMilestones.View = System.Windows.Forms.View.Details;
			this.lvMilestones.Location = new System.Drawing.Point(8, 40);
			this.lvMilestones.Name = "lvMilestones";
			this.lvMilestones.Size = new System.Drawing.Size(520, 400);
			this.lvMilestones.TabIndex = 3;
			this.lvMilestones.DoubleClick += new System.EventHandler(this.lvMilestones_DoubleClick);
			this.lvMilestones.SelectedIndexChanged += new System.EventHandler(this.lvMilestones_SelectedIndexChanged);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Milestone";
			this.columnHeader4.Width = 70;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Date";
			this.columnHeader5.Width = 80;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Cache";
			this.columnHeader7.Width = 260;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Days";
			this.columnHeader6.Width = 60;
			// 
			// btCorrection
			// 
			this.btCorrection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCorrection.Enabled = false;
			this.btCorrection.Location = new System.Drawing.Point(8, 448);
			this.btCorrection.Name = "btCorrection";
			this.btCorrection.Size = new System.Drawing.Size(120, 23);
			this.btCorrection.TabIndex = 4;
			this.btCorrection.Text = "Correct milestone...";
			this.btCorrection.Click += new System.EventHandler(this.btCorrection_Click);
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label19.Location = new System.Drawing.Point(144, 452);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(160, 16);
			this.label19.TabIndex = 5;
			this.label19.Text = "Days since last milestone:";
			// 
			// lblDaysSinceLast
			// 
			this.lblDaysSinceLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblDaysSinceLast.Location = new System.Drawing.Point(304, 452);
			this.lblDaysSinceLast.Name = "lblDaysSinceLast";
			this.lblDaysSinceLast.Size = new System.Drawing.Size(60, 16);
			this.lblDaysSinceLast.TabIndex = 6;
			this.lblDaysSinceLast.Text = "";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.tbGoal);
			this.groupBox2.Controls.Add(this.btGoalCalc);
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.label20);
			this.groupBox2.Controls.Add(this.lblGoalDate1);
			this.groupBox2.Controls.Add(this.lblUsingCurrPrompt2);
			this.groupBox2.Controls.Add(this.lblGoalDate2);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Controls.Add(this.dpGoalDate);
			this.groupBox2.Controls.Add(this.label25);
			this.groupBox2.Controls.Add(this.lblGoalRate);
			this.groupBox2.Controls.Add(this.lblGoalRateWeek);
			this.groupBox2.Location = new System.Drawing.Point(544, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(300, 224);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.Text = "Goal";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 24);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(80, 16);
			this.label14.TabIndex = 0;
			this.label14.Text = "Goal (finds):";
			// 
			// tbGoal
			// 
			this.tbGoal.Location = new System.Drawing.Point(96, 21);
			this.tbGoal.Name = "tbGoal";
			this.tbGoal.Size = new System.Drawing.Size(70, 20);
			this.tbGoal.TabIndex = 1;
			this.tbGoal.Enter += new System.EventHandler(this.tbGoal_Enter);
			// 
			// btGoalCalc
			// 
			this.btGoalCalc.Location = new System.Drawing.Point(176, 20);
			this.btGoalCalc.Name = "btGoalCalc";
			this.btGoalCalc.Size = new System.Drawing.Size(75, 23);
			this.btGoalCalc.TabIndex = 2;
			this.btGoalCalc.Text = "Calculate";
			this.btGoalCalc.Click += new System.EventHandler(this.btGoalCalc_Click);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label21.Location = new System.Drawing.Point(8, 52);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(280, 16);
			this.label21.TabIndex = 3;
			this.label21.Text = "You will reach it on:";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(16, 72);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(150, 16);
			this.label20.TabIndex = 4;
			this.label20.Text = "using overall rate:";
			// 
			// lblGoalDate1
			// 
			this.lblGoalDate1.Location = new System.Drawing.Point(168, 72);
			this.lblGoalDate1.Name = "lblGoalDate1";
			this.lblGoalDate1.Size = new System.Drawing.Size(120, 16);
			this.lblGoalDate1.TabIndex = 5;
			this.lblGoalDate1.Text = "";
			// 
			// lblUsingCurrPrompt2
			// 
			this.lblUsingCurrPrompt2.Location = new System.Drawing.Point(16, 92);
			this.lblUsingCurrPrompt2.Name = "lblUsingCurrPrompt2";
			this.lblUsingCurrPrompt2.Size = new System.Drawing.Size(150, 16);
			this.lblUsingCurrPrompt2.TabIndex = 6;
			this.lblUsingCurrPrompt2.Text = "using this year's rate:";
			// 
			// lblGoalDate2
			// 
			this.lblGoalDate2.Location = new System.Drawing.Point(168, 92);
			this.lblGoalDate2.Name = "lblGoalDate2";
			this.lblGoalDate2.Size = new System.Drawing.Size(120, 16);
			this.lblGoalDate2.TabIndex = 7;
			this.lblGoalDate2.Text = "";
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label24.Location = new System.Drawing.Point(8, 120);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(280, 16);
			this.label24.TabIndex = 8;
			this.label24.Text = "To reach it by:";
			// 
			// dpGoalDate
			// 
			this.dpGoalDate.Location = new System.Drawing.Point(16, 140);
			this.dpGoalDate.Name = "dpGoalDate";
			this.dpGoalDate.Size = new System.Drawing.Size(240, 20);
			this.dpGoalDate.TabIndex = 9;
			this.dpGoalDate.ValueChanged += new System.EventHandler(this.dpGoalDate_ValueChanged);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 168);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(150, 16);
			this.label25.TabIndex = 10;
			this.label25.Text = "you need per day:";
			// 
			// lblGoalRate
			// 
			this.lblGoalRate.Location = new System.Drawing.Point(168, 168);
			this.lblGoalRate.Name = "lblGoalRate";
			this.lblGoalRate.Size = new System.Drawing.Size(120, 16);
			this.lblGoalRate.TabIndex = 11;
			this.lblGoalRate.Text = "";
			// 
			// lblGoalRateWeek
			// 
			this.lblGoalRateWeek.Location = new System.Drawing.Point(168, 188);
			this.lblGoalRateWeek.Name = "lblGoalRateWeek";
			this.lblGoalRateWeek.Size = new System.Drawing.Size(120, 16);
			this.lblGoalRateWeek.TabIndex = 12;
			this.lblGoalRateWeek.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 16);
			this.label4.TabIndex = 0;
			this.label4.Text = "US states:";
			// 
			// lblNumStates
			// 
			this.lblNumStates.Location = new System.Drawing.Point(128, 8);
			this.lblNumStates.Name = "lblNumStates";
			this.lblNumStates.Size = new System.Drawing.Size(40, 16);
			this.lblNumStates.TabIndex = 1;
			this.lblNumStates.Text = "";
			// 
			// lblCanadianPrompt
			// 
			this.lblCanadianPrompt.Location = new System.Drawing.Point(184, 8);
			this.lblCanadianPrompt.Name = "lblCanadianPrompt";
			this.lblCanadianPrompt.Size = new System.Drawing.Size(128, 16);
			this.lblCanadianPrompt.TabIndex = 2;
			this.lblCanadianPrompt.Text = "Canadian provinces:";
			// 
			// lblNumCanadian
			// 
			this.lblNumCanadian.Location = new System.Drawing.Point(312, 8);
			this.lblNumCanadian.Name = "lblNumCanadian";
			this.lblNumCanadian.Size = new System.Drawing.Size(40, 16);
			this.lblNumCanadian.TabIndex = 3;
			this.lblNumCanadian.Text = "";
			// 
			// lblOtherPrompt
			// 
			this.lblOtherPrompt.Location = new System.Drawing.Point(368, 8);
			this.lblOtherPrompt.Name = "lblOtherPrompt";
			this.lblOtherPrompt.Size = new System.Drawing.Size(96, 16);
			this.lblOtherPrompt.TabIndex = 4;
			this.lblOtherPrompt.Text = "Other states:";
			// 
			// lblNumOther
			// 
			this.lblNumOther.Location = new System.Drawing.Point(464, 8);
			this.lblNumOther.Name = "lblNumOther";
			this.lblNumOther.Size = new System.Drawing.Size(40, 16);
			this.lblNumOther.TabIndex = 5;
			this.lblNumOther.Text = "";
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(8, 28);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(400, 16);
			this.label52.TabIndex = 6;
			this.label52.Text = "States and provinces (with the number found in each):";
			// 
			// tbStates
			// 
			this.tbStates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbStates.Multiline = true;
			this.tbStates.ReadOnly = true;
			this.tbStates.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbStates.Location = new System.Drawing.Point(8, 46);
			this.tbStates.Name = "tbStates";
			this.tbStates.Size = new System.Drawing.Size(896, 160);
			this.tbStates.TabIndex = 7;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 216);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(80, 16);
			this.label10.TabIndex = 8;
			this.label10.Text = "Countries:";
			// 
			// lblNumCountries
			// 
			this.lblNumCountries.Location = new System.Drawing.Point(88, 216);
			this.lblNumCountries.Name = "lblNumCountries";
			this.lblNumCountries.Size = new System.Drawing.Size(40, 16);
			this.lblNumCountries.TabIndex = 9;
			this.lblNumCountries.Text = "";
			// 
			// tbCountries
			// 
			this.tbCountries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCountries.Multiline = true;
			this.tbCountries.ReadOnly = true;
			this.tbCountries.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbCountries.Location = new System.Drawing.Point(8, 234);
			this.tbCountries.Name = "tbCountries";
			this.tbCountries.Size = new System.Drawing.Size(896, 100);
			this.tbCountries.TabIndex = 10;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(8, 348);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(100, 16);
			this.label55.TabIndex = 11;
			this.label55.Text = "List locations:";
			// 
			// rbSortByOrderFound
			// 
			this.rbSortByOrderFound.Location = new System.Drawing.Point(112, 346);
			this.rbSortByOrderFound.Name = "rbSortByOrderFound";
			this.rbSortByOrderFound.Size = new System.Drawing.Size(140, 20);
			this.rbSortByOrderFound.TabIndex = 12;
			this.rbSortByOrderFound.Text = "in the order found";
			this.rbSortByOrderFound.CheckedChanged += new System.EventHandler(this.LocationSort_Changed);
			// 
			// rbSortByNumFound
			// 
			this.rbSortByNumFound.Location = new System.Drawing.Point(256, 346);
			this.rbSortByNumFound.Name = "rbSortByNumFound";
			this.rbSortByNumFound.Size = new System.Drawing.Size(140, 20);
			this.rbSortByNumFound.TabIndex = 13;
			this.rbSortByNumFound.Text = "by number found";
			this.rbSortByNumFound.CheckedChanged += new System.EventHandler(this.LocationSort_Changed);
			// 
			// rbSortAlpha
			// 
			this.rbSortAlpha.Location = new System.Drawing.Point(400, 346);
			this.rbSortAlpha.Name = "rbSortAlpha";
			this.rbSortAlpha.Size = new System.Drawing.Size(140, 20);
			this.rbSortAlpha.TabIndex = 14;
			this.rbSortAlpha.Text = "alphabetically";
			this.rbSortAlpha.CheckedChanged += new System.EventHandler(this.LocationSort_Changed);
			// 
			// btShowLocationDetails
			// 
			this.btShowLocationDetails.Location = new System.Drawing.Point(8, 376);
			this.btShowLocationDetails.Name = "btShowLocationDetails";
			this.btShowLocationDetails.Size = new System.Drawing.Size(120, 23);
			this.btShowLocationDetails.TabIndex = 15;
			this.btShowLocationDetails.Text = "Details...";
			this.btShowLocationDetails.Click += new System.EventHandler(this.btShowLocationDetails_Click);
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(136, 380);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(500, 16);
			this.label33.TabIndex = 16;
			this.label33.Text = "See the caches found in each location, or leave a location out of the lists.";
			// 
			// label59
			// 
			this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label59.Location = new System.Drawing.Point(8, 8);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(440, 16);
			this.label59.TabIndex = 0;
			this.label59.Text = "Cache types";
			// 
			// lvType
			// 
			this.lvType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader12,
			this.columnHeader13,
			this.columnHeader14});
			this.lvType.FullRowSelect = true;
			this.lvType.HideSelection = false;
			this.lvType.MultiSelect = false;
			this.lvType.View = System.Windows.Forms.View.Details;
			this.lvType.Location = new System.Drawing.Point(8, 26);
			this.lvType.Name = "lvType";
			this.lvType.Size = new System.Drawing.Size(440, 230);
			this.lvType.TabIndex = 1;
			this.lvType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvType_MouseDoubleClick);
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Type";
			this.columnHeader12.Width = 250;
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Finds";
			this.columnHeader13.Width = 70;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "%";
			this.columnHeader14.Width = 60;
			// 
			// label58
			// 
			this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label58.Location = new System.Drawing.Point(460, 8);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(440, 16);
			this.label58.TabIndex = 2;
			this.label58.Text = "Cache sizes";
			// 
			// lvSize
			// 
			this.lvSize.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader11});
			this.lvSize.FullRowSelect = true;
			this.lvSize.HideSelection = false;
			this.lvSize.MultiSelect = false;
			this.lvSize.View = System.Windows.Forms.View.Details;
			this.lvSize.Location = new System.Drawing.Point(460, 26);
			this.lvSize.Name = "lvSize";
			this.lvSize.Size = new System.Drawing.Size(440, 230);
			this.lvSize.TabIndex = 3;
			this.lvSize.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSize_MouseDoubleClick);
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Size";
			this.columnHeader9.Width = 250;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Finds";
			this.columnHeader10.Width = 70;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "%";
			this.columnHeader11.Width = 60;
			// 
			// lblDiffHeading
			// 
			this.lblDiffHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDiffHeading.Location = new System.Drawing.Point(8, 264);
			this.lblDiffHeading.Name = "lblDiffHeading";
			this.lblDiffHeading.Size = new System.Drawing.Size(440, 16);
			this.lblDiffHeading.TabIndex = 4;
			this.lblDiffHeading.Text = "Difficulty";
			// 
			// lvDifficulty
			// 
			this.lvDifficulty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader18,
			this.columnHeader19,
			this.columnHeader20});
			this.lvDifficulty.FullRowSelect = true;
			this.lvDifficulty.HideSelection = false;
			this.lvDifficulty.MultiSelect = false;
			this.lvDifficulty.View = System.Windows.Forms.View.Details;
			this.lvDifficulty.Location = new System.Drawing.Point(8, 282);
			this.lvDifficulty.Name = "lvDifficulty";
			this.lvDifficulty.Size = new System.Drawing.Size(440, 230);
			this.lvDifficulty.TabIndex = 5;
			this.lvDifficulty.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDifficulty_MouseDoubleClick);
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Difficulty";
			this.columnHeader18.Width = 250;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "Finds";
			this.columnHeader19.Width = 70;
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "%";
			this.columnHeader20.Width = 60;
			// 
			// lblTerrainHeading
			// 
			this.lblTerrainHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTerrainHeading.Location = new System.Drawing.Point(460, 264);
			this.lblTerrainHeading.Name = "lblTerrainHeading";
			this.lblTerrainHeading.Size = new System.Drawing.Size(440, 16);
			this.lblTerrainHeading.TabIndex = 6;
			this.lblTerrainHeading.Text = "Terrain";
			// 
			// lvTerrain
			// 
			this.lvTerrain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader15,
			this.columnHeader16,
			this.columnHeader17});
			this.lvTerrain.FullRowSelect = true;
			this.lvTerrain.HideSelection = false;
			this.lvTerrain.MultiSelect = false;
			this.lvTerrain.View = System.Windows.Forms.View.Details;
			this.lvTerrain.Location = new System.Drawing.Point(460, 282);
			this.lvTerrain.Name = "lvTerrain";
			this.lvTerrain.Size = new System.Drawing.Size(440, 230);
			this.lvTerrain.TabIndex = 7;
			this.lvTerrain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvTerrain_MouseDoubleClick);
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Terrain";
			this.columnHeader15.Width = 250;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Finds";
			this.columnHeader16.Width = 70;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "%";
			this.columnHeader17.Width = 60;
			// 
			// dtGridWebBrowser
			// 
			this.dtGridWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtGridWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.dtGridWebBrowser.Name = "dtGridWebBrowser";
			this.dtGridWebBrowser.TabIndex = 0;
			this.dtGridWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label28);
			this.panel2.Controls.Add(this.cbDTGridYear);
			this.panel2.Controls.Add(this.cbDTGridType);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(912, 32);
			this.panel2.TabIndex = 1;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 8);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(64, 16);
			this.label28.TabIndex = 0;
			this.label28.Text = "Show finds:";
			// 
			// cbDTGridYear
			// 
			this.cbDTGridYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDTGridYear.Location = new System.Drawing.Point(80, 5);
			this.cbDTGridYear.Name = "cbDTGridYear";
			this.cbDTGridYear.Size = new System.Drawing.Size(120, 21);
			this.cbDTGridYear.TabIndex = 1;
			this.cbDTGridYear.SelectedIndexChanged += new System.EventHandler(this.DTGridFilter_SelectedIndexChanged);
			// 
			// cbDTGridType
			// 
			this.cbDTGridType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDTGridType.Items.AddRange(new object[] {
            "All types",
            "Traditional Cache",
            "Multi-cache",
            "Virtual Cache",
            "Unknown (Mystery) Cache",
            "Webcam Cache",
            "Locationless (Reverse) Cache",
            "Letterbox Hybrid",
            "Earthcache",
            "Cache In Trash Out Event",
            "Mega-Event Cache",
            "Giga-Event Cache",
            "Lost and Found Event Cache",
            "Event Cache",
            "Project APE Cache",
            "Wherigo Cache",
            "GPS Adventures Exhibit"});
			this.cbDTGridType.Location = new System.Drawing.Point(208, 5);
			this.cbDTGridType.Name = "cbDTGridType";
			this.cbDTGridType.Size = new System.Drawing.Size(200, 21);
			this.cbDTGridType.TabIndex = 2;
			this.cbDTGridType.SelectedIndexChanged += new System.EventHandler(this.DTGridFilter_SelectedIndexChanged);
			// 
			// calendarWebBrowser
			// 
			this.calendarWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendarWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.calendarWebBrowser.Name = "calendarWebBrowser";
			this.calendarWebBrowser.TabIndex = 0;
			this.calendarWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowser_Navigating);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label54);
			this.panel1.Controls.Add(this.cbCalYear);
			this.panel1.Controls.Add(this.cbCalType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(912, 32);
			this.panel1.TabIndex = 1;
			// 
			// label54
			// 
			this.label54.Location = new System.Drawing.Point(8, 8);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(64, 16);
			this.label54.TabIndex = 0;
			this.label54.Text = "Show finds:";
			// 
			// cbCalYear
			// 
			this.cbCalYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCalYear.Location = new System.Drawing.Point(80, 5);
			this.cbCalYear.Name = "cbCalYear";
			this.cbCalYear.Size = new System.Drawing.Size(120, 21);
			this.cbCalYear.TabIndex = 1;
			this.cbCalYear.SelectedIndexChanged += new System.EventHandler(this.CalendarFilter_SelectedIndexChanged);
			// 
			// cbCalType
			// 
			this.cbCalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCalType.Items.AddRange(new object[] {
            "All types",
            "Traditional Cache",
            "Multi-cache",
            "Virtual Cache",
            "Unknown (Mystery) Cache",
            "Webcam Cache",
            "Locationless (Reverse) Cache",
            "Letterbox Hybrid",
            "Earthcache",
            "Cache In Trash Out Event",
            "Mega-Event Cache",
            "Giga-Event Cache",
            "Lost and Found Event Cache",
            "Event Cache",
            "Project APE Cache",
            "Wherigo Cache",
            "GPS Adventures Exhibit"});
			this.cbCalType.Location = new System.Drawing.Point(208, 5);
			this.cbCalType.Name = "cbCalType";
			this.cbCalType.Size = new System.Drawing.Size(200, 21);
			this.cbCalType.TabIndex = 2;
			this.cbCalType.SelectedIndexChanged += new System.EventHandler(this.CalendarFilter_SelectedIndexChanged);
			// 
			// panelCachesMain
			// 
			this.panelCachesMain.Controls.Add(this.panelCachesRight);
			this.panelCachesMain.Controls.Add(this.splitter1);
			this.panelCachesMain.Controls.Add(this.lvCaches);
			this.panelCachesMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCachesMain.Name = "panelCachesMain";
			this.panelCachesMain.TabIndex = 0;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.groupBox4);
			this.panelMain.Controls.Add(this.groupBox6);
			this.panelMain.Controls.Add(this.groupBox5);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelMain.Location = new System.Drawing.Point(0, 0);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(936, 84);
			this.panelMain.TabIndex = 1;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.searchBox1);
			this.groupBox4.Controls.Add(this.chkSearchNames);
			this.groupBox4.Controls.Add(this.chkSearchLogs);
			this.groupBox4.Controls.Add(this.chkSearchDescription);
			this.groupBox4.Controls.Add(this.lblNumMatches);
			this.groupBox4.Location = new System.Drawing.Point(4, 2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(330, 78);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.Text = "Search";
			// 
			// searchBox1
			// 
			this.searchBox1.Location = new System.Drawing.Point(8, 16);
			this.searchBox1.Name = "searchBox1";
			this.searchBox1.Size = new System.Drawing.Size(314, 20);
			this.searchBox1.TabIndex = 0;
			this.searchBox1.SearchTextChanged += new System.EventHandler(this.searchBox1_SearchTextChanged);
			// 
			// chkSearchNames
			// 
			this.chkSearchNames.Checked = true;
			this.chkSearchNames.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSearchNames.Location = new System.Drawing.Point(8, 38);
			this.chkSearchNames.Name = "chkSearchNames";
			this.chkSearchNames.Size = new System.Drawing.Size(72, 18);
			this.chkSearchNames.TabIndex = 1;
			this.chkSearchNames.Text = "Names";
			this.chkSearchNames.CheckedChanged += new System.EventHandler(this.chkSearchOption_CheckedChanged);
			// 
			// chkSearchLogs
			// 
			this.chkSearchLogs.Location = new System.Drawing.Point(84, 38);
			this.chkSearchLogs.Name = "chkSearchLogs";
			this.chkSearchLogs.Size = new System.Drawing.Size(60, 18);
			this.chkSearchLogs.TabIndex = 2;
			this.chkSearchLogs.Text = "Logs";
			this.chkSearchLogs.CheckedChanged += new System.EventHandler(this.chkSearchOption_CheckedChanged);
			// 
			// chkSearchDescription
			// 
			this.chkSearchDescription.Location = new System.Drawing.Point(150, 38);
			this.chkSearchDescription.Name = "chkSearchDescription";
			this.chkSearchDescription.Size = new System.Drawing.Size(110, 18);
			this.chkSearchDescription.TabIndex = 3;
			this.chkSearchDescription.Text = "Descriptions";
			this.chkSearchDescription.CheckedChanged += new System.EventHandler(this.chkSearchOption_CheckedChanged);
			// 
			// lblNumMatches
			// 
			this.lblNumMatches.Visible = false;
			this.lblNumMatches.Location = new System.Drawing.Point(8, 58);
			this.lblNumMatches.Name = "lblNumMatches";
			this.lblNumMatches.Size = new System.Drawing.Size(200, 16);
			this.lblNumMatches.TabIndex = 4;
			this.lblNumMatches.Text = "";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.rbNoFilter);
			this.groupBox6.Controls.Add(this.rbShowFTFs);
			this.groupBox6.Controls.Add(this.rbShowMultiple);
			this.groupBox6.Controls.Add(this.rbShowDNFs);
			this.groupBox6.Location = new System.Drawing.Point(338, 2);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(260, 78);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.Text = "Show";
			// 
			// rbNoFilter
			// 
			this.rbNoFilter.Checked = true;
			this.rbNoFilter.Location = new System.Drawing.Point(8, 18);
			this.rbNoFilter.Name = "rbNoFilter";
			this.rbNoFilter.Size = new System.Drawing.Size(150, 20);
			this.rbNoFilter.TabIndex = 0;
			this.rbNoFilter.Text = "All caches";
			this.rbNoFilter.Click += new System.EventHandler(this.rbFilter_Click);
			// 
			// rbShowFTFs
			// 
			this.rbShowFTFs.Location = new System.Drawing.Point(164, 18);
			this.rbShowFTFs.Name = "rbShowFTFs";
			this.rbShowFTFs.Size = new System.Drawing.Size(90, 20);
			this.rbShowFTFs.TabIndex = 1;
			this.rbShowFTFs.Text = "FTFs";
			this.rbShowFTFs.Click += new System.EventHandler(this.rbFilter_Click);
			// 
			// rbShowMultiple
			// 
			this.rbShowMultiple.Location = new System.Drawing.Point(8, 40);
			this.rbShowMultiple.Name = "rbShowMultiple";
			this.rbShowMultiple.Size = new System.Drawing.Size(150, 20);
			this.rbShowMultiple.TabIndex = 2;
			this.rbShowMultiple.Text = "Found more than once";
			this.rbShowMultiple.Click += new System.EventHandler(this.rbFilter_Click);
			// 
			// rbShowDNFs
			// 
			this.rbShowDNFs.Location = new System.Drawing.Point(164, 40);
			this.rbShowDNFs.Name = "rbShowDNFs";
			this.rbShowDNFs.Size = new System.Drawing.Size(90, 20);
			this.rbShowDNFs.TabIndex = 3;
			this.rbShowDNFs.Text = "With DNFs";
			this.rbShowDNFs.Click += new System.EventHandler(this.rbFilter_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label37);
			this.groupBox5.Controls.Add(this.cbGroupBy);
			this.groupBox5.Controls.Add(this.chkSortBySize);
			this.groupBox5.Location = new System.Drawing.Point(602, 2);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(300, 78);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.Text = "Group";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(8, 21);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(56, 16);
			this.label37.TabIndex = 0;
			this.label37.Text = "Group by:";
			// 
			// cbGroupBy
			// 
			this.cbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroupBy.Location = new System.Drawing.Point(64, 18);
			this.cbGroupBy.Name = "cbGroupBy";
			this.cbGroupBy.Size = new System.Drawing.Size(220, 21);
			this.cbGroupBy.TabIndex = 1;
			this.cbGroupBy.SelectedIndexChanged += new System.EventHandler(this.cbGroupBy_SelectedIndexChanged);
			// 
			// chkSortBySize
			// 
			this.chkSortBySize.Location = new System.Drawing.Point(64, 46);
			this.chkSortBySize.Name = "chkSortBySize";
			this.chkSortBySize.Size = new System.Drawing.Size(220, 20);
			this.chkSortBySize.TabIndex = 2;
			this.chkSortBySize.Text = "Largest groups first";
			this.chkSortBySize.CheckedChanged += new System.EventHandler(this.chkSortBySize_CheckedChanged);
			// 
			// panelCachesRight
			// 
			this.panelCachesRight.Controls.Add(this.panelCachesRtBottom);
			this.panelCachesRight.Controls.Add(this.panelCachesRtTop);
			this.panelCachesRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCachesRight.Name = "panelCachesRight";
			this.panelCachesRight.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(320, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 514);
			this.splitter1.TabIndex = 1;
			// 
			// lvCaches
			// 
			this.lvCaches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader21,
			this.columnHeader22});
			this.lvCaches.Dock = System.Windows.Forms.DockStyle.Left;
			this.lvCaches.FullRowSelect = true;
			this.lvCaches.HideSelection = false;
			this.lvCaches.MultiSelect = false;
			this.lvCaches.View = System.Windows.Forms.View.Details;
			this.lvCaches.Location = new System.Drawing.Point(0, 0);
			this.lvCaches.Name = "lvCaches";
			this.lvCaches.Size = new System.Drawing.Size(320, 514);
			this.lvCaches.TabIndex = 2;
			this.lvCaches.SelectedIndexChanged += new System.EventHandler(this.lvCaches_SelectedIndexChanged);
			this.lvCaches.DoubleClick += new System.EventHandler(this.lvCaches_DoubleClick);
			this.lvCaches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvCaches_ColumnClick);
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Cache";
			this.columnHeader21.Width = 210;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Found";
			this.columnHeader22.Width = 80;
			// 
			// panelCachesRtBottom
			// 
			this.panelCachesRtBottom.Controls.Add(this.webBrowserLogs);
			this.panelCachesRtBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCachesRtBottom.Name = "panelCachesRtBottom";
			this.panelCachesRtBottom.TabIndex = 0;
			// 
			// webBrowserLogs
			// 
			this.webBrowserLogs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowserLogs.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowserLogs.Name = "webBrowserLogs";
			this.webBrowserLogs.TabIndex = 0;
			this.webBrowserLogs.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowserLogs_Navigating);
			// 
			// panelCachesRtTop
			// 
			this.panelCachesRtTop.Controls.Add(this.picCacheTypeIcon);
			this.panelCachesRtTop.Controls.Add(this.lnkCacheName);
			this.panelCachesRtTop.Controls.Add(this.lnkPlacedBy);
			this.panelCachesRtTop.Controls.Add(this.label40);
			this.panelCachesRtTop.Controls.Add(this.lblDT);
			this.panelCachesRtTop.Controls.Add(this.label38);
			this.panelCachesRtTop.Controls.Add(this.lblType);
			this.panelCachesRtTop.Controls.Add(this.label36);
			this.panelCachesRtTop.Controls.Add(this.lblSize);
			this.panelCachesRtTop.Controls.Add(this.label35);
			this.panelCachesRtTop.Controls.Add(this.lblLocation);
			this.panelCachesRtTop.Controls.Add(this.label39);
			this.panelCachesRtTop.Controls.Add(this.lblStatus);
			this.panelCachesRtTop.Controls.Add(this.txtID);
			this.panelCachesRtTop.Controls.Add(this.btnCopyInfo);
			this.panelCachesRtTop.Controls.Add(this.chkIsFTF);
			this.panelCachesRtTop.Controls.Add(this.lblDistance);
			this.panelCachesRtTop.Controls.Add(this.lnkShowGoogleMap);
			this.panelCachesRtTop.Controls.Add(this.lnkCacheTweet);
			this.panelCachesRtTop.Controls.Add(this.chkIncludeDescription);
			this.panelCachesRtTop.Controls.Add(this.chkPlainText);
			this.panelCachesRtTop.Controls.Add(this.groupBox7);
			this.panelCachesRtTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCachesRtTop.Location = new System.Drawing.Point(0, 0);
			this.panelCachesRtTop.Name = "panelCachesRtTop";
			this.panelCachesRtTop.Size = new System.Drawing.Size(613, 188);
			this.panelCachesRtTop.TabIndex = 1;
			// 
			// picCacheTypeIcon
			// 
			this.picCacheTypeIcon.Location = new System.Drawing.Point(8, 6);
			this.picCacheTypeIcon.Name = "picCacheTypeIcon";
			this.picCacheTypeIcon.Size = new System.Drawing.Size(16, 16);
			this.picCacheTypeIcon.TabIndex = 0;
			// 
			// lnkCacheName
			// 
			this.lnkCacheName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lnkCacheName.Location = new System.Drawing.Point(28, 6);
			this.lnkCacheName.Name = "lnkCacheName";
			this.lnkCacheName.Size = new System.Drawing.Size(360, 18);
			this.lnkCacheName.TabIndex = 1;
			this.lnkCacheName.TabStop = true;
			this.lnkCacheName.Text = "(No cache selected)";
			this.lnkCacheName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCacheName_LinkClicked);
			// 
			// lnkPlacedBy
			// 
			this.lnkPlacedBy.Location = new System.Drawing.Point(8, 28);
			this.lnkPlacedBy.Name = "lnkPlacedBy";
			this.lnkPlacedBy.Size = new System.Drawing.Size(380, 16);
			this.lnkPlacedBy.TabIndex = 2;
			this.lnkPlacedBy.TabStop = true;
			this.lnkPlacedBy.Text = "";
			this.lnkPlacedBy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPlacedBy_LinkClicked);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(8, 48);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(60, 16);
			this.label40.TabIndex = 3;
			this.label40.Text = "D/T:";
			// 
			// lblDT
			// 
			this.lblDT.Location = new System.Drawing.Point(68, 48);
			this.lblDT.Name = "lblDT";
			this.lblDT.Size = new System.Drawing.Size(220, 16);
			this.lblDT.TabIndex = 4;
			this.lblDT.Text = "";
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(8, 66);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(60, 16);
			this.label38.TabIndex = 5;
			this.label38.Text = "Type:";
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(68, 66);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(220, 16);
			this.lblType.TabIndex = 6;
			this.lblType.Text = "";
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(8, 84);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(60, 16);
			this.label36.TabIndex = 7;
			this.label36.Text = "Size:";
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(68, 84);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(220, 16);
			this.lblSize.TabIndex = 8;
			this.lblSize.Text = "";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 102);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(60, 16);
			this.label35.TabIndex = 9;
			this.label35.Text = "Location:";
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(68, 102);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(220, 16);
			this.lblLocation.TabIndex = 10;
			this.lblLocation.Text = "";
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(8, 120);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(60, 16);
			this.label39.TabIndex = 11;
			this.label39.Text = "Status:";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(68, 120);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(220, 16);
			this.lblStatus.TabIndex = 12;
			this.lblStatus.Text = "";
			// 
			// txtID
			// 
			this.txtID.ReadOnly = true;
			this.txtID.Location = new System.Drawing.Point(296, 46);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(88, 20);
			this.txtID.TabIndex = 13;
			this.toolTip1.SetToolTip(this.txtID, "The cache's GC code");
			// 
			// btnCopyInfo
			// 
			this.btnCopyInfo.Location = new System.Drawing.Point(296, 70);
			this.btnCopyInfo.Name = "btnCopyInfo";
			this.btnCopyInfo.Size = new System.Drawing.Size(88, 23);
			this.btnCopyInfo.TabIndex = 14;
			this.btnCopyInfo.Text = "Copy info";
			this.toolTip1.SetToolTip(this.btnCopyInfo, "Copy the cache's details to the clipboard (Ctrl+C)");
			this.btnCopyInfo.Click += new System.EventHandler(this.btnCopyInfo_Click);
			// 
			// chkIsFTF
			// 
			this.chkIsFTF.Location = new System.Drawing.Point(296, 98);
			this.chkIsFTF.Name = "chkIsFTF";
			this.chkIsFTF.Size = new System.Drawing.Size(88, 20);
			this.chkIsFTF.TabIndex = 15;
			this.chkIsFTF.Text = "FTF (F2)";
			this.toolTip1.SetToolTip(this.chkIsFTF, "You were first to find this cache (F2)");
			this.chkIsFTF.Click += new System.EventHandler(this.chkIsFTF_Click);
			// 
			// lblDistance
			// 
			this.lblDistance.Location = new System.Drawing.Point(8, 166);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new System.Drawing.Size(400, 16);
			this.lblDistance.TabIndex = 16;
			this.lblDistance.Text = "";
			// 
			// lnkShowGoogleMap
			// 
			this.lnkShowGoogleMap.Location = new System.Drawing.Point(8, 146);
			this.lnkShowGoogleMap.Name = "lnkShowGoogleMap";
			this.lnkShowGoogleMap.Size = new System.Drawing.Size(40, 16);
			this.lnkShowGoogleMap.TabIndex = 17;
			this.lnkShowGoogleMap.TabStop = true;
			this.lnkShowGoogleMap.Text = "Map";
			this.lnkShowGoogleMap.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowGoogleMap_LinkClicked);
			// 
			// lnkCacheTweet
			// 
			this.lnkCacheTweet.Location = new System.Drawing.Point(52, 146);
			this.lnkCacheTweet.Name = "lnkCacheTweet";
			this.lnkCacheTweet.Size = new System.Drawing.Size(44, 16);
			this.lnkCacheTweet.TabIndex = 18;
			this.lnkCacheTweet.TabStop = true;
			this.lnkCacheTweet.Text = "Tweet";
			this.toolTip1.SetToolTip(this.lnkCacheTweet, "Tweet this find");
			this.lnkCacheTweet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCacheTweet_LinkClicked);
			// 
			// chkIncludeDescription
			// 
			this.chkIncludeDescription.Location = new System.Drawing.Point(104, 144);
			this.chkIncludeDescription.Name = "chkIncludeDescription";
			this.chkIncludeDescription.Size = new System.Drawing.Size(136, 20);
			this.chkIncludeDescription.TabIndex = 19;
			this.chkIncludeDescription.Text = "Include description";
			this.chkIncludeDescription.CheckedChanged += new System.EventHandler(this.chkIncludeDescription_CheckedChanged);
			// 
			// chkPlainText
			// 
			this.chkPlainText.Enabled = false;
			this.chkPlainText.Location = new System.Drawing.Point(244, 144);
			this.chkPlainText.Name = "chkPlainText";
			this.chkPlainText.Size = new System.Drawing.Size(80, 20);
			this.chkPlainText.TabIndex = 20;
			this.chkPlainText.Text = "Plain text";
			this.chkPlainText.CheckedChanged += new System.EventHandler(this.chkPlainText_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label53);
			this.groupBox7.Controls.Add(this.txtWithin);
			this.groupBox7.Controls.Add(this.rbNearbyMiles);
			this.groupBox7.Controls.Add(this.rbNearbyKm);
			this.groupBox7.Controls.Add(this.btnShowNearby);
			this.groupBox7.Controls.Add(this.btnCancelNearby);
			this.groupBox7.Location = new System.Drawing.Point(400, 4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(208, 100);
			this.groupBox7.TabIndex = 21;
			this.groupBox7.Text = "Nearby caches";
			// 
			// label53
			// 
			this.label53.Location = new System.Drawing.Point(8, 20);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(48, 16);
			this.label53.TabIndex = 0;
			this.label53.Text = "Within:";
			// 
			// txtWithin
			// 
			this.txtWithin.Location = new System.Drawing.Point(56, 18);
			this.txtWithin.Name = "txtWithin";
			this.txtWithin.Size = new System.Drawing.Size(48, 20);
			this.txtWithin.TabIndex = 1;
			this.txtWithin.Enter += new System.EventHandler(this.txtWithin_Enter);
			// 
			// rbNearbyMiles
			// 
			this.rbNearbyMiles.Checked = true;
			this.rbNearbyMiles.Location = new System.Drawing.Point(112, 16);
			this.rbNearbyMiles.Name = "rbNearbyMiles";
			this.rbNearbyMiles.Size = new System.Drawing.Size(80, 20);
			this.rbNearbyMiles.TabIndex = 2;
			this.rbNearbyMiles.Text = "miles";
			// 
			// rbNearbyKm
			// 
			this.rbNearbyKm.Location = new System.Drawing.Point(112, 36);
			this.rbNearbyKm.Name = "rbNearbyKm";
			this.rbNearbyKm.Size = new System.Drawing.Size(80, 20);
			this.rbNearbyKm.TabIndex = 3;
			this.rbNearbyKm.Text = "km";
			// 
			// btnShowNearby
			// 
			this.btnShowNearby.Enabled = false;
			this.btnShowNearby.Location = new System.Drawing.Point(8, 66);
			this.btnShowNearby.Name = "btnShowNearby";
			this.btnShowNearby.Size = new System.Drawing.Size(96, 23);
			this.btnShowNearby.TabIndex = 4;
			this.btnShowNearby.Text = "Show nearby";
			this.btnShowNearby.Click += new System.EventHandler(this.btnShowNearby_Click);
			// 
			// btnCancelNearby
			// 
			this.btnCancelNearby.Enabled = false;
			this.btnCancelNearby.Location = new System.Drawing.Point(112, 66);
			this.btnCancelNearby.Name = "btnCancelNearby";
			this.btnCancelNearby.Size = new System.Drawing.Size(88, 23);
			this.btnCancelNearby.TabIndex = 5;
			this.btnCancelNearby.Text = "Show all";
			this.btnCancelNearby.Click += new System.EventHandler(this.btnCancelNearby_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(960, 672);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.btOpen);
			this.Controls.Add(this.btExport);
			this.Controls.Add(this.btFavorites);
			this.Controls.Add(this.btAbout);
			this.Controls.Add(this.btExit);
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cache Stats";
			this.tcMain.ResumeLayout(false);
			this.pgNews.ResumeLayout(false);
			this.pgStatistics.ResumeLayout(false);
			this.pgCaches.ResumeLayout(false);
			this.grpGPXComparison.ResumeLayout(false);
			this.pnlNews.ResumeLayout(false);
			this.pnlNewsBorder.ResumeLayout(false);
			this.tcStats.ResumeLayout(false);
			this.pgGeneral.ResumeLayout(false);
			this.pgYearly.ResumeLayout(false);
			this.pgMilestones.ResumeLayout(false);
			this.pgLocations.ResumeLayout(false);
			this.pgBreakdown.ResumeLayout(false);
			this.pgDTGrid2.ResumeLayout(false);
			this.pgCalendar.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelCachesMain.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.panelCachesRight.ResumeLayout(false);
			this.panelCachesRtBottom.ResumeLayout(false);
			this.panelCachesRtTop.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
