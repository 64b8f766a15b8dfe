/*
 * Computes geocaching statistics from a cache list in one pass run at construction. The
 * constructor gathers every found and attended log into AllFinds and sorts it. CalcStats then
 * sorts the caches and takes the first as the starting point for dates. It walks the caches for
 * per-cache totals (log counts, rating buckets, type, size, owner, location), then walks the
 * sorted logs for date figures (caching days, yearly tables, streaks, busiest day and month,
 * same-day distances). Results stay in public fields. Location strings depend on
 * UserSettings.Settings.LocationOrder and DataFile.Data exclusions. FTF flags and favorites are
 * applied later through SetFTFCachesFromIDs and SetFavorites.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

using Geocaching;

namespace CacheStats
{
    public class StatsAnalyzer
    {
        public List<Cache> m_caches;

        public List<Log> AllFinds;

        public Cache FirstCache;
        public Cache OldestCache;
        public Cache OldestActiveCache;
        public Dictionary<string, int> FindsByType = new Dictionary<string, int>();
        public Dictionary<string, int> FindsBySize = new Dictionary<string, int>();
        /// <summary>
        /// Nine buckets for ratings 1 to 5 in half steps, indexed as rating*2 - 2. For example, 1.0
        /// goes to 0, 3.5 to 5 and 5.0 to 8.
        /// </summary>
        public int[] FindsByDifficulty = new int[9];
        public int[] FindsByTerrain = new int[9];
        public int NumFTFs;
        public TimeSpan Span;
        public int TotalFound,
            FoundLogs, NotFoundLogs, AttendedLogs,
            FoundThisYear, DaysCached;
        public double AvgDifficulty, AvgTerrain;
        public int NumArchived;
        public double CacheRate, OverallRate, RateThisYear;

        public Dictionary<string, OwnerStats> FindsPerOwner = new Dictionary<string, OwnerStats>(),
            FindsPerPlacedBy = new Dictionary<string, OwnerStats>();

        public string StatesStringUS, StatesStringAbbr, StatesStringCanadian,
            StatesStringOther, CountriesString;
        public List<string> StatesUS = new List<string>(), StatesCanadian = new List<string>(),
            StatesOther = new List<string>(), Countries = new List<string>();
        /// <summary>
        /// These counts are set only by BuildLocationString, so they leave out excluded locations.
        /// </summary>
        public int NumStatesUS, NumStatesCanadian, NumStatesOther, NumCountries;

        public Dictionary<string, List<Cache>> CachesByLocation = new Dictionary<string, List<Cache>>();

        public int LongestWithoutFind;
        public DateTime StartLongestWithoutFind;
        public int LongestStreak;
        public DateTime StartLongestStreak;

        public int MostCachesInDay, MostFindsInDay;
        public DateTime MostCachesDate, MostFindsDate;

        public int MostCachesInMonth = 0, MostFindsInMonth = 0, MostDaysInMonth = 0;
        public string MostCachesMonth = string.Empty, MostFindsMonth = string.Empty, MostDaysMonth = string.Empty;

        public int FoundThisMonth, FoundLastMonth, DaysThisMonth, DaysLastMonth;

        /// <summary>
        /// Per-year arrays indexed by year minus StartYear, covering the first find's year through
        /// the current year.
        /// </summary>
        public int[] YearlyFinds;
        public double[] YearlyRate;
        public int[] YearlyDaysCached, YearlyFindsOnThisDay, YearlyDaysCachedOnThisDay;
        public int StartYear;

        public double MaxDistance;
        public Cache MaxDistanceCache1, MaxDistanceCache2;
        /// <summary>
        /// Starts at Double.MaxValue so the first same-day pair always replaces it. It stays at
        /// MaxValue when no two located caches share a find day.
        /// </summary>
        public double MinDistance = Double.MaxValue;
        public Cache MinDistanceCache1, MinDistanceCache2;
        public DateTime MaxDistanceDate, MinDistanceDate;

        public List<Favorite> Favorites = new List<Favorite>();

        #region Constructor and Calculations

        /// <summary>
        /// CalcStats compares each log only with the one before it. Its day, month, streak and
        /// distance logic therefore relies on this Sort putting AllFinds in date order.
        /// </summary>
        public StatsAnalyzer(List<Cache> caches)
        {
            m_caches = caches;
            AllFinds = GetAllFinds(m_caches);
            AllFinds.Sort();

            CalcStats();
        }

        /// <summary>
        /// Needs at least one cache, because m_caches[0] is read. The totals, dictionaries and
        /// location lists are added to and never reset, so a second call on the same instance
        /// counts everything again.
        /// </summary>
        public void CalcStats()
        {
            m_caches.Sort();
            FirstCache = m_caches[0];
            Span = DateInfo.Today.Subtract(FirstCache.FoundDate);
            OldestCache = FirstCache;
            OldestActiveCache = FirstCache;
            StartLongestWithoutFind = StartLongestStreak = FirstCache.FoundDate;

            // Keep track of the current streak (days in a row found at least one cache)
            int currStreak = 1;
            // The first find day is day one of the running streak, which is why the streak count
            // starts at 1 rather than 0.
            DateTime currStreakStartDate = FirstCache.FoundDate;

            // Month keys are compared only for equality, so the unpadded form from
            // GetMonthYearString is enough.
            string currMonth = GetMonthYearString(FirstCache.FoundDate);

            // Keep track of the number of caches/finds for the current month.
            int currMonthCaches = 0, currMonthFinds = 0, currMonthDays = 0;

            string thisMonth = GetMonthYearString(DateInfo.Today);
            string lastMonth = GetMonthYearString(DateInfo.Today.AddMonths(-1));

            // Keep track of the current day (caches/finds for past day).
            DateTime currDay = FirstCache.FoundDate;
            // The day and month counters start at zero and are bumped by the first log when it
            // falls in the same day and month as FirstCache.FoundDate.
            MostCachesDate = MostFindsDate = FirstCache.FoundDate;
            int currDayCaches = 0, currDayFinds = 0;

            // Table of finds by year
            StartYear = FirstCache.FoundDate.Year;
            int lastYear = DateInfo.Today.Year;
            // One entry per calendar year, inclusive: a first find in year Y with today in Y+2
            // gives 3 entries.
            int numYears = lastYear - StartYear + 1;
            YearlyFinds = new int[numYears];
            YearlyRate = new double[numYears];
            YearlyDaysCached = new int[numYears];
            YearlyFindsOnThisDay = new int[numYears];
            YearlyDaysCachedOnThisDay = new int[numYears];

            double diffSum = 0, terrainSum = 0;
            foreach (Cache cache in m_caches)
            {
                FoundLogs += cache.FoundLogs.Count;
                NotFoundLogs += cache.NotFoundLogs.Count;
                AttendedLogs += cache.AttendedLogs.Count;

                double diff = cache.DifficultyAsDouble;
                double terrain = cache.TerrainAsDouble;
                diffSum += diff;
                terrainSum += terrain;

                // Index into FindsByXX array (diff & terrain are in .5 increments)
                int diffIndex = (int)(diff * 2) - 2;
                // Finds are weighted by FoundCount, so a cache logged found twice adds 2 to its
                // bucket.
                FindsByDifficulty[diffIndex] += cache.FoundCount;

                int terrainIndex = (int)(terrain * 2) - 2;
                FindsByTerrain[terrainIndex] += cache.FoundCount;

                if (cache.Archived)
                    NumArchived++;

                // Both oldest trackers start at FirstCache, including when it is archived, and
                // move to any cache placed earlier. Only non-archived caches can replace the
                // active one.
                if (cache.PlacedDate < OldestCache.PlacedDate)
                    OldestCache = cache;

                if (!cache.Archived && cache.PlacedDate < OldestActiveCache.PlacedDate)
                    OldestActiveCache = cache;

                // Type, size, owner and placer tallies skip null keys. Each tally sums FoundCount
                // rather than counting caches.
                if (cache.TypeStr != null)
                {
                    int count;
                    if (FindsByType.TryGetValue(cache.TypeStr, out count))
                        FindsByType[cache.TypeStr] = count + cache.FoundCount;
                    else
                        FindsByType[cache.TypeStr] = cache.FoundCount;
                }

                if (cache.ContainerStr != null)
                {
                    int count;
                    if (FindsBySize.TryGetValue(cache.ContainerStr, out count))
                        FindsBySize[cache.ContainerStr] = count + cache.FoundCount;
                    else
                        FindsBySize[cache.ContainerStr] = cache.FoundCount;
                }

                if (cache.Owner != null)
                {
                    OwnerStats os;
                    if (!FindsPerOwner.TryGetValue(cache.Owner, out os))
                    {
                        os = new OwnerStats();
                        FindsPerOwner[cache.Owner] = os;
                    }
                    os.AddCacheInfo(cache.FoundCount, cache.DifficultyAsDouble,
                        cache.TerrainAsDouble);
                }

                // Owner and PlacedBy go into separate tables, so a cache with both fields adds to
                // an entry in each.
                if (cache.PlacedBy != null)
                {
                    OwnerStats os;
                    if (!FindsPerPlacedBy.TryGetValue(cache.PlacedBy, out os))
                    {
                        os = new OwnerStats();
                        FindsPerPlacedBy[cache.PlacedBy] = os;
                    }
                    os.AddCacheInfo(cache.FoundCount, cache.DifficultyAsDouble,
                        cache.TerrainAsDouble);
                }

                SaveLocationInfo(cache);
            }

            // These averages are per cache, not per find, and both use the full cache count as
            // divisor.
            AvgDifficulty = diffSum / m_caches.Count;
            AvgTerrain = terrainSum / m_caches.Count;

            // Found plus attended logs, the same two lists GetAllFinds merges into AllFinds.
            TotalFound = FoundLogs + AttendedLogs;

            // Now do finds based on actual log dates.
            Log prevLog = null;
            foreach (Log log in AllFinds)
            {
                // Comparing short date strings treats two logs on one calendar day at different
                // times as the same day. newCache compares the OwningCache references.
                bool newDay = (prevLog == null) || (log.Date.ToShortDateString() !=
                    prevLog.Date.ToShortDateString());

                bool newCache = ((prevLog == null) || (log.OwningCache != prevLog.OwningCache));

                // With logs in date order, the first log sets prevLog. From then on newDay and
                // newCache describe the change from the previous log only.
                int year = log.Date.Year - StartYear;
                if (newDay)
                {
                    DaysCached++;
                    YearlyDaysCached[year]++;

                    // Compute # days cached up through today.
                    if ((log.Date.Month < DateInfo.Today.Month) ||
                        ((log.Date.Month == DateInfo.Today.Month) && (log.Date.Day <= DateInfo.Today.Day)))
                    {
                        // Counts only days whose month and day are not after today's. Each year's
                        // entry then covers the same part of the calendar, so years compare like
                        // for like.
                        YearlyDaysCachedOnThisDay[year]++;
                    }
                }

                YearlyFinds[year]++;

                // Compute # finds through today.
                if ((log.Date.Month < DateInfo.Today.Month) ||
                    ((log.Date.Month == DateInfo.Today.Month) && (log.Date.Day <= DateInfo.Today.Day)))
                {
                    YearlyFindsOnThisDay[year]++;
                }

                // Distances are measured only between consecutive logs on the same day for
                // different caches. For finds A, B, C on one day, the pairs are A-B and B-C, never
                // A-C. Locationless caches are skipped because they have no fixed position.
                if (!newDay && newCache)
                {
                    // Keep track of how far we have gone when we saw multiple caches in one day.
                    Cache prev = prevLog.OwningCache, next = log.OwningCache;
                    if ((prev.Type != CacheType.Locationless) && (next.Type != CacheType.Locationless))
                    {
                        double dist = prevLog.OwningCache.DistanceFrom(log.OwningCache);
                        if (dist > MaxDistance)
                        {
                            MaxDistance = dist;
                            MaxDistanceCache1 = prevLog.OwningCache;
                            MaxDistanceCache2 = log.OwningCache;
                            MaxDistanceDate = log.Date;
                        }
                        if (dist < MinDistance)
                        {
                            MinDistance = dist;
                            MinDistanceCache1 = prevLog.OwningCache;
                            MinDistanceCache2 = log.OwningCache;
                            MinDistanceDate = log.Date;
                        }
                    }
                }

                // Compute most in month&finds in day
                string logMonth = GetMonthYearString(log.Date);
                // Months are tallied while they last and compared against the best only when the
                // month changes.
                if (logMonth == currMonth)
                {
                    if (newCache)
                        currMonthCaches++;
                    currMonthFinds++;
                    if (newDay)
                        currMonthDays++;
                }
                else
                {
                    // The log that opens a new month is that month's first find and first day. The
                    // counters restart at 1 rather than 0 for that reason.
                    if (currMonthCaches > MostCachesInMonth)
                    {
                        MostCachesInMonth = currMonthCaches;
                        MostCachesMonth = currMonth;
                    }
                    currMonthCaches = 1;

                    if (currMonthFinds > MostFindsInMonth)
                    {
                        MostFindsInMonth = currMonthFinds;
                        MostFindsMonth = currMonth;
                    }
                    currMonthFinds = 1;

                    if (currMonthDays > MostDaysInMonth)
                    {
                        MostDaysInMonth = currMonthDays;
                        MostDaysMonth = currMonth;
                    }
                    currMonthDays = 1;

                    currMonth = GetMonthYearString(log.Date);
                }

                // Now count finds for this month/last months
                if (logMonth == thisMonth)
                {
                    // thisMonth and lastMonth are fixed from today before the loop, so only logs
                    // in those two calendar months are counted here.
                    FoundThisMonth++;
                    if (newDay)
                        DaysThisMonth++;
                }
                else if (logMonth == lastMonth)
                {
                    FoundLastMonth++;
                    if (newDay)
                        DaysLastMonth++;
                }

                // This works like the month tally but per calendar day. The log starting a new day
                // restarts both counters at 1.
                if (log.Date.ToShortDateString() == currDay.ToShortDateString())
                {
                    if (newCache)
                        currDayCaches++;
                    currDayFinds++;
                }
                else
                {
                    if (currDayCaches > MostCachesInDay)
                    {
                        MostCachesInDay = currDayCaches;
                        MostCachesDate = currDay;
                    }
                    currDayCaches = 1;

                    if (currDayFinds > MostFindsInDay)
                    {
                        MostFindsInDay = currDayFinds;
                        MostFindsDate = currDay;
                    }
                    currDayFinds = 1;
                    currDay = log.Date;
                }

                // Compute longest streak and w/out finds
                if (prevLog != null)
                {
                    // Times are stripped before subtracting, so only calendar-day gaps count.
                    TimeSpan daysSince = log.Date.Date.Subtract(prevLog.Date.Date);
                    // A gap of 1 extends the streak and a gap of 0 (same day) leaves it alone. Any
                    // larger gap closes it. For example, finds on days 1, 2, 3 and 6 close a 3-day
                    // streak and start a new one on day 6.
                    if (daysSince.Days == 1)
                        currStreak++;       // this day is consecutive with the last one found - add to current streak
                    else if (daysSince.Days != 0)
                    {
                        if (currStreak > LongestStreak)
                        {
                            LongestStreak = currStreak;
                            StartLongestStreak = currStreakStartDate;
                        }

                        // restart on this date
                        currStreak = 1;
                        currStreakStartDate = log.Date;
                    }

                    // This records the raw day difference, which the later decrement turns into
                    // days without a find. In the example, the gap from day 3 to day 6 is 3,
                    // reduced to 2 (days 4 and 5), starting on day 4.
                    if (daysSince.Days > LongestWithoutFind)
                    {
                        LongestWithoutFind = daysSince.Days;
                        StartLongestWithoutFind = prevLog.Date.AddDays(1.0);
                    }
                }

                prevLog = log;
            }

            // The last open month, day and streak are never closed inside the loop, so they are
            // compared here.
            if (currMonthCaches > MostCachesInMonth)
            {
                MostCachesInMonth = currMonthCaches;
                MostCachesMonth = currMonth;
            }
            if (currMonthFinds > MostFindsInMonth)
            {
                MostFindsInMonth = currMonthFinds;
                MostFindsMonth = currMonth;
            }
            if (currMonthDays > MostDaysInMonth)
            {
                MostDaysInMonth = currMonthDays;
                MostDaysMonth = currMonth;
            }

            if (currDayCaches > MostCachesInDay)
            {
                MostCachesInDay = currDayCaches;
                MostCachesDate = currDay;
            }
            if (currDayFinds > MostFindsInDay)
            {
                MostFindsInDay = currDayFinds;
                MostFindsDate = currDay;
            }

            if (currStreak > LongestStreak)
            {
                LongestStreak = currStreak;
                StartLongestStreak = currStreakStartDate;
            }

            // Check computing longest days without find on today's date
            if (prevLog != null)
            {
                // Today counts as a find-free day in this gap, so one is added before the shared
                // decrement below. For example, a last find five days ago stores 6 and ends as 5,
                // while a five-day gap between two finds ends as 4.
                TimeSpan daysSince = DateInfo.Today.Subtract(prevLog.Date.Date);
                if (daysSince.Days > LongestWithoutFind)
                {
                    LongestWithoutFind = daysSince.Days + 1;
                    StartLongestWithoutFind = prevLog.Date.AddDays(1.0);
                }
            }

            // Correct LongestWithoutFind to show the number of days between finds vs # days without finds.
            if (LongestWithoutFind > 0)
                LongestWithoutFind--;

            // Compute rates
            OverallRate = (double)TotalFound / Span.Days;
            // These are per-day rates over Span. When the first find is today, Span.Days is 0 and
            // the rates come out infinite or NaN.
            CacheRate = (double)m_caches.Count / Span.Days;

            // The last yearly entry is the current year.
            FoundThisYear = YearlyFinds[YearlyFinds.Length - 1];
            // A first find earlier this year shortens the divisor. For example, a first find 10
            // days ago with DayOfYear 100 divides by 10.
            int days = Math.Min(Span.Days, DateInfo.Today.DayOfYear);
            RateThisYear = (double)FoundThisYear / days;

            int index = 0;
            foreach (int finds in YearlyFinds)
            {
                int numDays = GetNumDays(index);
                YearlyRate[index] = (double)finds / numDays;
                index++;
            }

            // This runs last because the location lists and CachesByLocation are filled by
            // SaveLocationInfo during the cache loop.
            BuildLocationStrings();
        }

        #endregion

        #region Location Info

        /// <summary>
        /// Locationless caches get their own key and skip state and country. A cache with both a
        /// state and a country is listed under both keys. States are sorted into US (when
        /// StatesAbbr.GetUSAbbr returns non-null), Canadian or other. Each list keeps first-seen
        /// order without duplicates.
        /// </summary>
        private void SaveLocationInfo(Cache cache)
        {
            if (cache.Type == CacheType.Locationless)
            {
                AddCacheToLocationTable(cache, "Locationless");
                return;
            }

            if (cache.State != null && cache.State.Length > 0)
            {
                AddCacheToLocationTable(cache, cache.State);

                if (StatesAbbr.GetUSAbbr(cache.State) != null)
                {
                    if (StatesUS.IndexOf(cache.State) < 0)
                        StatesUS.Add(cache.State);
                }
                else if (StatesAbbr.IsCanadianProvince(cache.State))
                {
                    if (StatesCanadian.IndexOf(cache.State) < 0)
                        StatesCanadian.Add(cache.State);
                }
                else
                {
                    if (StatesOther.IndexOf(cache.State) < 0)
                        StatesOther.Add(cache.State);
                }
            }
            if (cache.Country != null && cache.Country.Length > 0)
            {
                AddCacheToLocationTable(cache, cache.Country);

                if (Countries.IndexOf(cache.Country) < 0)
                    Countries.Add(cache.Country);
            }
        }

        public void BuildLocationStrings()
        {
            // The counts are reset because BuildLocationString adds to them, so a rebuild after a
            // settings change does not double them.
            NumStatesUS = NumStatesCanadian = NumStatesOther = NumCountries = 0;
            int temp = 0;
            StatesStringUS = BuildLocationString(StatesUS, ref NumStatesUS, false);
            // The abbreviated US string walks the same list, so its count goes into a throwaway
            // variable to keep NumStatesUS from being counted twice.
            StatesStringAbbr = BuildLocationString(StatesUS, ref temp, true);
            StatesStringCanadian = BuildLocationString(StatesCanadian, ref NumStatesCanadian, false);
            StatesStringOther = BuildLocationString(StatesOther, ref NumStatesOther, false);
            CountriesString = BuildLocationString(Countries, ref NumCountries, false);
        }

        /// <summary>
        /// There are three orders. ByNumFound sorts names by their find totals, highest first.
        /// Alphabetically sorts a copy. Any other value uses the list as filled, which is
        /// first-found order. Excluded locations are left out of both the string and the count.
        /// Each entry reads as name followed by its find total in parentheses, separated by commas.
        /// </summary>
        private string BuildLocationString(List<string> locationList, ref int numValidLocations, bool useUSAbbr)
        {
            List<string> sortedLocationList;
            if (UserSettings.Settings.LocationOrder == UserSettings.LocationSort.ByNumFound)
            {
                // Sort by number of caches found at the location.
                int[] numFoundForLocation = new int[locationList.Count];
                int index = 0;
                foreach (string location in locationList)
                    numFoundForLocation[index++] = NumFoundForLocation(location);

                string[] sortedArr = locationList.ToArray();
                // Array.Sort orders the names by their ascending totals, and Reverse makes that
                // descending. For example, totals 3, 10, 1 for A, B, C sort to C, A, B and reverse
                // to B, A, C.
                Array.Sort(numFoundForLocation, sortedArr);
                Array.Reverse(sortedArr);

                sortedLocationList = new List<string>();
                sortedLocationList.AddRange(sortedArr);
            }
            else if (UserSettings.Settings.LocationOrder == UserSettings.LocationSort.Alphabetically)
            {
                sortedLocationList = new List<string>();
                sortedLocationList.AddRange(locationList);
                sortedLocationList.Sort();
            }
            else
            {
                // Default ordering using the order the locations are found
                sortedLocationList = locationList;
            }

            StringBuilder sb = new StringBuilder();

            bool first = true;
            foreach (string location in sortedLocationList)
            {
                if (DataFile.Data.IsExcludedLocation(location))
                    continue;

                if (!first)
                    sb.Append(", ");
                first = false;
                if (!useUSAbbr)
                    sb.Append(location);
                else
                    sb.Append(StatesAbbr.GetUSAbbr(location));
                sb.AppendFormat(" ({0})", NumFoundForLocation(location));
                numValidLocations++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sums FoundCount over every cache stored under the key. An unknown key gives 0.
        /// </summary>
        private int NumFoundForLocation(string location)
        {
            int numFound = 0;
            List<Cache> locationCaches;
            CachesByLocation.TryGetValue(location, out locationCaches);
            if (locationCaches != null)
            {
                numFound = locationCaches.Sum(c => c.FoundCount);
            }
            return numFound;
        }

        /// <summary>
        /// Creates the list for a key on first use and adds to it after that.
        /// </summary>
        private void AddCacheToLocationTable(Cache cache, string location)
        {
            List<Cache> caches;
            CachesByLocation.TryGetValue(location, out caches);
            if (caches == null)
            {
                caches = new List<Cache>();
                CachesByLocation[location] = caches;
            }
            caches.Add(cache);
        }

        public string GetCachingFrequency(int yearIndex)
        {
            return GetCachingFrequency(yearIndex, false);
        }

        /// <summary>
        /// A negative index means the whole span since the first find. Otherwise it means that
        /// year, using GetNumDays. With no caching days the result is "NA". For example, 365 days
        /// with 73 caching days gives every 5.0 days or 20.0%.
        /// </summary>
        public string GetCachingFrequency(int yearIndex, bool includePctDays)
        {
            double days, daysCached;
            if (yearIndex < 0)
            {
                days = Span.Days;
                daysCached = DaysCached;
            }
            else
            {
                days = GetNumDays(yearIndex);
                daysCached = YearlyDaysCached[yearIndex];
            }

            if (daysCached == 0)
                return "NA";

            double daysPerCachingDay = days / daysCached;
            if (includePctDays)
            {
                double pctDays = ((1 / daysPerCachingDay) * 100);
                return string.Format("every {0:f1} days or {1:f1}%", daysPerCachingDay, pctDays);
            }
            else
            {
                return string.Format("every {0:f1} days", daysPerCachingDay);
            }
        }

        /// <summary>
        /// Full years count as 365. A first year that is not the current year runs from the first
        /// find to year end, inclusive: day-of-year 360 gives 6. The current year counts up to
        /// today. When StartYear is this year, index 0 is also the last index and the first-year
        /// branch applies.
        /// </summary>
        public int GetNumDays(int yearIndex)
        {
            int days = 365;

            if (yearIndex == 0)
            {
                // First year
                if (StartYear == DateInfo.Today.Year)
                    days = Span.Days;
                else
                    days = 365 - FirstCache.FoundDate.DayOfYear + 1; // don't count first day as full day
            }
            else if (yearIndex == YearlyFinds.Length - 1)
            {
                // Current Year - only want # days up until today.
                days = DateInfo.Today.DayOfYear;
            }

            return days;
        }

        #endregion

        #region FTF Caches

        public List<Cache> FTFCaches
        {
            // The list is rebuilt from the IsFTF flags on every access.
            get { return m_caches.Where(c => c.IsFTF).ToList(); }
        }

        public string GetFTFCacheIDs()
        {
            return GetCacheIDs(FTFCaches);
        }

        /// <summary>
        /// Given a list of cache ids, set the caches defined as an FTF to #1.  This
        /// is part of the DataFile save/open mechanism.
        /// </summary>
        public void SetFTFCachesFromIDs(string cacheIDs)
        {
            if (cacheIDs == null || cacheIDs.Length == 0)
                return;

            // NumFTFs is the number of comma-separated entries, not the number of caches matched.
            // IDs must match exactly, so an entry with surrounding spaces matches nothing. Flags
            // are only ever set here, never cleared.
            string[] ids = cacheIDs.Split(',');
            NumFTFs = ids.Length;

            if (NumFTFs > 0)
            {
                foreach (Cache cache in m_caches)
                {
                    if (Array.IndexOf(ids, cache.ID) >= 0)
                        cache.IsFTF = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Favorites are appended, so calling this twice adds them twice. Any favorite without a
        /// Cache is resolved by ID. An ID with no matching cache leaves Cache null.
        /// </summary>
        public void SetFavorites(Favorite[] favorites)
        {
            if (favorites == null)
                return;

            Favorites.AddRange(favorites);

            foreach (Favorite fav in Favorites)
            {
                if (fav.Cache == null)
                {
                    fav.Cache = CacheFromID(fav.CacheID);
                }
            }
        }

        public Cache CacheFromID(string id)
        {
            // Returns the first cache with that ID, or null when none match.
            return m_caches.Find(c => c.ID == id);
        }

        public List<Cache> ArchivedCaches
        {
            get { return m_caches.Where(c => c.Archived).ToList(); }
        }

        /// <summary>
        /// Found and attended logs are merged cache by cache without ordering; the constructor
        /// sorts the result.
        /// </summary>
        private List<Log> GetAllFinds(List<Cache> caches)
        {
            List<Log> allFinds = new List<Log>();
            foreach (Cache cache in caches)
            {
                allFinds.AddRange(cache.FoundLogs);
                allFinds.AddRange(cache.AttendedLogs);
            }
            return allFinds;
        }

        /// <summary>
        /// This produces the comma-joined form that SetFTFCachesFromIDs splits apart.
        /// </summary>
        public string GetCacheIDs(List<Cache> caches)
        {
            StringBuilder ids = new StringBuilder();
            foreach (Cache cache in caches)
            {
                if (ids.Length > 0)
                    ids.Append(',');
                ids.Append(cache.ID);
            }
            return ids.ToString();
        }

        private string GetMonthYearString(DateTime date)
        {
            return date.Month.ToString() + "/" + date.Year.ToString();
        }
    }
}
