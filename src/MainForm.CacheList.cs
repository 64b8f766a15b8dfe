using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CacheStats.Configuration;
using System.Collections.Generic;
using System.IO;

namespace CacheStats
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Initializes stuff for our form that requires stuff like user settings to already be loaded.
		/// </summary>
		public void InitCacheList()
		{
			// Set once here. lvCaches_ColumnClick casts the sorter back to CacheListComparer, so
			// it must stay that type.
			lvCaches.ListViewItemSorter = new CacheListComparer();
			ClearCacheDescription();

			// We only support grouping if visual styles are supported
            m_groupingSupported = OSFeature.Feature.IsPresent(OSFeature.Themes);

		    // m_currGroups and the group list exist only on this branch. The item strings must
		    // match the case labels in GetPropertyValue and GetShortGroupingName exactly.
		    if (m_groupingSupported)
			{
				m_currGroups = new System.Collections.Generic.Dictionary<string, ListViewGroup>();
				lvCaches.ShowGroups = true;

				cbGroupBy.Items.AddRange(new object[] {	NoGroupingString,
														"Date Found (by day)",
														"Date Found (by month)",
														"Month Found",
														"Month and Year Found",
														"Day of year Found",
														"Day of week Found",
														"Difficulty",
														"Terrain",
														"Difficulty & Terrain",
														"Cache Type",
														"Cache Size",
														"Owner",
														"Placed By",
														"Date Placed",
														"Status",
														"Location"});
				// Shows every entry without scrolling.
				cbGroupBy.MaxDropDownItems = cbGroupBy.Items.Count;
			}

			// Formatted in the current culture, matching how LoadCacheList parses it.
			txtWithin.Text = string.Format("{0:f1}", 0.5);
			rbNearbyKm.Checked = UserSettings.Settings.UseMetric;

			// Image order must match (int)CacheType, because that cast is used directly as the
			// image index. Inserting an image out of place shifts every icon after it.
			m_cacheIcons = new ImageList();
			m_cacheIcons.Images.Add(Properties.Resources.Traditional);	//index 0
			m_cacheIcons.Images.Add(Properties.Resources.Multi);		//index 1
			m_cacheIcons.Images.Add(Properties.Resources.Virtual);		//index 2
			m_cacheIcons.Images.Add(Properties.Resources.Mystery);		//index 3
			m_cacheIcons.Images.Add(Properties.Resources.Event);		//index 4
			m_cacheIcons.Images.Add(Properties.Resources.Webcam);		//index 5
			m_cacheIcons.Images.Add(Properties.Resources.Locationless);	//index 6
			m_cacheIcons.Images.Add(Properties.Resources.LetterBox);	//index 7
			m_cacheIcons.Images.Add(Properties.Resources.Earth);		//index 8
			m_cacheIcons.Images.Add(Properties.Resources.ProjectApe);	//index 9
			m_cacheIcons.Images.Add(Properties.Resources.Cito);			//index 10
			m_cacheIcons.Images.Add(Properties.Resources.Mega);			//index 11
			m_cacheIcons.Images.Add(Properties.Resources.Whereigo);		//index 12
			m_cacheIcons.Images.Add(Properties.Resources.Adventure);	//index 13
			m_cacheIcons.Images.Add(Properties.Resources.LostFound);    //index 14
			m_cacheIcons.Images.Add(Properties.Resources.Giga);    		//index 15
			m_cacheIcons.Images.Add(Properties.Resources.Traditional);	//Unknown

			lvCaches.SmallImageList = m_cacheIcons;
		}

		/// <summary>
		/// Initializes our cache list and then starts the "work" (if any) we need to do individual to the form
		/// </summary>
		public void DisplayCaches()
		{
			cbGroupBy.SelectedItem = NoGroupingString;
			// Requires m_caches to hold at least one cache.
			m_currCache = m_caches[0];
			LoadCacheList(m_caches);
		}

		/// <summary>
		/// Applies the radio-button filters and the optional nearby radius together. A cache must
		/// pass all of them to be listed.
		/// </summary>
		private void LoadCacheList (ICollection caches)
		{
			if (caches == null)
				return;

			Cursor = Cursors.WaitCursor;
			lvCaches.BeginUpdate();
			lvCaches.Items.Clear();

			//Clear the listview sorter because while loading items it takes the current item, checks
			//	its tag to see if its a group, and then adds it to that group.  But if the sorter is on, 
			//	items may not be in the order that we expect them to be in when there are group headings involved.
			//(Basically, FOUND_ORDER sort only works on individual ungrouped items)
			IComparer sorter = lvCaches.ListViewItemSorter;
			lvCaches.ListViewItemSorter = null;
			
			double analyzeWithinDistance = 0;
			if (m_showNearby != null)
			{
				// An unparsable, zero or negative radius becomes 0.01, so the centre cache itself,
				// at distance 0, is still listed.
				double.TryParse(txtWithin.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out analyzeWithinDistance);
				if (analyzeWithinDistance <= 0)
					analyzeWithinDistance = 0.01;
			}

		    foreach (Geocaching.Cache cache in caches)
			{
                if (rbShowMultiple.Checked && cache.FoundCount <= 1)
					continue;
				if (rbShowFTFs.Checked && cache.IsFTF == false)
					continue;
				if (rbShowDNFs.Checked && cache.NotFoundLogs.Count == 0)
					continue;
				// Units follow rbNearbyMiles, the same as the radius typed in txtWithin.
				if (m_showNearby != null && cache.DistanceFrom (m_showNearby, rbNearbyMiles.Checked) > analyzeWithinDistance)
					continue;

				ListViewItem lvItem = new ListViewItem (cache.Name);
				lvItem.SubItems.Add (cache.FoundDate.ToShortDateString());
				lvItem.Tag = cache;
                lvItem.ImageIndex = (int)cache.Type;
				lvCaches.Items.Add (lvItem);
			}

			// Grouping runs after all items are added, because BuildGroups walks lvCaches.Items.
			if (m_groupBy != null && m_groupBy != NoGroupingString)
				BuildGroups();

			//Re-assign the sorter.
			lvCaches.ListViewItemSorter = sorter;
			lvCaches.EndUpdate();

			//If the previously-selected cache is in this list, select it.  Otherwise display the first cache.
			if (FindLVI(lvCaches, m_currCache) != null)
				SelectedCache = m_currCache;
			else
				m_currCache = null;  //current cache no longer in the list

			// Redraws only if the current cache differs from the one already shown.
			DisplayCurrentCache(false);
			Cursor = Cursors.Default;
		}


		/// <summary>
		/// Whenever the selection changes, update the cache description
		/// </summary>
		private void DisplayCurrentCache (bool forceRedisplay)
		{
			// Callers pass true when a display option changes for the same cache.
			if (m_currCache == m_currDisplayedCache && !forceRedisplay)
				return;
			m_currDisplayedCache = m_currCache;

			if (m_currCache != null)
			{
				lnkCacheName.Text = m_currCache.Name;
				lnkCacheName.LinkArea = new LinkArea (0, m_currCache.Name.Length);

				lnkPlacedBy.Text = $"Placed by {m_currCache.PlacedBy} on {m_currCache.PlacedDate.ToShortDateString()}";
				if (m_currCache.PlacedBy.ToLower() != m_currCache.Owner.ToLower())
					lnkPlacedBy.Text += " (owned by " + m_currCache.Owner + ")";

				//Make the owner a link in case it is someone else's hide
				lnkPlacedBy.Links.Clear();
				// 10 is the length of "Placed by ", so the link covers just the placer's name.
				// OwnerID is the LinkData later put into the profile address.
				lnkPlacedBy.Links.Add (10, m_currCache.PlacedBy.Length, m_currCache.OwnerID);

				lblDT.Text = m_currCache.Difficulty + "/" + m_currCache.Terrain;
				txtID.Text = m_currCache.ID;
                picCacheTypeIcon.Image = m_cacheIcons.Images[(int)m_currCache.Type];
				lblStatus.Text = m_currCache.Archived ? "Archived" : (m_currCache.Available ? "Active" : "Disabled");

				if (m_currCache.Archived)
					lblStatus.ForeColor = Color.Red;
				else if (m_currCache.Available)
					lblStatus.ForeColor = Color.Green;
				else
					lblStatus.ForeColor = SystemColors.WindowText;

				lblType.Text = m_currCache.TypeStr;
				lblSize.Text = m_currCache.ContainerStr;

				if (m_currCache.Type == Geocaching.CacheType.Locationless)
					lblLocation.Text = "";
				else if (!string.IsNullOrEmpty(m_currCache.State))
					lblLocation.Text = m_currCache.State;
				else
					lblLocation.Text = m_currCache.Country;

				chkIsFTF.Enabled = true;
				chkIsFTF.Checked = m_currCache.IsFTF;

				if (m_showNearby != null && m_showNearby != m_currCache)
				{
					lblDistance.Text = string.Format ("{0:f2} {1} {2} of {3}", m_currCache.DistanceFrom (m_showNearby, rbNearbyMiles.Checked), rbNearbyMiles.Checked ? "miles" : "kilometers", m_currCache.DirectionFrom(m_showNearby), m_showNearby.Name);
					m_currCache.BearingFrom (m_showNearby);
				}
				else
				{
					lblDistance.Text = "";
				}

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                if (chkIncludeDescription.Checked)
				{
				    if (m_currCache.ShortDesc.Length > 0)
					{
                        sb.AppendFormat("{0}<br><br>\r\n", GetDescriptionAsHTML(m_currCache.ShortDesc));
					}

					// The hint is HTML-encoded because it is inserted into the page as-is.
					var hint = string.IsNullOrEmpty(m_currCache.Hint) ? "None" : System.Net.WebUtility.HtmlEncode(m_currCache.Hint);
					sb.AppendFormat("{0}<br><br><b>Hint</b>: {1}<br><br><hr>\r\n", GetDescriptionAsHTML(m_currCache.LongDesc), hint);
				}

                // Logs are always shown, whether or not the description is included.
                sb.Append(m_currCache.HtmlForAllLogs);
				DisplayInLogWindow(sb.ToString());
			}
			else
			{
				ClearCacheDescription();
			}
		}

		/// <summary>
		/// Changes the selected group's visibility and then the cache selection to the specified values.
		/// Also switches to the caches tab
		/// </summary>
		/// <param name="groupName"></param>
		/// <param name="cache"></param>
		public void SelectGroupAndCache (string groupName, Geocaching.Cache cache)
		{
			//Switch to Caches tab:
			tcMain.SelectTab(pgCaches);

			//Select the desired group
			cbGroupBy.SelectedItem = groupName;

			//Select the desired cache:
			SelectedCache = cache;

			//Find the cache in the listview, and make sure it's visible:
			if (lvCaches.SelectedItems.Count > 0)
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);

			lvCaches.Focus();  //This puts a "focus" outline around the listview
		}

        /// <summary>
        /// HTML descriptions are either sanitized or, with plain text on, stripped of tags.
        /// Non-HTML text is encoded. In both text paths each CRLF becomes "&lt;br&gt;" plus CRLF so
        /// line breaks survive.
        /// </summary>
        private string GetDescriptionAsHTML(string descString)
		{
			//  NOTE: When TOW decided (at some point) to stop entering the descriptions as HTML, they nevertheless
			//			set that piece of info (InHTML and LongDescriptionHtml) to "true", and so they didn't properly
			//			encode all the characters that needed to change, like & becomes &amp;, they didn't quote indents but
			//			just changed them to spaces, etc.  So now there's a known dichotomy, so to speak.

			string retVal = descString;

            if (m_currCache.UsesHtmlInDescription)
			{
				if (chkPlainText.Checked)
				{
					retVal = StripHTML(descString);
					retVal = retVal.Replace("\r\n", "<br>\r\n");
				}
				else
					retVal = new Ganss.Xss.HtmlSanitizer().Sanitize(descString);
			}
			else
				retVal = System.Net.WebUtility.HtmlEncode(retVal).Replace("\r\n", "<br>\r\n");

			return retVal;
		}

		/// <summary>
		/// Tries to remove HTML tags from the specified cache description text
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		private string StripHTML (string str)
		{
			// Each "<...>" span is cut out and the search resumes from the same spot, so
			// "a<b>c</b>" becomes "ac". The loop stops at a '<' with no '>' after it.
			for (var ind = str.IndexOf ('<'); ind >= 0; ind = str.IndexOf ('<', ind))
			{
				var endInd = str.IndexOf('>', ind);
				if (endInd <= 0)
					break;

				str = str.Remove (ind, (endInd - ind) + 1);
				if (ind > 0)
					ind--;
			}

			str = str.Trim();
			// Typographic quotes become their ASCII forms.
			str = str.Replace ('“', '"');
			str = str.Replace ('”', '"');
			str = str.Replace ('’', '\'');
			return str;
		}

		/// <summary>
		/// Actually inject the description/logs into a browser control
		/// </summary>
		/// <param name="htmlText"></param>
		private void DisplayInLogWindow (string htmlText)
		{
			// One fixed temp file is overwritten on every display, and the browser loads it by
			// path.
			string tempFile = Path.GetTempPath() + "CacheStatsCurrCache.htm";
			StreamWriter fileOut = new StreamWriter(tempFile, false, System.Text.Encoding.UTF8);
			fileOut.Write ("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n");
			fileOut.Write ("<html><body style=\"font-family:Verdana, Arial; font-size:8pt\">\r\n");
			fileOut.Write (htmlText);
			fileOut.Write ("\r\n</body></html>");
			fileOut.Close();
			// A local file path does not start with "http", so webBrowserLogs_Navigating lets this
			// navigation through.
			webBrowserLogs.Navigate(tempFile);
		}

		private void ClearCacheDescription()
		{
			DisplayInLogWindow("");
			lnkCacheName.Text = "(No cache selected)";
			lnkCacheName.Links.Clear();
			lnkPlacedBy.Text = "";
			lnkPlacedBy.Links.Clear();
			lblDT.Text = "";
			lblStatus.Text = "";
			lblType.Text = "";
			lblSize.Text = "";
			lblLocation.Text = "";
			chkIsFTF.Checked = false;
			chkIsFTF.Enabled = false;
			lblDistance.Text = "";
			txtID.Text = "";
			picCacheTypeIcon.Image = null;
		}

		private void lvCaches_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvCaches.SelectedItems.Count > 0)
			{
				ListViewItem selectedItem = lvCaches.SelectedItems[0];
				m_currCache = (Geocaching.Cache)selectedItem.Tag;
			}
			else
				m_currCache = null;

			// Nearby search uses the selected cache as its centre, so it needs a selection.
			btnShowNearby.Enabled = (m_currCache != null);
			DisplayCurrentCache(false);
		}

		private void lvCaches_DoubleClick(object sender, EventArgs e)
		{
			NavigateToCachePage();
		}

		private void NavigateToCachePage()
		{
			if (m_currCache != null)
				System.Diagnostics.Process.Start (m_currCache.URL);
		}

		private void NavigateToLog()
		{
			if (m_currCache != null)
				System.Diagnostics.Process.Start (m_currCache.FoundLogURL);
		}

		/// <summary>
		/// Puts every listed item into a group keyed by its display value. The sort value becomes
		/// the group's Name.
		/// </summary>
		private void BuildGroups()
		{
			// The cursor is restored only if this method set it, so a wait cursor set by a caller
			// such as LoadCacheList stays up.
			bool bInitialCursor = false;
			if (Cursor != Cursors.WaitCursor)
			{
				bInitialCursor = true;
				Cursor = Cursors.WaitCursor;
			}

			//Take a second to remember which cache is selected (since the selection might be lost after changing groups).
			Geocaching.Cache oldSelectedCache = m_currCache;

			// m_currGroups is created only when grouping is supported.
			m_currGroups.Clear();
			lvCaches.Groups.Clear();

			// Stored so LoadCacheList knows whether to regroup after a reload.
			m_groupBy = cbGroupBy.SelectedItem.ToString();

			if (m_groupBy == NoGroupingString)
			{
				if (bInitialCursor) Cursor = Cursors.Default;
				return;
			}

			lvCaches.BeginUpdate();
			foreach (ListViewItem lvi in lvCaches.Items)
			{
				Geocaching.Cache cache = (Geocaching.Cache)lvi.Tag;
				
				string propVal, propSortVal;
				GetPropertyValue (m_groupBy, cache, out propVal, out propSortVal);

				if (m_currGroups.ContainsKey (propVal) == false)
				{
					lvi.Group = AddNewGroup (propVal, propSortVal);
				}
				else
					lvi.Group = m_currGroups[propVal];
			}

			//Now add the groups to the listview (the List<> needs to be sorted first)
			SortGroups(true);
			lvCaches.EndUpdate();

			if (oldSelectedCache != null)
			{	
				SelectedCache = oldSelectedCache;			
				if (lvCaches.SelectedItems.Count > 0)
				{
					DisplayCurrentCache(false);	//Can't count on the SelectedIndexChanged event to be raised when just rebuilding the list again
					lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);
				}
			}

			if (bInitialCursor)	Cursor = Cursors.Default;
		}


		private ListViewGroup AddNewGroup (string groupDisplayName, string groupSortVal)
		{
			string shortGroupName = GetShortGroupingName(m_groupBy);
			// Name holds the sort value and Header the visible text. m_currGroups is keyed by the
			// display text.
			ListViewGroup newGroup = new ListViewGroup(groupSortVal, shortGroupName + ": " + groupDisplayName);
			m_currGroups.Add (groupDisplayName, newGroup);
			lvCaches.Groups.Add (newGroup);
			return newGroup;
		}


		private void SortGroups (bool appendSizeOfGroup)
		{
			//Resorts the groups, with an option of adding the number of items in each group.
			//This option is available because the C# ListView seems to only display the size of the
			//groups on first creation of the list, and then that remains in the list permantly afterwards,
			//even after you re-sort your groups afterwards.  Subsequent calls with "appendSize = true"
			//will add the size multiple times (" (100) (100) (100)".

			ListViewGroup[] arr = new ListViewGroup[m_currGroups.Count];
			m_currGroups.Values.CopyTo (arr, 0);
			
			//Some custom sorting stuff, because the default string.Sort() sorted proper numbers/dates wrong
			Array.Sort (arr, new ListViewGroupComparer(chkSortBySize.Checked));
		
			//Clear out the groups and repopulate with sorted groups
			lvCaches.Groups.Clear();

			// Only freshly built groups get the count. chkSortBySize passes false so existing
			// headers are not suffixed again.
			if (appendSizeOfGroup)
			{
				foreach (ListViewGroup group in arr)
					group.Header += " (" + group.Items.Count + ")";
			}
			
			lvCaches.Groups.AddRange(arr);
		}
		

		// the container sizes in their order of size, as GetPropertyValue orders the "Cache Size" groups
		private static readonly string[] s_sizeOrder = { "micro", "small", "regular", "large", "virtual", "other", "not chosen" };

		/// <summary>
		/// Gets the display name, and the sort order name of a property.  Some derived values have special sort names
		/// </summary>
		///<param name="prop">property we want the name for</param>
		///<param name="cache">cache that property belongs to</param>
		///<param name="propDisplayVal">return value with property display name</param>
		/// <param name="propSortVal">return value with property sort order name</param>
		private void GetPropertyValue (string prop, Geocaching.Cache cache, out string propDisplayVal, out string propSortVal)
		{
			propDisplayVal = null;
			propSortVal = null;

			switch (prop)
			{
				case "Date Found (by day)":
					propDisplayVal = cache.FoundDate.ToShortDateString();
					// "yyyyMMdd" sorts in date order as a plain string, e.g. 20100905 before
					// 20101012.
					propSortVal = cache.FoundDate.ToString("yyyyMMdd");
					break;	

				case "Date Found (by month)":
					propDisplayVal = cache.FoundDate.ToString("MMM yyyy");
					propSortVal = cache.FoundDate.ToString("yyyyMMdd");
					break;	

				case "Month Found":
					propDisplayVal = cache.FoundDate.ToString("MMMM");
					// Two digits, so September "09" sorts before October "10".
					propSortVal = cache.FoundDate.ToString("MM");
					break;	

				case "Month and Year Found":
					propDisplayVal = cache.FoundDate.ToString("MMMM yyyy");
					propSortVal = cache.FoundDate.ToString("MMyyyy");
					break;	

				case "Day of year Found":
					propDisplayVal = cache.FoundDate.ToString("MMMM d");
					// "MMdd" puts the same calendar day from different years into one group.
					propSortVal = cache.FoundDate.ToString("MMdd");
					break;

				case "Day of week Found":
					propDisplayVal = cache.FoundDate.ToString("dddd");
					// Sort value is the day's position in the current culture's DayNames, 0 to 6.
					propSortVal = Array.IndexOf (System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames, propDisplayVal).ToString();
					break;

				case "Date Placed":
					propDisplayVal = cache.PlacedDate.ToString("MMM yyyy");
					propSortVal = cache.PlacedDate.ToString("yyyyMMdd");
					break;

				case "Owner":
					string ownerStats = "";
					OwnerStats os;
					if (m_statsAnalyzer.FindsPerOwner.TryGetValue(cache.Owner, out os))
						ownerStats = string.Format (", Avg. D/T: {0:f1}/{1:f1}", os.AverageDifficulty, os.AverageTerrain);
					propDisplayVal = cache.Owner.Trim() + ownerStats;
					break;

				case "Placed By":
					string placerStats = "";
					if (m_statsAnalyzer.FindsPerPlacedBy.TryGetValue(cache.PlacedBy, out os))
						placerStats = string.Format(", Avg. D/T: {0:f1}/{1:f1}", os.AverageDifficulty, os.AverageTerrain);
					propDisplayVal = cache.PlacedBy.Trim() + placerStats;
					break;

				case "Difficulty":
					propDisplayVal = cache.Difficulty;
					break;

				case "Terrain":
					propDisplayVal = cache.Terrain;
					break;

				case "Difficulty & Terrain":
					propDisplayVal = cache.Difficulty + "/" + cache.Terrain;
					try
					{
						//The listview wants to sort these as increasing alphabetically, but this doesn't
						//	work as expected for D+T ?.?'s since a 1.5/4.5 would come before a 1.5/4.0
						int d = (int)(float.Parse(cache.Difficulty) * 10.0f);
						int t = (int)(float.Parse(cache.Terrain) * 10.0f);

						// Two-digit tenths give, e.g., 1.5/4.5 → "1545" and 1.5/4.0 → "1540", so
						// 4.0 sorts before 4.5.
						propSortVal = d.ToString() + t.ToString();
					}
					catch (Exception) { }; //Fine, we'll use the DisplayVal for the sort val
					break;

				case "Cache Type":
					propDisplayVal = cache.TypeStr;
					break;

				case "Cache Size":
					propDisplayVal = cache.ContainerStr;
					// Sort value is the size's position in s_sizeOrder ("micro" → "0"), or "-1"
					// for a size not listed there.
					propSortVal = Array.IndexOf (s_sizeOrder, propDisplayVal.ToLower()).ToString();
					break;

				case "Location":
					//use "State" for US caches, and "Country" for foreign caches
					if (cache.Type == Geocaching.CacheType.Locationless)
						propDisplayVal = "Locationless";
					else if (!string.IsNullOrEmpty(cache.State))
						propDisplayVal = cache.State;
					else
						propDisplayVal = cache.Country;
					break;

				case "Status":
					propDisplayVal = cache.Status;
					break;
			}
			
			//Clean things up if any fields turned out to have no value.  We need a group to be created
			//for those situations.
			if (string.IsNullOrEmpty(propDisplayVal))
			{
				// Every empty value lands in a single "Not Set" group with sort value "ZZ".
				propDisplayVal = "Not Set";
				propSortVal = "ZZ";
			}

			//And if we never set sort order name, set it to display name
			propSortVal = propSortVal == null ? propDisplayVal : propSortVal;
		}


		/// <summary>
		/// The case labels must match the cbGroupBy strings.
		/// </summary>
		private string GetShortGroupingName (string groupName)
		{
			//Certain combinations of groups, when contracted down into a display name
			//	like "Date Found: September 2010", alter the readability.  We fix those
			//	here with a simplified prefix.
			switch (groupName)
			{
				case "Date Found (by day)":
				case "Date Found (by month)":
					return "Date Found";		

				case "Day of week Found":
					return "Day Found";
			}

			return groupName;
		}



		/// <summary>
		/// The Cache that's currently selected in the ListView (if any)
		/// </summary>
		public Geocaching.Cache SelectedCache
		{
			get
			{
				Geocaching.Cache retVal = null;

				if (lvCaches.SelectedItems.Count > 0)
					retVal = (Geocaching.Cache)lvCaches.SelectedItems[0].Tag;

				return retVal;
			}

			set
			{
				// Clearing first leaves at most one selected item. A null value, or a cache not in
				// the list, leaves nothing selected.
				lvCaches.SelectedItems.Clear();

				if (value != null)
				{
					ListViewItem lvi = FindLVI (lvCaches, value);
					if (lvi != null)
						lvi.Selected = true;

					//Nothing gets the focus rectangle unless you explicitly tell the list to focus the item.
					//Otherwise the lv.FocusedItem property won't get set correctly.  There's hardly ever a case where we want to auto-focus.
					//(No, passsing in TRUE doesn't seem to work for that situation)
					if (lvCaches.SelectedItems.Count > 0)
						lvCaches.SelectedItems[0].Focused = true;
				}
			}
		}

		/// <summary>
		/// Finds the LVI that cooresponds to the specified cache
		/// </summary>
		/// <param name="lv"></param>
		/// <param name="searchCache"></param>
		/// <returns></returns>
		private ListViewItem FindLVI (ListView lv, Geocaching.Cache searchCache)
		{
			// Items are matched by ID, so a cache object from another collection still finds its
			// item.
			if (searchCache == null)
				return null;

			// Compare the id's in the cache class
			foreach (ListViewItem lvi in lv.Items)
			{
				Geocaching.Cache cache = (Geocaching.Cache)lvi.Tag;
				if (cache.ID == searchCache.ID)
					return lvi;
			}
			return null;
		}

		private void lvCaches_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Column 0 sorts by name; any other column sorts by date.
			CacheListComparer lvSorter = (CacheListComparer)lvCaches.ListViewItemSorter;
			if (e.Column == 0)
                lvSorter.SetSortProperty("Name");
			else
                lvSorter.SetSortProperty("Date");

			lvCaches.Sort();	
			if (lvCaches.SelectedItems.Count > 0)
			{
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);
			}
		}

		private void chkIncludeDescription_CheckedChanged(object sender, EventArgs e)
		{
			DisplayCurrentCache (true);
			chkPlainText.Enabled = chkIncludeDescription.Checked;
		}

		private void chkPlainText_CheckedChanged(object sender, EventArgs e)
		{
			DisplayCurrentCache (true);
		}

		private void cbGroupBy_SelectedIndexChanged(object sender, EventArgs e)
		{
			BuildGroups();
			lvCaches.Focus(); //Puts the "focus" border around the listview.
		}

		private void chkSortBySize_CheckedChanged(object sender, EventArgs e)
		{
			//The fastest way to accomplish this:
			lvCaches.BeginUpdate();
			Cursor = Cursors.WaitCursor;
			SortGroups(false);
			Cursor = Cursors.Default;
			lvCaches.EndUpdate();
		}

		private void lnkPlacedBy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start ("http://www.geocaching.com/profile/default.aspx?id=" + e.Link.LinkData);
		}

		private void lnkCacheName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			NavigateToCachePage();
		}

		private void FilterCachesBySearchString()
		{
			// A search always works on the full list, so the radio filter and nearby mode are
			// reset first.
			rbNoFilter.Checked = true; //searches work on the full m_caches list
			m_showNearby = null;
			btnCancelNearby.Enabled = false;
			if (m_caches == null)
				return;
			
			//Show no matches by default
			var searchResultsCaches = new List <Geocaching.Cache>();
			//Search the full m_caches list and fill the result array
			string searchString = searchBox1.SearchText;
			// A null SearchText means an empty search box.
			if (searchString != null)
			{
				foreach (Geocaching.Cache cache in m_caches)
				{
                    if (chkSearchNames.Checked && cache.Name.IndexOf (searchString, StringComparison.CurrentCultureIgnoreCase) >=0)
					{
						searchResultsCaches.Add (cache);
					} 
                    else
                    {
                        // Each cache is added at most once: a name match skips the log and
                        // description checks, a log match continues to the next cache, and the
                        // description checks are else-if.
                        if (chkSearchLogs.Checked && cache.AllLogs.Any(log => log.Text.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) >= 0))
                        {
                            //At least one log contained the string, so we're done; no need to search logs further.
                            searchResultsCaches.Add(cache);
                            continue;
                        }

                        if (chkSearchDescription.Checked)
                        {
                            if (cache.LongDesc.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                searchResultsCaches.Add(cache);
                            else if (cache.ShortDesc.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) >= 0)
                                searchResultsCaches.Add(cache);
                        }
                    }
				}//end foreach

			    // Gives "1 match", "0 matches", "3 matches".
			    lblNumMatches.Text = searchResultsCaches.Count + " match";
				if (searchResultsCaches.Count != 1)
					lblNumMatches.Text += "es";
				lblNumMatches.Visible = true;
			}
		    else
		    {
		        lblNumMatches.Visible = false;
		        searchResultsCaches.AddRange(m_caches); //The search text is empty, so show everything
		    }

		    // A single hit becomes the current cache, so LoadCacheList selects and shows it.
		    if (searchResultsCaches.Count == 1)
		        m_currCache = searchResultsCaches[0];
		
			//Load the filtered results
            LoadCacheList(searchResultsCaches);
			//ScrollIntoView the selected item
			if (lvCaches.SelectedItems.Count > 0)
				lvCaches.EnsureVisible (lvCaches.SelectedItems[0].Index);
		}

		/// <summary>
		/// One of the "search properties" checkboxes has changed its value.  If we were already filtered by string,
		/// apply the filter again using the newly-changed search properties
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkSearchOption_CheckedChanged(object sender, EventArgs e)
		{
			if (searchBox1.SearchText != null)
				FilterCachesBySearchString();
		}


		private void rbFilter_Click (object sender, EventArgs e)
		{
			searchBox1.Clear();
			lblNumMatches.Hide();
			m_showNearby = null;
			btnCancelNearby.Enabled = false;
			LoadCacheList(m_caches);

			//If no caches are selected, select the first cache in the list so the full
			//	cache description is shown
			if (lvCaches.Items.Count > 0 && lvCaches.SelectedItems.Count == 0)
			{
				m_currCache = (Geocaching.Cache)lvCaches.Items[0].Tag;
				SelectedCache = m_currCache;
			}

			//In case new rbFilter selection forced a cache to be selected, scroll to it:
			if (lvCaches.SelectedItems.Count > 0)
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);

			lvCaches.Focus();	//to show the "focus" border

			// NumFTFs <= 0 covers both "not analyzed" (-1) and "none marked".
			if (m_statsAnalyzer != null && sender == this.rbShowFTFs && m_statsAnalyzer.NumFTFs <= 0)
			{
				string msg = "Your FTFs haven't been set yet. To help you find them, type FTF " +
							"(or whatever phrase you use when you log an FTF) into the search box above. Click on " +
							"each of the caches it finds to view your log. If you were first to find on the cache, " +
							"click the FTF checkbox in the cache description area, or press F2.";
				MessageBox.Show (this, msg, "Show First To Find Caches", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnShowNearby_Click(object sender, EventArgs e)
		{
			searchBox1.Clear();
			lblNumMatches.Hide();
			rbNoFilter.Checked = true;
			m_showNearby = m_currCache;
			btnCancelNearby.Enabled = true;
			LoadCacheList(m_caches);
		}

		private void btnCancelNearby_Click(object sender, EventArgs e)
		{
			m_showNearby = null;
			btnCancelNearby.Enabled = false;
			LoadCacheList(m_caches);

			if (lvCaches.SelectedItems.Count > 0)
				lvCaches.EnsureVisible(lvCaches.SelectedItems[0].Index);
		}

		private void txtWithin_Enter(object sender, EventArgs e)
		{
			AcceptButton = btnShowNearby;
		}

		private void chkIsFTF_Click(object sender, EventArgs e)
		{
			if (m_currCache == null)
				return;

			//Are they setting FTF?
			m_currCache.IsFTF = chkIsFTF.Checked;
			if (m_currCache.IsFTF)
			{
				if (m_statsAnalyzer.NumFTFs < 0)
					m_statsAnalyzer.NumFTFs = 0;	//If FTFs aren't analyzed, -1 is shown in th eFTF label

				m_statsAnalyzer.NumFTFs++;
			}
			else //Clearing FTF
			{
				m_statsAnalyzer.NumFTFs--;
			}

			//Update the FTF label
			lblFTF.Text = m_statsAnalyzer.NumFTFs.ToString();

			//Nothing gets the focus rectangle unless you explicitly tell the list to focus the item.
			//Otherwise the lv.FocusedItem property won't get set correctly.
			lvCaches.Focus();
		}

		private void lnkShowGoogleMap_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_currCache != null)
				Process.Start ("http://maps.google.com/maps?q=" + m_currCache.Latitude + "," + m_currCache.Longitude);
		}

		private void lnkCacheTweet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (m_currCache != null)
			{
				string defaultTweet = "Found geocache: " + m_currCache.Name + ". http://coord.info/" + m_currCache.ID + ". ";
				string prompt = "Feel free to add a personal note to make it more interesting for your followers:";

				ShowTweetForm(defaultTweet, prompt);
			}
		}

		#region "Individual cache 'link' labels"

		/// <summary>
		/// Copies the current cache's info to the clipboard
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCopyInfo_Click(object sender, EventArgs e)
		{
			if (m_currCache != null)
				Clipboard.SetText(string.Format
					("{0} {1} by {2}, {3}, {4} size, D/T: {5}/{6}, found on {7}\r\n",
					m_currCache.ID, m_currCache.Name,
					m_currCache.PlacedBy, m_currCache.TypeStr, m_currCache.
					ContainerStr,
					m_currCache.Difficulty, m_currCache.Terrain,
					m_currCache.FoundDate.ToShortDateString()));
		}

		/// <summary>
		/// If there are any links in the log window, open them in a new IE window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void webBrowserLogs_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// Web links open in the external browser. The local temp page does not start with
			// "http", so it still loads here.
			if (e.Url.OriginalString.StartsWith("http"))
			{
				e.Cancel = true;
				Process.Start (e.Url.OriginalString);
			}
		}
		#endregion

		#region "Various GPX update stuff"

		public void HideGPXComparison (bool showingLoadInstructions)
		{
			grpGPXComparison.Hide();

			//Adjust the 'news' panel to fit where the grpGPXComparison is/was
			int pNewsNewTop = showingLoadInstructions ? lblGPXInfo.Bottom + 8 : grpGPXComparison.Top;
			// Keeps the panel's bottom edge fixed. Raising Top from 200 to 150 adds 50 to Height.
			pnlNews.Height += pnlNews.Top - pNewsNewTop;
			pnlNews.Top = pNewsNewTop;
		}

		public void ShowGPXComparison (StatsAnalyzer sa, DateTime newGPXDate)
		{
			if (grpGPXComparison.Visible == false)
			{
				grpGPXComparison.Show();

				//Adjust the 'news' panel to fit below the grpGPXComparison
				int pNewsNewTop = grpGPXComparison.Bottom + 8;
				// Lowers Top by the same amount Height shrinks, so the bottom edge stays put.
				pnlNews.Height -= pNewsNewTop - pnlNews.Top;
				pnlNews.Top = pNewsNewTop;
			}
			

			lblPrevDate.Text = DataFile.Data.FileDate.ToShortDateString();
			DataFile.CacheStatsData.PreviousData prev = DataFile.Data.PrevData;

			//Past data
			lblPrevFound.Text = prev.TotalFound.ToString();
			lblPrevDaysCached.Text = prev.DaysCached.ToString();
			lblPrevRate.Text = $"{prev.OverallRate:f3}";
			lblPrevRateYTD.Text = $"{prev.RateThisYear:f3}";
			lblPrevDT.Text = $"{prev.AvgDifficulty:f2}/{prev.AvgTerrain:f2}";

            //New data
            lblNewFound.Text = sa.TotalFound.ToString();
			lblNewDaysCached.Text = sa.DaysCached.ToString();
			lblNewRate.Text = $"{sa.OverallRate:f3}";
			lblNewRateYTD.Text = $"{sa.RateThisYear:f3}";
			lblNewDT.Text = $"{sa.AvgDifficulty:f2}/{sa.AvgTerrain:f2}";

			//Comparison 
			int tfChange = sa.TotalFound - prev.TotalFound;
			int dcChange = sa.DaysCached - prev.DaysCached;
			lblNumFound.Text = "(" + tfChange + " found)";
			lblNumDaysCached.Text = "(" + dcChange + " days)";

			//Go through the list of caches, exclusive to those included in the prev*numFound value,
			//	and sum them up.
			double totalDiff = 0;
			double totalTerrain = 0;
            int tfCounted = 0;
			int numCaches = 0;
            // Walks back from the last cache, adding FoundCount until it covers the new finds.
            // With 3 new finds, a last cache found twice and the one before found once gives two
            // caches averaged. If tfChange <= 0 the loop never runs and 0.00/0.00 is shown.
            var index = sa.m_caches.Count - 1;
            while (tfCounted < tfChange)
            {
                var cache = sa.m_caches[index];
                totalDiff += cache.DifficultyAsDouble;
                totalTerrain += cache.TerrainAsDouble;
                tfCounted += cache.FoundCount;
                numCaches++;
                index--;
            }

		    if (numCaches > 0)
		    {
		        totalDiff /= numCaches;
		        totalTerrain /= numCaches;
		    }

		    lblDTPrompt.Text = "Avg. D/T of caches since " + lblPrevDate.Text + ":";
			lblDTSinceLast.Text = $"{totalDiff:f2}/{totalTerrain:f2}";

			lblArchivedPrompt.Text = "Caches that have been archived since " + lblPrevDate.Text + ":";

			lbArchivedList.Items.Clear();
			if (prev.Archived != null)
			{
				foreach (Geocaching.Cache cache in sa.ArchivedCaches)
				{
					// prev.Archived is a string, so this is a substring test for the cache ID.
					if (prev.Archived.IndexOf (cache.ID) < 0)
						lbArchivedList.Items.Add (cache);
				}
				if (lbArchivedList.Items.Count == 0)
					lbArchivedList.Items.Add ("(None)");
			}
			else
			{
				lbArchivedList.Items.Add ("(No previous data.  Newly archived caches will show after next GPX query)");
			}
			
			//Prompt for @ post if there are any activity updates
			m_activityTweet = $"#CacheStats: Over the past {(newGPXDate - DataFile.Data.FileDate).Days} days I've cached {dcChange} days and found {tfChange} caches with average D/T = {lblDTSinceLast.Text}. On pace for {sa.RateThisYear * 365.0:f0} this year.";

			// Only the "days cached" phrase gets the singular form.
			if (dcChange == 1)
				m_activityTweet = m_activityTweet.Replace("days and", "day and");
		}

		private void lnkTweetThis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowTweetForm(m_activityTweet);
		}

		private void DisplayLoadInstructions()
		{
			lblFileName.Text = "None";
			lblGPXInfo.Text = "Click on the \"open\" button below to open your GPX file.  If you haven't generated one yet, click on the link to the right to generate one on geocaching.com (click on \"Add to queue\" near the bottom of that page).";
			lblGPXDate.Hide();

			HideGPXComparison(true);
		}
		#endregion
    }
}
