namespace CacheStats {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Windows.Forms;
	using CacheStats.Configuration;
	using Geocaching;

	// The HTML export of the statistics, and the D/T grid and calendar tables that the
	// Statistics tab shows too.
	public class ExportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared CSS that PageStart puts in every page: "grid" draws bordered, collapsed cells,
		/// "none" greys out day cells a month does not have, and "total" bolds the sums.
		/// </summary>
		private const string Style = "<style type=\"text/css\">body { font-family: Verdana, Arial; font-size: 8pt }\r\n" +
			"table.grid { border-collapse: collapse }\r\n" +
			"table.grid td, table.grid th { border: 1px solid #999999; text-align: center; font-size: 8pt }\r\n" +
			"td.none { background-color: #CCCCCC } td.total { font-weight: bold } th a { color: inherit }</style>\r\n";

		private StatsAnalyzer m_sa;
		/// <summary>
		/// The milestone table is copied from this list view's displayed text, so the export shows
		/// exactly the columns and rows it holds when the export runs.
		/// </summary>
		private ListView m_lvMilestones;
		private List<Cache> m_caches;

		private Label label1;
		private CheckBox chkGeneral;
		private CheckBox chkYearly;
		private CheckBox chkMilestones;
		private CheckBox chkFavorites;
		private CheckBox chkLocations;
		private CheckBox chkDTGrid;
		private CheckBox chkCalendar;
		private Label label2;
		private Label lblColorSample;
		private Button btHeaderColor;
		private Button btHeaderTextColor;
		private Button btExport;
		private Button btClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExportForm(StatsAnalyzer sa, ListView lvMilestones, List<Cache> caches)
		{
			InitializeComponent();
			m_sa = sa;
			m_lvMilestones = lvMilestones;
			m_caches = caches;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.chkGeneral = new System.Windows.Forms.CheckBox();
			this.chkYearly = new System.Windows.Forms.CheckBox();
			this.chkMilestones = new System.Windows.Forms.CheckBox();
			this.chkFavorites = new System.Windows.Forms.CheckBox();
			this.chkLocations = new System.Windows.Forms.CheckBox();
			this.chkDTGrid = new System.Windows.Forms.CheckBox();
			this.chkCalendar = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblColorSample = new System.Windows.Forms.Label();
			this.btHeaderColor = new System.Windows.Forms.Button();
			this.btHeaderTextColor = new System.Windows.Forms.Button();
			this.btExport = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(232, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sections to include in the export:";
			// 
			// chkGeneral
			// 
			this.chkGeneral.Location = new System.Drawing.Point(32, 32);
			this.chkGeneral.Name = "chkGeneral";
			this.chkGeneral.Size = new System.Drawing.Size(200, 20);
			this.chkGeneral.TabIndex = 1;
			this.chkGeneral.Text = "General statistics";
			// 
			// chkYearly
			// 
			this.chkYearly.Location = new System.Drawing.Point(32, 54);
			this.chkYearly.Name = "chkYearly";
			this.chkYearly.Size = new System.Drawing.Size(200, 20);
			this.chkYearly.TabIndex = 2;
			this.chkYearly.Text = "Yearly statistics";
			// 
			// chkMilestones
			// 
			this.chkMilestones.Location = new System.Drawing.Point(32, 76);
			this.chkMilestones.Name = "chkMilestones";
			this.chkMilestones.Size = new System.Drawing.Size(200, 20);
			this.chkMilestones.TabIndex = 3;
			this.chkMilestones.Text = "Milestones";
			// 
			// chkFavorites
			// 
			this.chkFavorites.Location = new System.Drawing.Point(32, 98);
			this.chkFavorites.Name = "chkFavorites";
			this.chkFavorites.Size = new System.Drawing.Size(200, 20);
			this.chkFavorites.TabIndex = 4;
			this.chkFavorites.Text = "Favorites";
			// 
			// chkLocations
			// 
			this.chkLocations.Location = new System.Drawing.Point(32, 120);
			this.chkLocations.Name = "chkLocations";
			this.chkLocations.Size = new System.Drawing.Size(200, 20);
			this.chkLocations.TabIndex = 5;
			this.chkLocations.Text = "Locations";
			// 
			// chkDTGrid
			// 
			this.chkDTGrid.Location = new System.Drawing.Point(32, 142);
			this.chkDTGrid.Name = "chkDTGrid";
			this.chkDTGrid.Size = new System.Drawing.Size(200, 20);
			this.chkDTGrid.TabIndex = 6;
			this.chkDTGrid.Text = "Difficulty/terrain grid";
			// 
			// chkCalendar
			// 
			this.chkCalendar.Location = new System.Drawing.Point(32, 164);
			this.chkCalendar.Name = "chkCalendar";
			this.chkCalendar.Size = new System.Drawing.Size(200, 20);
			this.chkCalendar.TabIndex = 7;
			this.chkCalendar.Text = "Calendar";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 196);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(232, 20);
			this.label2.TabIndex = 8;
			this.label2.Text = "Table heading colors:";
			// 
			// lblColorSample
			// 
			this.lblColorSample.Location = new System.Drawing.Point(32, 220);
			this.lblColorSample.Name = "lblColorSample";
			this.lblColorSample.Size = new System.Drawing.Size(88, 48);
			this.lblColorSample.TabIndex = 9;
			this.lblColorSample.Text = "Heading";
			this.lblColorSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btHeaderColor
			// 
			this.btHeaderColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btHeaderColor.Location = new System.Drawing.Point(128, 220);
			this.btHeaderColor.Name = "btHeaderColor";
			this.btHeaderColor.Size = new System.Drawing.Size(120, 23);
			this.btHeaderColor.TabIndex = 10;
			this.btHeaderColor.Text = "Background...";
			this.btHeaderColor.Click += new System.EventHandler(this.btHeaderColor_Click);
			// 
			// btHeaderTextColor
			// 
			this.btHeaderTextColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btHeaderTextColor.Location = new System.Drawing.Point(128, 246);
			this.btHeaderTextColor.Name = "btHeaderTextColor";
			this.btHeaderTextColor.Size = new System.Drawing.Size(120, 23);
			this.btHeaderTextColor.TabIndex = 11;
			this.btHeaderTextColor.Text = "Text...";
			this.btHeaderTextColor.Click += new System.EventHandler(this.btHeaderTextColor_Click);
			// 
			// btExport
			// 
			this.btExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btExport.Location = new System.Drawing.Point(96, 288);
			this.btExport.Name = "btExport";
			this.btExport.TabIndex = 12;
			this.btExport.Text = "Export...";
			this.btExport.Click += new System.EventHandler(this.btExport_Click);
			// 
			// btClose
			// 
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btClose.Location = new System.Drawing.Point(176, 288);
			this.btClose.Name = "btClose";
			this.btClose.TabIndex = 13;
			this.btClose.Text = "Close";
			// 
			// ExportForm
			// 
			this.AcceptButton = this.btExport;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btClose;
			this.ClientSize = new System.Drawing.Size(264, 324);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btExport);
			this.Controls.Add(this.btHeaderTextColor);
			this.Controls.Add(this.btHeaderColor);
			this.Controls.Add(this.lblColorSample);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chkGeneral);
			this.Controls.Add(this.chkYearly);
			this.Controls.Add(this.chkMilestones);
			this.Controls.Add(this.chkFavorites);
			this.Controls.Add(this.chkLocations);
			this.Controls.Add(this.chkDTGrid);
			this.Controls.Add(this.chkCalendar);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export to HTML";
			this.ResumeLayout(false);
		}
		#endregion

		//=================================
		protected override void OnCreateControl()
		//=================================
		{
			base.OnCreateControl ();
			UserSettings.Settings.ExportForm.ApplySettings(this);
		}

		//===============================================
		protected override void OnClosing(CancelEventArgs e)
		//===============================================
		{
			// Closing saves both the form's user settings and the ticked sections, so the choices
			// are kept even when the user closes without exporting.
			UserSettings.Settings.ExportForm.SaveSettings(this);
			StoreChoices();
			base.OnClosing (e);
		}

		//=================================
		protected override void OnLoad(EventArgs e)
		//=================================
		{
			// This is the same settings object that the colour buttons change directly, so colour
			// choices take effect at once without going through StoreChoices.
			ExportSettings settings = DataFile.Data.HtmlExport;
			chkGeneral.Checked = settings.IncludeGeneral;
			chkYearly.Checked = settings.IncludeYearly;
			chkMilestones.Checked = settings.IncludeMilestones;
			chkFavorites.Checked = settings.IncludeFavorites;
			chkLocations.Checked = settings.IncludeLocations;
			chkDTGrid.Checked = settings.IncludeDTGrid;
			chkCalendar.Checked = settings.IncludeCalendar;
			ShowColors();
			base.OnLoad (e);
		}

		//=========================
		private void StoreChoices()
		//=========================
		{
			ExportSettings settings = DataFile.Data.HtmlExport;
			settings.IncludeGeneral = chkGeneral.Checked;
			settings.IncludeYearly = chkYearly.Checked;
			settings.IncludeMilestones = chkMilestones.Checked;
			settings.IncludeFavorites = chkFavorites.Checked;
			settings.IncludeLocations = chkLocations.Checked;
			settings.IncludeDTGrid = chkDTGrid.Checked;
			settings.IncludeCalendar = chkCalendar.Checked;
		}

		//=========================
		private void ShowColors()
		//=========================
		{
			// The sample label previews the header cells with the exact colours the export will
			// write.
			lblColorSample.BackColor = DataFile.Data.HtmlExport.HeaderColor;
			lblColorSample.ForeColor = DataFile.Data.HtmlExport.HeaderTextColor;
		}

		//===============================================================
		private Color ChooseColor(Color color)
		//===============================================================
		{
			// If the user cancels the colour dialog, the colour passed in is returned unchanged.
			ColorDialog dlg = new ColorDialog();
			dlg.Color = color;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				color = dlg.Color;
			dlg.Dispose();
			return color;
		}

		//===============================================================
		private void btHeaderColor_Click(object sender, EventArgs e)
		//===============================================================
		{
			DataFile.Data.HtmlExport.HeaderColor = ChooseColor(DataFile.Data.HtmlExport.HeaderColor);
			ShowColors();
		}

		//===============================================================
		private void btHeaderTextColor_Click(object sender, EventArgs e)
		//===============================================================
		{
			DataFile.Data.HtmlExport.HeaderTextColor = ChooseColor(DataFile.Data.HtmlExport.HeaderTextColor);
			ShowColors();
		}

		//===============================================================
		private void btExport_Click(object sender, EventArgs e)
		//===============================================================
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "HTML files (*.htm;*.html)|*.htm;*.html";
			dlg.DefaultExt = "htm";
			dlg.FileName = "CacheStats.htm";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The text is written as UTF-8 to match the charset meta tag that PageStart emits.
				File.WriteAllText(dlg.FileName, GenerateHTML(), Encoding.UTF8);
				// A successful export closes the form with OK, while a cancelled save leaves it
				// open.
				DialogResult = DialogResult.OK;
			}
			dlg.Dispose();
		}

		//===============================================================
		public string GenerateHTML()
		//===============================================================
		{
			// StoreChoices runs first so the current ticks apply even when GenerateHTML is called
			// while the form is still open.
			StoreChoices();
			ExportSettings settings = DataFile.Data.HtmlExport;
			StringBuilder sb = new StringBuilder(PageStart("CacheStats"));
			// The heading uses TotalFound, which is a separate value from m_caches.Count; the
			// General table lists both.
			sb.AppendFormat("<h2>{0} caches found</h2>\r\n", m_sa.TotalFound);

			if (settings.IncludeGeneral)
				AppendTable(sb, "General Statistics", new string[] { "", "" }, GeneralRows());

			if (settings.IncludeYearly)
			{
				List<string[]> rows = new List<string[]>();
				// There is one row per YearlyFinds entry, and entry i belongs to year StartYear +
				// i. With StartYear 2005 and three entries, the rows are 2005, 2006 and 2007.
				for (int i = 0; i < m_sa.YearlyFinds.Length; i++)
				{
					rows.Add(new string[] { (m_sa.StartYear + i).ToString(), m_sa.YearlyFinds[i].ToString(),
						string.Format("{0:f3}", m_sa.YearlyRate[i]),
						string.Format("{0} ({1})", m_sa.YearlyDaysCached[i], m_sa.GetCachingFrequency(i)) });
				}
				AppendTable(sb, "Yearly Statistics", new string[] { "Year", "Finds", "Finds per day", "Days cached" }, rows);
			}

			if (settings.IncludeMilestones)
			{
				// Headings are copied from the list view's columns, so the table's width follows
				// however many columns the view currently has.
				string[] headings = new string[m_lvMilestones.Columns.Count];
				for (int i = 0; i < headings.Length; i++)
					headings[i] = m_lvMilestones.Columns[i].Text;
				List<string[]> rows = new List<string[]>();
				foreach (ListViewItem item in m_lvMilestones.Items)
				{
					string[] row = new string[headings.Length];
					// Subitems beyond the column count are ignored. A row with fewer subitems than
					// columns leaves its trailing cells null.
					for (int i = 0; i < row.Length && i < item.SubItems.Count; i++)
						row[i] = item.SubItems[i].Text;
					rows.Add(row);
				}
				AppendTable(sb, "Milestones", headings, rows);
			}

			if (settings.IncludeFavorites)
			{
				List<string[]> rows = new List<string[]>();
				foreach (Favorite fav in m_sa.Favorites)
				{
					// A favourite whose Cache is null is left out of the table.
					if (fav.Cache != null)
						rows.Add(new string[] { fav.Category, fav.Cache.Name + " (" + fav.Cache.ID + ")", fav.Comment });
				}
				AppendTable(sb, "Favorites", new string[] { "Category", "Cache", "Comment" }, rows);
			}

			if (settings.IncludeLocations)
			{
				List<string[]> rows = new List<string[]>();
				rows.Add(new string[] { "US states (" + m_sa.NumStatesUS + ")", m_sa.StatesStringUS });
				// The Canadian and other-state rows appear only when their count is above zero.
				// The US and country rows always appear, even when their count is 0.
				if (m_sa.NumStatesCanadian > 0)
					rows.Add(new string[] { "Canadian provinces (" + m_sa.NumStatesCanadian + ")", m_sa.StatesStringCanadian });
				if (m_sa.NumStatesOther > 0)
					rows.Add(new string[] { "Other states (" + m_sa.NumStatesOther + ")", m_sa.StatesStringOther });
				rows.Add(new string[] { "Countries (" + m_sa.NumCountries + ")", m_sa.CountriesString });
				AppendTable(sb, "Locations", new string[] { "", "" }, rows);
			}

			if (settings.IncludeDTGrid)
			{
				sb.Append("<h3>Difficulty/Terrain Grid</h3>\r\n");
				// Year 0 and CacheType.Other count every find of every type. The grid is embedded
				// without a page wrapper and without links, and it shows row and column totals.
				sb.Append(GenerateDTGridHTML(m_sa, 0, CacheType.Other, "100%", false, false, true));
			}

			if (settings.IncludeCalendar)
			{
				int firstYear;
				// With forExport true, the calendar comes back without a page wrapper or links.
				// firstYear is returned for use in the heading.
				string calendar = GenerateYearGridHTML(m_sa, 0, CacheType.Other, "100%", true, out firstYear);
				sb.AppendFormat("<h3>Finds by Day of the Year since {0}</h3>\r\n", firstYear);
				sb.Append(calendar);
			}

			sb.Append("</body></html>\r\n");
			return sb.ToString();
		}

		//===============================================================
		private List<string[]> GeneralRows()
		//===============================================================
		{
			StatsAnalyzer sa = m_sa;
			List<string[]> rows = new List<string[]>();
			rows.Add(new string[] { "Caches found", m_caches.Count.ToString() });
			rows.Add(new string[] { "Total finds", sa.TotalFound.ToString() });
			rows.Add(new string[] { "Finds per day", string.Format("{0:f3} ({1:f1} per week)", sa.OverallRate, sa.OverallRate * 7.0) });
			rows.Add(new string[] { "Average difficulty/terrain", string.Format("{0:f2} / {1:f2}", sa.AvgDifficulty, sa.AvgTerrain) });
			// The percentage uses integer division, so it is truncated: 7 archived out of 40
			// caches gives 700 / 40 = 17%.
			rows.Add(new string[] { "Archived", string.Format("{0} ({1}%)", sa.NumArchived, sa.NumArchived * 100 / m_caches.Count) });
			rows.Add(new string[] { "FTFs", sa.NumFTFs.ToString() });
			rows.Add(new string[] { "First find", sa.FirstCache.Name + " on " + sa.FirstCache.FoundDate.ToShortDateString() });
			rows.Add(new string[] { "Oldest cache found", sa.OldestCache.Name + " (placed " + sa.OldestCache.PlacedDate.ToShortDateString() + ")" });
			rows.Add(new string[] { "Days cached", sa.DaysCached + " (once " + sa.GetCachingFrequency(-1, true) + ")" });
			rows.Add(new string[] { "Longest streak", string.Format("{0} days from {1}", sa.LongestStreak, sa.StartLongestStreak.ToShortDateString()) });
			rows.Add(new string[] { "Longest without a find", string.Format("{0} days from {1}", sa.LongestWithoutFind, sa.StartLongestWithoutFind.ToShortDateString()) });
			rows.Add(new string[] { "Most caches in a day", sa.MostCachesInDay + " on " + sa.MostCachesDate.ToShortDateString() });
			rows.Add(new string[] { "Most caches in a month", sa.MostCachesInMonth + " in " + sa.MostCachesMonth });
			rows.Add(new string[] { "Most days cached in a month", sa.MostDaysInMonth + " in " + sa.MostDaysMonth });
			rows.Add(new string[] { "Found this month / last month", sa.FoundThisMonth + " / " + sa.FoundLastMonth });
			// The distance row is added only when a furthest pair exists. It reads both caches of
			// the pair.
			if (sa.MaxDistanceCache1 != null)
				rows.Add(new string[] { "Greatest distance in a day", string.Format("{0:f0} mi (between {1} and {2})",
					sa.MaxDistance, sa.MaxDistanceCache1.Name, sa.MaxDistanceCache2.Name) });
			return rows;
		}

		//===============================================================
		private static void AppendTable(StringBuilder sb, string title, string[] headings, List<string[]> rows)
		//===============================================================
		{
			// Titles and headings are inserted as given, so they may carry markup. Only the body
			// cells go through HtmlEncode.
			sb.AppendFormat("<h3>{0}</h3>\r\n<table class=\"grid\">\r\n<tr>", title);
			foreach (string heading in headings)
				sb.Append(HeaderCell(heading));
			sb.Append("</tr>\r\n");
			foreach (string[] row in rows)
			{
				sb.Append("<tr>");
				foreach (string cell in row)
					sb.AppendFormat("<td>{0}</td>", WebUtility.HtmlEncode(cell));
				sb.Append("</tr>\r\n");
			}
			sb.Append("</table>\r\n");
		}

		//===============================================================
		private static string PageStart(string title)
		//===============================================================
		{
			// PageStart opens the html, head and body elements, and each caller appends the
			// closing "</body></html>" itself.
			return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n<title>"
				+ title + "</title>\r\n" + Style + "</head><body>\r\n";
		}

		//===============================================================
		private static string HeaderCell(string text)
		//===============================================================
		{
			// The colours are read from the shared settings on every call, so a colour change
			// shows up in the next page generated.
			ExportSettings settings = DataFile.Data.HtmlExport;
			return string.Format("<th style=\"background-color: {0}; color: {1}\">{2}</th>",
				ColorTranslator.ToHtml(settings.HeaderColor), ColorTranslator.ToHtml(settings.HeaderTextColor), text);
		}

		//===============================================================
		private static string Link(bool internalLinks, string target, string text)
		//===============================================================
		{
			if (!internalLinks)
				return text;
			return "<a href=\"internal://" + target + "\">" + text + "</a>";
		}

		// year 0 is all years; CacheType.Other is all types
		//===============================================================
		private static bool IsCounted(Log find, int year, CacheType type)
		//===============================================================
		{
			// CacheType.Other always means every type here, so finds of a type actually named
			// Other cannot be counted on their own.
			return (year == 0 || find.Date.Year == year) && (type == CacheType.Other || find.OwningCache.Type == type);
		}

		//===============================================================
		public static string GenerateDTGridHTML(StatsAnalyzer sa, int year, CacheType type, string tableWidth,
			bool fullPage, bool internalLinks, bool showTotals)
		//===============================================================
		{
			// difficulty and terrain go by halves from 1 to 5: index = (rating * 2) - 2
			int[,] counts = new int[9, 9];
			// For example, a find with difficulty 2.5 and terrain 1 goes to counts[(int)5.0 - 2,
			// (int)2.0 - 2], which is counts[3, 0].
			foreach (Log find in sa.AllFinds)
			{
				if (IsCounted(find, year, type))
					counts[(int)(find.OwningCache.DifficultyAsDouble * 2) - 2, (int)(find.OwningCache.TerrainAsDouble * 2) - 2]++;
			}

			StringBuilder sb = new StringBuilder();
			if (fullPage)
				sb.Append(PageStart("Difficulty/Terrain Grid"));
			sb.AppendFormat("<table class=\"grid\" width=\"{0}\">\r\n<tr>{1}", tableWidth, HeaderCell("D \\ T"));
			for (int t = 0; t < 9; t++)
				sb.Append(HeaderCell(Link(internalLinks, "terrindex/" + t, (1.0 + t / 2.0).ToString())));
			if (showTotals)
				sb.Append(HeaderCell("Total"));
			sb.Append("</tr>\r\n");

			int[] columnTotals = new int[9];
			// combinations counts the non-empty cells among the 9 x 9 = 81 cells, and total sums
			// every find that was counted.
			int combinations = 0, total = 0;
			for (int d = 0; d < 9; d++)
			{
				sb.Append("<tr>" + HeaderCell(Link(internalLinks, "diffindex/" + d, (1.0 + d / 2.0).ToString())));
				int rowTotal = 0;
				for (int t = 0; t < 9; t++)
				{
					int count = counts[d, t];
					rowTotal += count;
					columnTotals[t] += count;
					if (count > 0)
						combinations++;
					// Link targets carry the zero-based indices, not the ratings, so a 2.5/1 cell
					// links to "dt/3,0".
					sb.AppendFormat("<td>{0}</td>", (count > 0) ? Link(internalLinks, "dt/" + d + "," + t, count.ToString()) : "&nbsp;");
				}
				total += rowTotal;
				if (showTotals)
					sb.AppendFormat("<td class=\"total\">{0}</td>", rowTotal);
				sb.Append("</tr>\r\n");
			}
			if (showTotals)
			{
				sb.Append("<tr>" + HeaderCell("Total"));
				foreach (int columnTotal in columnTotals)
					sb.AppendFormat("<td class=\"total\">{0}</td>", columnTotal);
				sb.AppendFormat("<td class=\"total\">{0}</td></tr>\r\n", total);
			}
			sb.Append("</table>\r\n");
			// For example, 27 filled cells give "27 of 81 ... (33%)".
			sb.AppendFormat("<p>{0} of 81 difficulty/terrain combinations found ({1:f0}%)</p>\r\n", combinations, combinations * 100.0 / 81);
			if (fullPage)
				sb.Append("</body></html>\r\n");
			return sb.ToString();
		}

		//===============================================================
		public static string GenerateYearGridHTML(StatsAnalyzer sa, int year, CacheType type, string tableWidth,
			bool forExport, out int firstYear)
		//===============================================================
		{
			// For all years, the reported first year is StartYear; otherwise it is the year asked
			// for.
			firstYear = (year == 0) ? sa.StartYear : year;
			int[,] counts = new int[12, 31];
			foreach (Log find in sa.AllFinds)
			{
				if (IsCounted(find, year, type))
					counts[find.Date.Month - 1, find.Date.Day - 1]++;
			}

			// over all years, 29 February is a day like any other: take a leap year's months
			int monthsYear = (year == 0) ? 2000 : year;
			string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames;

			StringBuilder sb = new StringBuilder();
			// This flag works the opposite way to the D/T grid's fullPage. forExport false gives a
			// standalone page with internal links, and true gives a bare table without links.
			if (!forExport)
				sb.Append(PageStart("Calendar"));
			sb.AppendFormat("<table class=\"grid\" width=\"{0}\">\r\n<tr>{1}", tableWidth, HeaderCell("&nbsp;"));
			for (int d = 0; d < 31; d++)
				sb.Append(HeaderCell((d + 1).ToString()));
			sb.Append("</tr>\r\n");

			int daysWithFinds = 0, daysInYear = 0;
			for (int m = 0; m < 12; m++)
			{
				// The month lengths come from monthsYear. For one non-leap year, February has 28
				// days and its 29th column is greyed out. Over all years, daysInYear totals 366.
				int daysInMonth = DateTime.DaysInMonth(monthsYear, m + 1);
				daysInYear += daysInMonth;
				// The month labels use the current culture's abbreviated names, indexed 0 to 11.
				sb.Append("<tr>" + HeaderCell(Link(!forExport, "month/" + m, monthNames[m])));
				for (int d = 0; d < 31; d++)
				{
					int count = counts[m, d];
					// Columns past the month's length are drawn as "none" cells and never count as
					// days with finds.
					if (d >= daysInMonth)
						sb.Append("<td class=\"none\">&nbsp;</td>");
					else if (count > 0)
					{
						daysWithFinds++;
						sb.AppendFormat("<td>{0}</td>", Link(!forExport, "doy/" + m + "," + d, count.ToString()));
					}
					else
						sb.Append("<td>&nbsp;</td>");
				}
				sb.Append("</tr>\r\n");
			}
			sb.Append("</table>\r\n");
			// For example, 183 days with finds across all years gives "183 of 366 days ... (50%)".
			sb.AppendFormat("<p>{0} of {1} days of the year have finds ({2:f0}%)</p>\r\n", daysWithFinds, daysInYear, daysWithFinds * 100.0 / daysInYear);
			if (!forExport)
				sb.Append("</body></html>\r\n");
			return sb.ToString();
		}
	}
}
