/*
 * Holds one process-wide cache statistics record and persists it through the AppSettings base,
 * which reaches the record via SettingsObj. Constructing a DataFile replaces the shared record
 * with defaults. Load turns the flattened string fields into lookup collections after the base
 * read, and Save flattens them back before the base write, so collection edits only persist
 * through Save.
 */
using System;
using System.Text;
using System.Collections;
using CacheStats.Configuration;

namespace CacheStats
{
	#region DataFile
	public class DataFile : AppSettings
	{
		/// <summary>
		/// Shared by every DataFile instance; the most recent constructor call replaces it.
		/// </summary>
		private static CacheStatsData s_settings;
		/// <summary>
		/// Gets the static instance of CacheStatsData.
		/// </summary>
		public static CacheStatsData Data { get{ return s_settings; } }
		
		public DataFile(string fileName) : base(fileName)
		{
			s_settings = new CacheStatsData();
		}

		protected override object SettingsObj
		{
			get { return s_settings; }
			// Throws InvalidCastException if the base supplies an object of another type.
			set { s_settings = (CacheStatsData) value; }
		}

        public override bool Load()
        {
            // Post-processing runs only when the base reports success, so a failed load leaves the
            // record's collections as they were.
            bool result = base.Load();
            if (result)
            {
                s_settings.OnLoad();
            }
            return result;
        }

        public override void Save()
        {
            // Flattening must come first so the base write sees the current collection contents.
            s_settings.OnSave();
            base.Save();
        }

        #region CacheStatsData

        public class CacheStatsData
		{
			public DateTime FileDate;
            public PreviousData PrevData = new PreviousData();
            public string FTFCacheIDs;
            /// <summary>
            /// Defaults to 31 December of the year current when the record is created.
            /// </summary>
            public DateTime GoalDate = new DateTime(DateTime.Today.Year, 12, 31);
            public int Goal;
            public string CacherName;
            public string CustomCategories;
            public ExportSettings HtmlExport = new ExportSettings();

            /// <summary>
            /// A null or empty ID clears the correction, otherwise it overwrites any existing one.
            /// Keys are the milestone's decimal text, e.g. 100 becomes "100".
            /// </summary>
            public void SetCorrectedMilestone(int milestone, string cacheID)
            {
                string key = milestone.ToString();
                if (cacheID == null || cacheID.Length == 0)
                {
                    m_correctedMilestones.Remove(key);
                }
                else
                {
                    m_correctedMilestones[key] = cacheID;
                }
            }
            public string GetCorrectedMilestone(int milestone)
            {
                // Yields null when no correction is stored, because the Hashtable indexer returns
                // null for missing keys.
                return (string)m_correctedMilestones[milestone.ToString()];
            }
            /// <summary>
            /// Serialized form "milestone:cacheID" pairs joined by commas, written by OnSave and
            /// parsed by OnLoad.
            /// </summary>
            public string CorrectedMilestones;

            public void AddExcludedLocation(string location)
            {
                // Equality check keeps each location once, comparing strings case-sensitively.
                if (m_excludedLocations.IndexOf(location) < 0)
                {
                    m_excludedLocations.Add(location);
                }
            }
            public void RemoveExcludedLocation(string location)
            {
                m_excludedLocations.Remove(location);
            }
            public bool IsExcludedLocation(string location)
            {
                return (m_excludedLocations.IndexOf(location) >= 0);
            }
            /// <summary>
            /// Comma-separated, with commas inside a location written as %2C.
            /// </summary>
            public string ExcludedLocations;

            public Favorite[] Favorites;

            private Hashtable m_correctedMilestones = new Hashtable();
            private ArrayList m_excludedLocations = new ArrayList();

            public void OnLoad()
            {
                // build hashtable from string
                if (CorrectedMilestones != null && CorrectedMilestones.Length > 0)
                {
                    string[] milestones =
                        CorrectedMilestones.Split(new char[] { ',' });
                    string[] keyvalue;
                    foreach (string milestone in milestones)
                    {
                        keyvalue = milestone.Split(new char[] { ':' });
                        // "100:GC1,200:GC2" yields keys "100" and "200". An entry without a colon
                        // throws IndexOutOfRangeException, and a repeated key throws
                        // ArgumentException.
                        m_correctedMilestones.Add(keyvalue[0], keyvalue[1]);
                    }
                }

                // build array from string
                if (ExcludedLocations != null && ExcludedLocations.Length > 0)
                {
                    string[] locations =
                        ExcludedLocations.Split(new char[] { ',' });
                    foreach (string location in locations)
                        m_excludedLocations.Add(location.Replace("%2C", ","));
                }
            }

            public void OnSave()
            {
                StringBuilder sb = new StringBuilder();

                // Hashtable enumeration order is unspecified, so pair order in the string can
                // differ between saves.
                foreach (System.Collections.DictionaryEntry de in m_correctedMilestones)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(',');
                    }
                    sb.AppendFormat("{0}:{1}", de.Key, de.Value);
                }
                CorrectedMilestones = sb.ToString();

                // Resets the builder so it can be reused for the second field.
                sb.Length = 0;

                foreach (string location in m_excludedLocations)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(',');
                    }
                    sb.Append(location.Replace(",", "%2C"));  // a comma within a name is escaped
                }
                ExcludedLocations = sb.ToString();
            }

            #region PreviousData

            public class PreviousData
            {
                public int TotalFound;
                public int DaysCached;
                public double OverallRate;
                public double RateThisYear;
                public double AvgDifficulty;
                public double AvgTerrain;
                public string Archived;
            }

            #endregion
        }

        #endregion
	}

	#endregion
}
