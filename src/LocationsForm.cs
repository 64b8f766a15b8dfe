/*
 * Shows the caches found in each location the StatsAnalyzer groups caches by, and lets the user
 * exclude a location. Choosing a location rebuilds the cache list and sets the exclude box from
 * DataFile; changing the box adds or removes the exclusion and raises the public ExclusionChanged
 * flag. Double-clicking a row opens the cache's URL. Resizing keeps the location list at its
 * starting share of the form height, with the cache list below it.
 */
namespace CacheStats {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Geocaching;
	using System.Collections.Generic;

	public class LocationsForm : System.Windows.Forms.Form
	{
		
		private StatsAnalyzer m_sa;

		/// <summary>
		/// Becomes true on the first real exclusion change and is never reset by this form.
		/// </summary>
		public bool ExclusionChanged = false;
		/// <summary>
		/// Location list height as a fraction of form height, taken in OnCreateControl before saved
		/// settings can resize the form.
		/// </summary>
		private double m_locationsLBPct;

		private Label label1;
		private ListBox lbLocations;
		private ListView lvCaches;
		private Button button1;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private CheckBox chkExclude;
		private Label lblNumCaches;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LocationsForm(StatsAnalyzer sa)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_sa = sa;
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
            this.lbLocations = new System.Windows.Forms.ListBox();
            this.lvCaches = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.chkExclude = new System.Windows.Forms.CheckBox();
            this.lblNumCaches = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select from list to view caches found in that location";
            // 
            // lbLocations
            // 
            this.lbLocations.Location = new System.Drawing.Point(24, 32);
            this.lbLocations.Name = "lbLocations";
            this.lbLocations.Size = new System.Drawing.Size(176, 173);
            this.lbLocations.TabIndex = 1;
            this.lbLocations.SelectedIndexChanged += new System.EventHandler(this.lbLocations_SelectedIndexChanged);
            // 
            // lvCaches
            // 
            this.lvCaches.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lvCaches.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvCaches.FullRowSelect = true;
            this.lvCaches.Location = new System.Drawing.Point(24, 216);
            this.lvCaches.Name = "lvCaches";
            this.lvCaches.Size = new System.Drawing.Size(392, 208);
            this.lvCaches.TabIndex = 2;
            this.lvCaches.View = System.Windows.Forms.View.Details;
            this.lvCaches.DoubleClick += new System.EventHandler(this.lvCaches_DoubleClick);
            this.lvCaches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvCaches_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 73;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Cache";
            this.columnHeader2.Width = 296;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(344, 432);
            this.button1.Name = "button1";
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            // 
            // chkExclude
            // 
            this.chkExclude.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkExclude.Location = new System.Drawing.Point(216, 80);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(176, 48);
            this.chkExclude.TabIndex = 5;
            this.chkExclude.Text = "Exclude this state or country from my list of locations";
            this.chkExclude.CheckedChanged += new System.EventHandler(this.chkExclude_CheckedChanged);
            // 
            // lblNumCaches
            // 
            this.lblNumCaches.Location = new System.Drawing.Point(208, 192);
            this.lblNumCaches.Name = "lblNumCaches";
            this.lblNumCaches.Size = new System.Drawing.Size(136, 16);
            this.lblNumCaches.TabIndex = 6;
            this.lblNumCaches.Text = "Caches found: nnnnn";
            // 
            // LocationsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(432, 470);
            this.Controls.Add(this.lblNumCaches);
            this.Controls.Add(this.chkExclude);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lvCaches);
            this.Controls.Add(this.lbLocations);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(440, 504);
            this.Name = "LocationsForm";
            this.Text = "Location Details";
            this.Resize += new System.EventHandler(this.LocationsForm_Resize);
            this.ResumeLayout(false);

        }
        #endregion

		//=================================
		protected override void OnCreateControl()
		//=================================
		{
			m_locationsLBPct = (double)lbLocations.Height / Height;
			base.OnCreateControl ();
			UserSettings.Settings.LocationsForm.ApplySettings(this);
		}

		//===============================================
		protected override void OnClosing(CancelEventArgs e)
		//===============================================
		{
			UserSettings.Settings.LocationsForm.SaveSettings(this);
			base.OnClosing (e);
		}

		//=================================
		protected override void OnLoad(EventArgs e)
		//=================================
		{
			base.OnLoad (e);

			// The sorter is set before filling because PopulateCacheList takes it off and restores
			// it.
			lvCaches.ListViewItemSorter = new CacheListComparer();
			PopulateLocationsList();
		}

		//========================================
		private void PopulateLocationsList()
		//========================================
		{
			lbLocations.BeginUpdate();
			lbLocations.Items.AddRange(m_sa.StatesUS.ToArray());
			lbLocations.Items.AddRange(m_sa.StatesCanadian.ToArray());
			lbLocations.Items.AddRange(m_sa.StatesOther.ToArray());
			lbLocations.Items.AddRange(m_sa.Countries.ToArray());
			// Locationless is listed last and only when such caches exist.
			if (m_sa.CachesByLocation.ContainsKey("Locationless"))
			{
				lbLocations.Items.Add("Locationless");
			}
			lbLocations.EndUpdate();

			// Fires lbLocations_SelectedIndexChanged, so the first location's caches appear at
			// once.
			lbLocations.SelectedIndex = 0;
		}

		//===============================================
		private void PopulateCacheList(string location)
		//===============================================
		{
			lvCaches.BeginUpdate();
			IComparer tempCompare = lvCaches.ListViewItemSorter;
			lvCaches.ListViewItemSorter = null;  // dramatically speeds up clearing and adding items
			lvCaches.Items.Clear();

			List<Cache> caches = m_sa.CachesByLocation[location];

			int totalFound = 0;
			foreach (Cache c in caches)
			{
				ListViewItem lvi = new ListViewItem(c.FoundDate.ToShortDateString());
				lvi.SubItems.Add(c.Name);
				lvi.Tag = c;
				lvCaches.Items.Add(lvi);
				// FoundCount is summed, so a cache found twice adds 2 and the label can exceed the
				// number of rows.
				totalFound += c.FoundCount;
			}

			lblNumCaches.Text = "Caches found: " + totalFound.ToString();

			lvCaches.ListViewItemSorter = tempCompare;
			lvCaches.EndUpdate();
		}

		//===============================================================
		private void lbLocations_SelectedIndexChanged(object sender, EventArgs e)
		//===============================================================
		{
			string loc = lbLocations.SelectedItem.ToString();
			PopulateCacheList(loc);

			// Setting the box to the stored state makes chkExclude_CheckedChanged see no
			// difference and return, so moving between locations changes no exclusion.
			chkExclude.Checked = DataFile.Data.IsExcludedLocation(loc);
		}


		//===============================================================
		private void chkExclude_CheckedChanged(object sender, EventArgs e)
		//===============================================================
		{
			if (chkExclude.Checked == DataFile.Data.IsExcludedLocation(lbLocations.SelectedItem.ToString()))
				return;	// only the selection moved
			// Reached only when the box differs from the stored state, that is after a user click.
			ExclusionChanged = true;
			if (chkExclude.Checked)
			{
				DataFile.Data.AddExcludedLocation(lbLocations.SelectedItem.ToString());
			}
			else
			{
				DataFile.Data.RemoveExcludedLocation(lbLocations.SelectedItem.ToString());
			}
		}

		//===============================================================
		private void lvCaches_DoubleClick(object sender, EventArgs e)
		//===============================================================
		{
			Cache c = (Cache)lvCaches.SelectedItems[0].Tag;
			// Process.Start with a URL opens it in the system's default handler.
			System.Diagnostics.Process.Start(c.URL);
		}


		//===============================================================
		private void lvCaches_ColumnClick(object sender, ColumnClickEventArgs e)
		//===============================================================
		{
			CacheListComparer compare = (CacheListComparer)lvCaches.ListViewItemSorter;
			// Column 0 is the date here, the reverse of the favorites form's column order.
			if (e.Column == 0)
			{
				compare.SetSortProperty("Date");
			}
			else
			{
				compare.SetSortProperty("Name");
			}
			lvCaches.Sort();

			// ensure the selected caches are still visible
			if (lvCaches.SelectedItems.Count > 0)
			{
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);
			}
		}

		//===============================================
		private void LocationsForm_Resize(object sender, EventArgs e)
		//===============================================
		{
			// For example, a fraction of 0.343 and a form height of 700 give a 240-pixel list
			// whose bottom is at 272.
			lbLocations.Height = (int)(m_locationsLBPct * Size.Height);
			// The count label is 16 pixels tall, so this puts its bottom edge on the list's bottom
			// edge.
			lblNumCaches.Top = lbLocations.Bottom - 16;
			// Keeps an 8-pixel gap: with the list bottom at 272 and the cache list top at 216, the
			// shift is 64, so the top moves to 280 and the height shrinks by 64, leaving the
			// bottom in place.
			int lvTopShift = lbLocations.Bottom + 8 - lvCaches.Top;
			lvCaches.Top += lvTopShift;
			lvCaches.Height -= lvTopShift;
		}
	}
}
