/*
 * Holds per-user preferences as one static MainSettings object and persists it through
 * AppSettings' XML load and save. Load swaps a freshly deserialized object into the static field,
 * so a MainSettings reference taken before Load keeps pointing at the old object. Nested classes
 * capture and reapply window placement and list column widths. MainSettings also keeps the two
 * news-feed tokens under Windows data protection for the current user.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CacheStats.Configuration;

namespace CacheStats
{
	public class UserSettings : AppSettings
	{
		#region Settings Classes

		public class MainSettings
		{
			public string MostRecentFile = "";
			public string CacheStatsDataPath = "";
			public string CustomCategories;
			public string MilestoneInterval = "100";

			public bool UseMetric;
			public LocationSort LocationOrder;

			public bool NewsFeedEnabled = true;
			public List<string> RSSFeeds = new List<string>();
			public string TwitterToken1 = string.Empty;
			public string TwitterToken2 = string.Empty;
			public string TwitterApiUrl = "https://api.twitter.com/";

			public WindowSettings MainWin = new WindowSettings();
			public WindowSettings FTFForm = new WindowSettings();
			public WindowSettings FavoritesForm = new WindowSettings();
			public WindowSettings LocationsForm = new WindowSettings();
			public WindowSettings ExportForm = new WindowSettings();
			public WindowSettings CacheListingForm = new WindowSettings();
			public ExportSettings HtmlExport;

            /// <summary>
            /// Each token has its own entropy string, which also serves as the prefix marking a
            /// value stored without protection.
            /// </summary>
            private const string AdditionalEntropy1 = "ENTROPY_1_PLACEHOLDER",
                                AdditionalEntropy2 = "ENTROPY_2_PLACEHOLDER";

            public void EncryptTwitterTokens(string token, string tokenSecret)
            {
                TwitterToken1 = Protect(token, AdditionalEntropy1);
                TwitterToken2 = Protect(tokenSecret, AdditionalEntropy2);
            }

            /// <summary>
            /// An empty first token means none are stored, and both outputs stay empty.
            /// </summary>
            public void UnencryptTwitterTokens(out string token, out string tokenSecret)
            {
                token = tokenSecret = string.Empty;
                if (TwitterToken1 != string.Empty)
                {
                    token = Unprotect(TwitterToken1, AdditionalEntropy1);
                    tokenSecret = Unprotect(TwitterToken2, AdditionalEntropy2);
                }
            }

            /// <summary>
            /// Protects the ASCII bytes under the current user's scope and stores them as Base64.
            /// If protection fails, it stores the entropy prefix followed by the plain value, which
            /// Unprotect recognizes by that prefix.
            /// </summary>
            private string Protect(string dataStr, string additionalEntropy)
            {
                try
                {
                    return Convert.ToBase64String(ProtectedData.Protect(
                        ASCIIEncoding.ASCII.GetBytes(dataStr),
                        ASCIIEncoding.ASCII.GetBytes(additionalEntropy),
                        DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                { }
                return additionalEntropy + dataStr;
            }

            private string Unprotect(string protectedStr, string additionalEntropy)
            {
                // Prefixed values are returned without calling the protection API. A value that
                // cannot be decoded or unprotected comes back as an empty string.
                if (protectedStr.StartsWith(additionalEntropy))
                    return protectedStr.Substring(additionalEntropy.Length);

                try
                {
                    byte[] val = ProtectedData.Unprotect(
                        Convert.FromBase64String(protectedStr),
                        ASCIIEncoding.ASCII.GetBytes(additionalEntropy),
                        DataProtectionScope.CurrentUser);
                    return ASCIIEncoding.ASCII.GetString(val); 
                }
                catch (Exception)
                { }
                return "";
            }
        }

        #region Form & Control Settings

        public class WindowSettings
        {
            public Point Location;
            public Size Size;
            public bool Maximized;

            /// <summary>
            /// A zero width means nothing was saved yet, so the form keeps its designer bounds.
            /// Saved sizes are clamped to the current working area, but the location is applied as
            /// stored.
            /// </summary>
            public void ApplySettings(Form form)
            {
                if (Size.Width > 0)
                {
                    form.Location = Location;

                    // Make sure the new size is not larger than the working area - this
                    // prevents a force-saved file layout from a different resolution from
                    // being too big and impossible to see/manipulate after save/reload.
                    Rectangle workAreaBounds = SystemInformation.WorkingArea;
                    if (Size.Width > workAreaBounds.Width)
                        Size.Width = workAreaBounds.Width;
                    if (Size.Height > workAreaBounds.Height)
                        Size.Height = workAreaBounds.Height;

                    form.Size = Size;

                    if (Maximized)
                        form.WindowState = FormWindowState.Maximized;
                }

                // Ensure that for forms resized to their min size, there is lots of room -
                // this fixes the old issue with smaller forms saving the default size.  Only
                // for forms with a minimum height, not for the main window.
                if (form.Size.Height == form.MinimumSize.Height)
                {
                    // A form at exactly its minimum height is grown to the working-area height,
                    // capped at 768 pixels, and only when the screen is taller than that minimum.
                    int scrnHeight = SystemInformation.WorkingArea.Height;
                    if (scrnHeight > form.MinimumSize.Height)
                        form.Height = Math.Min(scrnHeight, 768);
                }
            }

            public void SaveSettings(Form form)
            {
                // Location and size are captured only in the normal state, so minimized or
                // maximized bounds never overwrite the restored bounds.
                Maximized = form.WindowState == FormWindowState.Maximized;
                if (form.WindowState == FormWindowState.Normal)
                {
                    Location = form.Location;
                    Size = form.Size;
                }
            }
        }

        public class ListSettings
        {
            public string ColumnWidths;

            public void ApplySettings(ListView lv)
            {
                // Widths beyond the list's column count are ignored. A non-numeric entry makes
                // Convert.ToInt32 throw.
                if (ColumnWidths != null && ColumnWidths.Length > 0)
                {
                    int columnNum = 0;
                    String[] colWidths = ColumnWidths.Split(',');
                    foreach (String width in colWidths)
                    {
                        if (columnNum >= lv.Columns.Count)
                            break;
                        lv.Columns[columnNum++].Width = Convert.ToInt32(width);
                    }
                }
            }

            public void SaveSettings(ListView lv)
            {
                // Widths are written comma-joined in column order, the form ApplySettings reads
                // back.
                var colWidths = new StringBuilder();
                bool first = true;
                foreach (ColumnHeader col in lv.Columns)
                {
                    if (!first)
                        colWidths.Append(',');
                    first = false;
                    colWidths.Append(col.Width.ToString());
                }
                ColumnWidths = colWidths.ToString();
            }
        }

        #endregion Form & Control Settings

        public enum LocationSort { ByOrderFound, ByNumFound, Alphabetically }

        #endregion Settings Classes

        private static MainSettings s_settings = new MainSettings();

        public static MainSettings Settings
        {
            get { return s_settings; }
        }

        public UserSettings(string fileName)
            : base(fileName)
        {
        }

        /// <summary>
        /// This maps the base class's load and save onto the static field. The cast holds because
        /// Load deserializes with this object's own type.
        /// </summary>
        protected override object SettingsObj
        {
            get { return s_settings; }
            set { s_settings = (MainSettings)value; }
        }

        public override bool Load()
        {
            bool loaded = base.Load();
            // This check runs even when loading failed, so an empty feed list with feeds enabled
            // always gets one default feed.
            if (s_settings.NewsFeedEnabled && s_settings.RSSFeeds.Count == 0)
            {
                s_settings.RSSFeeds = new List<string>(new string[]{
                    "http://feeds.example/CacheStatsBlog" });
            }

            return loaded;
        }
    }
}
