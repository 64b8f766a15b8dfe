/*
 * Lets the user pick, for each favorite category, one found cache and an optional comment, working
 * on copies so nothing reaches the StatsAnalyzer until OK. OnLoad copies the analyzer's favorites
 * into m_favorites keyed by category, then fills the cache list and then the category list.
 * Choosing a category checks and selects its cache, while checking a cache writes that category's
 * entry and unchecking removes it. m_ignoreCheckedEvents keeps check changes made by code from
 * editing the table. OK rebuilds the analyzer's Favorites from the table; Cancel leaves them as
 * they were.
 */
namespace CacheStats {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Geocaching;
	using System.Collections.Generic;

	public class FavoritesForm : System.Windows.Forms.Form
	{
		private StatsAnalyzer m_sa;
		/// <summary>
		/// Holds working copies, at most one Favorite per category; an absent key means that
		/// category has no cache chosen.
		/// </summary>
		private Hashtable m_favorites = new Hashtable(); // keyed by category name
		private Cache m_currCache;

		/// <summary>
		/// The one cache row currently shown as checked, so a new check can clear it and keep a
		/// single check at a time.
		/// </summary>
		private ListViewItem m_currCheckedLVI;
		/// <summary>
		/// Set while code changes Checked itself, so lvCaches_ItemCheck ignores those changes
		/// instead of treating them as user choices.
		/// </summary>
		private bool m_ignoreCheckedEvents;
		private Label label1;
		private ListBox lbCategories;
		private Label label2;
		private ListView lvCaches;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Label lblLogPrompt;
		private TextBox tbLog;
		private Button btOK;
		private Button btCancel;
		private Label label3;
		private TextBox tbComment;
		private Button btCustom;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FavoritesForm(StatsAnalyzer sa)
		{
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
            this.lbCategories = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lvCaches = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblLogPrompt = new System.Windows.Forms.Label();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btCustom = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "1. Select a category you would like to view or set:";
            // 
            // lbCategories
            // 
            this.lbCategories.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lbCategories.Location = new System.Drawing.Point(40, 24);
            this.lbCategories.MultiColumn = true;
            this.lbCategories.Name = "lbCategories";
            this.lbCategories.Size = new System.Drawing.Size(368, 134);
            this.lbCategories.TabIndex = 1;
            this.lbCategories.SelectedIndexChanged += new System.EventHandler(this.lbCategories_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(512, 32);
            this.label2.TabIndex = 2;
            this.label2.Text = "2. Click caches to see your logs.  Select the one that matches the category selec" +
                "ted above. (Click on the column headers to change sort order).";
            // 
            // lvCaches
            // 
            this.lvCaches.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lvCaches.CheckBoxes = true;
            this.lvCaches.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvCaches.FullRowSelect = true;
            this.lvCaches.HideSelection = false;
            this.lvCaches.Location = new System.Drawing.Point(40, 200);
            this.lvCaches.MultiSelect = false;
            this.lvCaches.Name = "lvCaches";
            this.lvCaches.Size = new System.Drawing.Size(400, 144);
            this.lvCaches.TabIndex = 4;
            this.lvCaches.View = System.Windows.Forms.View.Details;
            this.lvCaches.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvCaches_ItemCheck);
            this.lvCaches.SelectedIndexChanged += new System.EventHandler(this.lvCaches_SelectedIndexChanged);
            this.lvCaches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvCaches_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Cache Name";
            this.columnHeader1.Width = 290;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Date Found";
            this.columnHeader2.Width = 87;
            // 
            // lblLogPrompt
            // 
            this.lblLogPrompt.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblLogPrompt.Location = new System.Drawing.Point(32, 384);
            this.lblLogPrompt.Name = "lblLogPrompt";
            this.lblLogPrompt.Size = new System.Drawing.Size(280, 32);
            this.lblLogPrompt.TabIndex = 8;
            this.lblLogPrompt.Text = "Log for cache:";
            this.lblLogPrompt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbLog
            // 
            this.tbLog.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tbLog.Location = new System.Drawing.Point(32, 424);
            this.tbLog.Multiline = true;
            this.tbLog.Name = "tbLog";
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbLog.Size = new System.Drawing.Size(504, 96);
            this.tbLog.TabIndex = 7;
            this.tbLog.Text = "";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btOK.Location = new System.Drawing.Point(384, 528);
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 9;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(464, 528);
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Cancel";
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(24, 352);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(472, 23);
            this.label3.TabIndex = 11;
            this.label3.Text = "3. (Optional) Provide a brief comment describing why it\'s your favorite in the gi" +
                "ven category:";
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tbComment.Location = new System.Drawing.Point(40, 368);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(488, 20);
            this.tbComment.TabIndex = 12;
            this.tbComment.Text = "";
            this.tbComment.Leave += new System.EventHandler(this.tbComment_Leave);
            // 
            // btCustom
            // 
            this.btCustom.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCustom.Location = new System.Drawing.Point(416, 48);
            this.btCustom.Name = "btCustom";
            this.btCustom.Size = new System.Drawing.Size(120, 23);
            this.btCustom.TabIndex = 13;
            this.btCustom.Text = "Custom Categories...";
            this.btCustom.Click += new System.EventHandler(this.btCustom_Click);
            // 
            // FavoritesForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(552, 558);
            this.Controls.Add(this.btCustom);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.tbLog);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lblLogPrompt);
            this.Controls.Add(this.lvCaches);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbCategories);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(560, 512);
            this.Name = "FavoritesForm";
            this.Text = "Favorite and other Notable Caches";
            this.ResumeLayout(false);
        }
        #endregion

		//=================================
		protected override void OnCreateControl()
		//=================================
		{
			base.OnCreateControl ();
			UserSettings.Settings.FavoritesForm.ApplySettings(this);
		}

		//===============================================
		protected override void OnClosing(CancelEventArgs e)
		//===============================================
		{
			UserSettings.Settings.FavoritesForm.SaveSettings(this);
			base.OnClosing (e);
		}

		//=================================
		protected override void OnLoad(EventArgs e)
		//=================================
		{
			// make copies of the favorites
			foreach (Favorite f in m_sa.Favorites)
			{
				Favorite favCopy = new Favorite(f.Cache, f.Category, f.Comment);
				// Hashtable.Add throws ArgumentException on a duplicate key, so the analyzer's
				// list must hold each category once.
				m_favorites.Add(f.Category, favCopy);
			}
			
			lvCaches.ListViewItemSorter = new CacheListComparer();

			// The cache rows must exist first: setting the category selection fires
			// lbCategories_SelectedIndexChanged, which looks up the favorite's row with
			// FindLVIForCache.
			PopulateCacheList();
			PopulateCategoryList();
			base.OnLoad (e);
		}


		//=========================
		private void PopulateCategoryList()
		//=========================
		{
			lbCategories.BeginUpdate();
			lbCategories.Items.Clear();
			string[] favCatArray = new string[] {"All-time favorite", "Recent favorite", "Most memorable",
													"Favorite Multi", "Most difficult find", "Most difficult terrain",
													"Most scenic", "Best hike", "Cleverest hide", "Most embarrassing"};
			lbCategories.Items.AddRange(favCatArray);
			// Custom categories come as one comma-separated string; null counts as empty and empty
			// pieces are dropped, so "Night,,Puzzle" gives two entries. Pieces are not trimmed.
			string[] customFavCatArray = (DataFile.Data.CustomCategories ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			lbCategories.Items.AddRange(customFavCatArray);
			lbCategories.EndUpdate();
			
			// Also fires lbCategories_SelectedIndexChanged, so the first category's favorite is
			// shown and checked.
			lbCategories.SelectedIndex = 0; // start with "all-time favorite"
		}


		//=========================
		private void PopulateCacheList()
		//=========================
		{
			lvCaches.BeginUpdate();
			// The sorter is taken off while rows are added and put back afterwards, so the
			// restored comparer orders the list.
			IComparer tempCompare = lvCaches.ListViewItemSorter;
			lvCaches.ListViewItemSorter = null;  // dramatically speeds up adding items
			foreach (Cache c in m_sa.m_caches)
			{
				string name = c.Name;
				// Found and attended logs both count, so 2 found plus 1 attended marks the row
				// "(** 3 logs **)"; a single log leaves the name unchanged.
				int numTimesFound = c.FoundLogs.Count + c.AttendedLogs.Count;
				if (numTimesFound > 1)
				{
					name += " (** " + numTimesFound.ToString() + " logs **)";
				}
				ListViewItem lvi = new ListViewItem(name);
				lvi.SubItems.Add(c.FoundDate.ToShortDateString());
				// FindLVIForCache and the handlers map a row back to its cache through this Tag,
				// compared by reference.
				lvi.Tag = c;
				lvCaches.Items.Add(lvi);
			}

			lvCaches.ListViewItemSorter = tempCompare;
			lvCaches.EndUpdate();
		}


		//===============================================================
		private void lvCaches_SelectedIndexChanged(object sender, EventArgs e)
		//===============================================================
		{
			if (lvCaches.SelectedItems.Count > 0)
			{
				// show the log data for this cache
				ListViewItem lvi = lvCaches.SelectedItems[0];
				m_currCache = (Cache)lvi.Tag;
				lblLogPrompt.Text = "Your logs for " + m_currCache.Name + ":";
				tbLog.Text = m_currCache.TextForAllLogs;
			}
			else
			{
				// no caches selected - go to defaults
				m_currCache = null;
				lblLogPrompt.Text = "Log for cache (no cache selected)";
				tbLog.Text = "";
			}
		}

		//===============================================================
		private void lbCategories_SelectedIndexChanged(object sender, EventArgs e)
		//===============================================================
		{
			// The checks and unchecks below are made by code, so the flag keeps lvCaches_ItemCheck
			// from adding or removing favorites while the category's stored state is shown.
			m_ignoreCheckedEvents = true;
			Favorite fav = (lbCategories.SelectedItem != null) ? (Favorite)m_favorites[lbCategories.SelectedItem] : null;
			if (fav != null)
			{
				// show the relevant data
				tbComment.Text = fav.Comment;
				// find the cache and start it out as checked
				ListViewItem lvi = FindLVIForCache(fav.Cache);
				if (lvi != null)
				{
					lvi.Selected = true;
					lvi.Checked = true;
					if (m_currCheckedLVI != null && m_currCheckedLVI != lvi)
					{
						m_currCheckedLVI.Checked = false;
					}
					m_currCheckedLVI = lvi;
					lvCaches.EnsureVisible(lvi.Index);
				}
			}
			else
			{
				// no data entered yet - go to defaults
				tbComment.Text = "";

				if (m_currCheckedLVI != null)
				{
					m_currCheckedLVI.Checked = false;
				}

				// Clearing the selection fires lvCaches_SelectedIndexChanged, which resets the log
				// prompt and text.
				lvCaches.SelectedItems.Clear();
				m_currCheckedLVI = null;
			}
			m_ignoreCheckedEvents = false;
		}


		//====================================
		private ListViewItem FindLVIForCache(Cache cache)
		//====================================
		{
			foreach (ListViewItem lvi in lvCaches.Items)
			{
				// Matches by reference against the Cache stored in Tag; returns null when no row
				// holds that object.
				if (lvi.Tag == cache)
				{
					return lvi;
				}
			}
			return null;
		}

		//=============================================================================
		private void lvCaches_ItemCheck(object sender, ItemCheckEventArgs e)
		//=============================================================================
		{
			if (m_ignoreCheckedEvents) return;

			ListViewItem thisLVI = lvCaches.Items[e.Index];

			// CurrentValue is the state before the click, so Unchecked here means the row is being
			// checked and becomes the selected category's favorite.
			if (e.CurrentValue == CheckState.Unchecked)
			{
				// create/update the entry in the hashtable
				Cache cache = (Cache)thisLVI.Tag;
				string key = lbCategories.SelectedItem.ToString();
				Favorite fav = (Favorite)m_favorites[key];
				if (fav == null)
				{
					// The comment box text is taken now, so a comment typed before any cache was
					// checked is kept.
					fav = new Favorite(cache, key, tbComment.Text);
					m_favorites[key] = fav;
				}
				else
				{
					fav.Cache = cache;
					fav.Comment = tbComment.Text;
				}

				// selected the current cache, and make sure only one is checked
				if (m_currCheckedLVI != null && m_currCheckedLVI != thisLVI)
				{
					// Unchecking the old row raises ItemCheck again; suppressing it stops that
					// event from removing the favorite just stored for this category.
					bool savedIgnoreCheckedEvents = m_ignoreCheckedEvents;
					m_ignoreCheckedEvents = true;
					m_currCheckedLVI.Checked = false;
					m_ignoreCheckedEvents = savedIgnoreCheckedEvents;
				}
				thisLVI.Selected = true;
				m_currCheckedLVI = thisLVI;
			}
			else
			{
				// delete the entry in the hashtable
				m_favorites.Remove(lbCategories.SelectedItem);
			}
		}

		//===============================================================
		private void btOK_Click(object sender, EventArgs e)
		//===============================================================
		{
			// update the StatsAnalyzer copy of the favorites
			m_sa.Favorites.Clear();
			// Favorites are added in category list order, and entries whose category is no longer
			// in the list box are not copied back.
			foreach (string category in lbCategories.Items)
			{
				Favorite fav = (Favorite)m_favorites[category];
				if (fav != null)
				{
					m_sa.Favorites.Add(fav);
				}
			}
		}

		//===============================================================
		private void tbComment_Leave(object sender, EventArgs e)
		//===============================================================
		{
			// update the comment for the hashtable entry
			string key = lbCategories.SelectedItem.ToString();
			// Only an existing entry is updated; with no cache checked the text stays in the box
			// and is picked up when a cache is checked.
			Favorite fav = (Favorite)m_favorites[key];
			if (fav != null)
			{
				fav.Comment = tbComment.Text;
			}
		}

		//===============================================================
		private void lvCaches_ColumnClick(object sender, ColumnClickEventArgs e)
		//===============================================================
		{
			CacheListComparer compare = (CacheListComparer)lvCaches.ListViewItemSorter;
			// Column 0 holds the cache name and column 1 the found date.
			if (e.Column == 0)
			{
				compare.SetSortProperty("Name");
			}
			else
			{
				compare.SetSortProperty("Date");
			}
			lvCaches.Sort();

			// ensure the selected caches are still visible
			if (lvCaches.SelectedItems.Count > 0)
			{
				// Sorting moves rows, so the selected row is scrolled back into view.
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);
			}
		}

		//===============================================================
		private void btCustom_Click(object sender, EventArgs e)
		//===============================================================
		{
			CustomCategoriesForm ccf = new CustomCategoriesForm();
			if (ccf.ShowDialog(this) == DialogResult.OK)
			{
				// Repopulating resets the selection to the first category, which refreshes the
				// checked row and comment.
				PopulateCategoryList();
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			ccf.Dispose();
		}
	}
}
