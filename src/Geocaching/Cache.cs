/*
 * Models geocache and log records and builds them from GPX data, read either from a plain file or
 * from the first suitable entry in a zip archive. CacheReader.LoadCaches streams the XML once. It
 * creates a Cache at each wpt start element, fills it from the child elements that follow, and
 * passes each log to AddLog, which sorts it into the Cache's per-type lists; the Cache is added to
 * the result at the wpt end element. Cache then derives display data from those fields: an icon, a
 * status, sorted log text or HTML, and the distance and compass direction between two caches. Log
 * instances sort by date and then ID. Caches sort by FoundDate, which ends as the earliest
 * find-type log date, and then by FoundLogID. Log dates ending in Z are shifted to a fixed local
 * offset, using a per-year daylight saving table that each CacheReader keeps.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Ionic.Zip;
using System.Xml;
using System.Globalization;
using CacheStats;

namespace Geocaching
{

    #region Cache

    /// <summary>
    /// Values produced by Cache.GetTypeFromString from a free-text type name. Other is the fallback
    /// when no keyword matches.
    /// </summary>
    public enum CacheType
    {
        Traditional,
        Multi,
        Virtual,
        Mystery,
        WebCam,
        Locationless,
        LetterBox,
        Other, //way points
        Earth,
        CITO,
        Event,
        MegaEvent,
        GigaEvent,
        LostAndFound,
        ProjectApe,
        Wherigo,
        GPSAdventures
    }

    /// <summary>
    /// Values produced by Cache.SetContainer. Unspecified is both the default and the result for
    /// "Not chosen"; Other covers every unrecognized size string.
    /// </summary>
    public enum ContainerType
    {
        Micro,
        Regular,
        Large,
        Virtual,
        Unspecified,
        Other
    }

    /// <summary>
    /// Holds a latitude and longitude as the strings given to the constructor, with no parsing or
    /// numeric form.
    /// </summary>
    public class Coordinate
    {
        public string Latitude;
        public string Longitude;

        public Coordinate(string lat, string lon)
        {
            Latitude = lat;
            Longitude = lon;
        }
    }

    /// <summary>
    /// One geocache or waypoint as read by CacheReader, together with its logs sorted into one list
    /// per log kind. Implements IComparable so a list of caches sorts by find date and then by the
    /// ID of the first find log.
    /// </summary>
    public class Cache : IComparable
    {
        /// <summary>
        /// Set to the GPX name element, the waypoint code, and left unchanged when Name is later
        /// replaced by the longer groundspeak name.
        /// </summary>
        public string ID;
        public string Name;
        /// <summary>
        /// Defaults to today and is replaced when a time element appears inside the wpt.
        /// </summary>
        public DateTime PlacedDate = DateTime.Today;
        public string PlacedBy;
        public string Owner;
        public string OwnerID;
        public string URL = "";
        public string ShortDesc;
        public string LongDesc;
        public bool UsesHtmlInDescription;
        public string Hint;
        public bool Found;
        public CacheType Type;
        public string TypeStr;
        public bool Archived;
        /// <summary>
        /// Defaults to true, but CacheReader overwrites it from the available attribute, so a
        /// missing attribute ends as false.
        /// </summary>
        public bool Available = true;
        /// <summary>
        /// Kept as text exactly as read; the default "0" turns into 1 when read through
        /// DifficultyAsDouble, because ConvertDT maps out-of-range values to 1.
        /// </summary>
        public string Difficulty = "0";
        public string Terrain = "0";
        public ContainerType Container = ContainerType.Unspecified;
        public string ContainerStr;
        public IconType IconID;
        public bool Exclude = false;
        /// <summary>
        /// Counts name elements read while inside a travelbugs element; the travel bug names
        /// themselves are not kept.
        /// </summary>
        public int NumTBs;
        /// <summary>
        /// AddLog puts both found-it and webcam logs here, so FoundCount counts them together with
        /// the attended logs.
        /// </summary>
        public List<Log> FoundLogs = new List<Log>();
        public List<Log> NotFoundLogs = new List<Log>();
        public List<Log> AttendedLogs = new List<Log>();
        public List<Log> NoteLogs = new List<Log>();
        /// <summary>
        /// Stays today when no find-type log is seen. Otherwise CacheReader sets it to the earliest
        /// find-type log date, and CompareTo orders caches by it.
        /// </summary>
        public DateTime FoundDate = DateTime.Today;

        //Latitude and Longitude are strings because they need to be stored and re-printed in the same
        //format that's given in the GPX file, otherwise the re-printed will be slightly different due to
        //round errors.  There are separate double precision variables (LatitudeD and LongitudeD) for doing
        //math.
        private string m_latStr;
        /// <summary>
        /// Parsed from m_latStr by the Latitude setter; it is 0 when the string is null or cannot
        /// be parsed, because TryParse writes 0 on failure.
        /// </summary>
        public double LatitudeD;
        private string m_lonStr;
        public double LongitudeD;

        /// <summary>
        /// ID of the first found-it, webcam or attended log added by AddLog. It stays 0 when there
        /// is none, or when the placeholder log with ID 0 is added.
        /// </summary>
        public int FoundLogID = 0;

        //location
        public string State;
        public string Country;

        //convenience properties
        public bool IsFTF;

        public Cache()
        {
        }

        /// <summary>
        /// Difficulty as a number in (0, 5]; for example "2.5" gives 2.5 and "0" gives 1.
        /// </summary>
        public double DifficultyAsDouble
        {
            get
            {
                return ConvertDT(Difficulty);
            }
        }

        public double TerrainAsDouble
        {
            get
            {
                return ConvertDT(Terrain);
            }
        }

        /// <summary>
        /// Setting the string also refreshes LatitudeD, so the two never disagree. The string is
        /// kept so it can be written back exactly as read.
        /// </summary>
        public string Latitude
        {
            get { return m_latStr; }
            set
            {
                m_latStr = value;
                // NumberStyles.Any with invariant culture accepts a leading sign and a '.' decimal
                // point whatever the machine locale, so "-122.345" parses the same everywhere.
                double.TryParse(m_latStr, System.Globalization.NumberStyles.Any, NumberFormatInfo.InvariantInfo, out LatitudeD); 
           }
        }

        public string Longitude
        {
            get { return m_lonStr; }
            set
            {
                m_lonStr = value;
                // Same parse as Latitude, so a missing lon attribute leaves LongitudeD at 0.
                double.TryParse(m_lonStr, System.Globalization.NumberStyles.Any, NumberFormatInfo.InvariantInfo, out LongitudeD); 
            }
        }

        /// <summary>
        /// Parses a difficulty or terrain string with invariant culture and clamps anything outside
        /// (0, 5] to 1. For example "1.5" gives 1.5, "0" gives 1 and "6" gives 1. A null string
        /// converts to 0 and so also gives 1, while non-numeric text throws FormatException.
        /// </summary>
        public static double ConvertDT(string dtAsString)
        {
            double dt = Convert.ToDouble(dtAsString, NumberFormatInfo.InvariantInfo);
            if (dt <= 0 || dt > 5)
            {
                //The actual minimum is probably 1.0, however I'm including
                //lower values, in case a cache with a 0.5 D or T is found.
                //Keeping them at a value of 1.0 will only go towards giving
                //an overall combined average that isn't accurate.
                dt = 1;
            }
            return dt;
        }

        /// <summary>
        /// Sets Type from the raw string and stores a readable TypeStr. Four types get a fixed
        /// label; all others keep the raw input text.
        /// </summary>
        public void SetType(string typeStr)
        {
            this.Type = GetTypeFromString(typeStr);
            
            //add special case for certain types to make their type string
            //more consistent and human readable
            switch (Type)
            {
                case CacheType.Locationless:
                    TypeStr = "Locationless";
                    break;
                case CacheType.Mystery:
                    TypeStr = "Mystery";
                    break;
                case CacheType.LostAndFound:
                    TypeStr = "Lost and Found Event";
                    break;
                case CacheType.CITO:
                    TypeStr = "CITO Event";
                    break;
                default:
                    TypeStr = typeStr;
                    break;
            }
        }

        /// <summary>
        /// Maps a type name to CacheType by case-insensitive keyword search. The first matching
        /// test wins, so the order matters: "Mega-Event Cache" reaches the "mega" test before the
        /// "event" test and gives MegaEvent, and "Cache In Trash Out Event" gives CITO. A name with
        /// no keyword gives Other; a null string throws at ToLower.
        /// </summary>
        public static CacheType GetTypeFromString(string typeStr)
        {
            typeStr = typeStr.ToLower();

            CacheType type = CacheType.Other;
            if (typeStr.Contains("traditional"))
                type = CacheType.Traditional;
            else if (typeStr.Contains("multi"))
                type = CacheType.Multi;
            else if (typeStr.Contains("virtual"))
                type = CacheType.Virtual;
            else if (typeStr.Contains("unknown") ||
                typeStr.Contains("mystery"))
                type = CacheType.Mystery;
            else if (typeStr.Contains("webcam"))
                type = CacheType.WebCam;
            else if (typeStr.Contains("locationless"))
                type = CacheType.Locationless;
            else if (typeStr.Contains("letter"))
                type = CacheType.LetterBox;
            else if (typeStr.Contains("earth"))
                type = CacheType.Earth;
            else if (typeStr.Contains("trash") || 
                typeStr.Contains("cito"))
                type = CacheType.CITO;
            else if (typeStr.Contains("mega"))
                type = CacheType.MegaEvent;
            else if (typeStr.Contains("giga"))
                type = CacheType.GigaEvent;
            else if (typeStr.Contains("lost"))
                type = CacheType.LostAndFound;
            else if (typeStr.Contains("event"))
                type = CacheType.Event;
            else if (typeStr.Contains("ape"))
                type = CacheType.ProjectApe;
            else if (typeStr.Contains("wherigo"))
                type = CacheType.Wherigo;
            else if (typeStr.Contains("adventure"))
                type = CacheType.GPSAdventures;
            return type;
        }

        /// <summary>
        /// Keeps the raw size string and maps it with exact, case-sensitive matches; "micro" in
        /// lower case, for instance, falls through to Other.
        /// </summary>
        public void SetContainer(string containerStr)
        {
            this.ContainerStr = containerStr;
            switch (containerStr)
            {
                case "Regular":
                    Container = ContainerType.Regular;
                    break;
                case "Micro":
                    Container = ContainerType.Micro;
                    break;
                case "Large":
                    Container = ContainerType.Large;
                    break;
                case "Virtual":
                    Container = ContainerType.Virtual;
                    break;
                case "Not chosen":
                    Container = ContainerType.Unspecified;
                    break;
                default:
                    Container = ContainerType.Other;
                    break;
            }
        }

        /// <summary>
        /// Picks the map icon. The tests run in priority order: unavailable beats found, found
        /// beats every type-based icon, and Multi caches split on Micro containers. Any type not
        /// tested here keeps Regular unless its container is Micro. Call it after Available, Found,
        /// Type and Container are set, as CacheReader does at the wpt end element.
        /// </summary>
        public void UpdateIcon()
        {
            IconID = IconType.Regular;

            if (!Available)
            {
                IconID = IconType.Unavailable;
            }
            else if (Found)
            {
                IconID = IconType.Found;
            }
            else if (Type == CacheType.Virtual)
            {
                IconID = IconType.Virtual;
            }
            else if (Type == CacheType.Mystery)
            {
                IconID = IconType.Mystery;
            }
            else if (Type == CacheType.Event)
            {
                IconID = IconType.Event;
            }
            else if (Type == CacheType.WebCam)
            {
                IconID = IconType.WebCam;
            }
            else if (Type == CacheType.Multi)
            {
                if (Container == ContainerType.Micro)
                    IconID = IconType.MultiMicro;
                else
                    IconID = IconType.Multi;
            }
            else
            {
                if (Container == ContainerType.Micro)
                    IconID = IconType.Micro;
            }
        }

        /// <summary>
        /// Archived is tested first, so an archived cache that is also unavailable reports
        /// "Archived" rather than "Disabled".
        /// </summary>
        public string Status
        {
            get
            {
                if (Archived)
                    return "Archived";
                if (!Available)
                    return "Disabled";
                return "Active";
            }
        }

        /// <summary>
        /// For example, wpNum 2 with Name "Old Mill" gives "extra wp2-Old Mill".
        /// </summary>
        public string FormatExtraWPName(int wpNum)
        {
            return string.Format("extra wp{0}-{1}", wpNum, Name);
        }

        /// <summary>
        /// Builds a new list on every call from all four log lists and sorts it through
        /// Log.CompareTo, by date and then by ID. Changes made to the returned list do not reach
        /// the cache's own lists.
        /// </summary>
        public List<Log> AllLogs
        {
            get
            {
                List<Log> combined = new List<Log>();
                combined.AddRange(NotFoundLogs);
                combined.AddRange(FoundLogs);
                combined.AddRange(AttendedLogs);
                combined.AddRange(NoteLogs);
                combined.Sort();
                return combined;
            }
        }

        /// <summary>
        /// Logs in date order as plain text, each with a "type on date:" header. The separator is
        /// added only before the second and later entries, because the builder is empty only before
        /// the first.
        /// </summary>
        public string TextForAllLogs
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Log log in AllLogs)
                {
                    if (sb.Length > 0)
                        sb.Append("\r\n------\r\n");
                    sb.Append(log.LogTypeString + " on " + log.Date.ToShortDateString() + ":\r\n");
                    sb.Append(log.Text);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Logs in date order as HTML. The type and text are HTML-encoded, and the CRLFs in the
        /// text are turned into &lt;br&gt; after encoding, which leaves CR and LF untouched. Logs
        /// whose IconPath is empty get no img tag.
        /// </summary>
        public string HtmlForAllLogs
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (Log log in AllLogs)
                {
                    if (sb.Length > 0)
                        sb.Append("<br><br>\r\n");
                    string imageTag = String.Empty;
                    string imgPath = log.IconPath;
                    // IconPath is empty for LogTypes.Other, so those entries carry no icon.
                    if (imgPath != String.Empty)
                    {
                        imageTag = string.Format("<img src=\"{0}\" align=\"absmiddle\"/> ", imgPath);
                    }
                    sb.AppendFormat(imageTag + "<b>{0} on {1}</b> (<a href=\"{2}\">edit</a>)<br>\r\n", 
                        System.Net.WebUtility.HtmlEncode(log.LogTypeString), log.Date.ToShortDateString(), log.LogURL);
                    sb.Append(System.Net.WebUtility.HtmlEncode(log.Text).Replace("\r\n", "<br>"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Built from FoundLogID, so a cache without a real find log gets a link with ID 0.
        /// </summary>
        public string FoundLogURL
        {
            get
            {
                return string.Format("http://www.geocaching.com/seek/log.aspx?LID={0}", FoundLogID);
            }
        }
    
        /// <summary>
        /// Counts webcam logs as well as found-it logs, because AddLog puts both into FoundLogs.
        /// </summary>
        public int FoundCount
        {
            get { return FoundLogs.Count + AttendedLogs.Count; }
        }
        /// <summary>
        /// Same as DistanceFrom(cache, true); the result is in miles.
        /// </summary>
        public double DistanceFrom(Cache cache)
        {
            return DistanceFrom(cache, true);
        }

        public double DistanceFrom(Cache cache, bool inMiles)
        {
            return DistanceFrom(cache.LatitudeD, cache.LongitudeD, inMiles);
        }

        /// <summary>
        /// Great-circle distance between the given point and this cache, using the spherical law of
        /// cosines with a fixed earth radius in miles or kilometres. Math.Min clamps the cosine to
        /// 1, because rounding can push it just above 1 for identical or very close points, and
        /// Acos would then return NaN. For example, two points on the equator one degree of
        /// longitude apart give Acos(cos 1°) = 0.0174533 rad, times 3956.08, which is about 69.05
        /// miles.
        /// </summary>
        public double DistanceFrom(double lat1Deg, double lon1Deg, bool inMiles)
        {
            //convert to radians
            double lat1 = (lat1Deg / 180) * Math.PI;
            double lon1 = (lon1Deg / 180) * Math.PI;

            double lat2 = (LatitudeD / 180) * Math.PI;
            double lon2 = (LongitudeD / 180) * Math.PI;

            //see http://en.wikipedia.org/wiki/Great-circle_distance
            double earthRadius;
            if(inMiles)
                earthRadius = 3956.08;  //miles
            else
                earthRadius = 6366.6936; //km
            return earthRadius * Math.Acos(Math.Min(1.0, Math.Sin(lat1) * Math.Sin(lat2) + 
                Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(lon2 - lon1)));
        }

        /// <summary>
        /// Compass direction of this cache as seen from the given cache, taken from BearingFrom's
        /// angle, where 0 is east and positive values lie to the north. For example, 45 gives "NE",
        /// -100 gives "S", and 170 or -170 give "W". A value of exactly 0 falls through to the
        /// negative branch and gives "E".
        /// </summary>
        public string DirectionFrom(Cache cache)
        {
            double deg = BearingFrom(cache);

            // Angles between 20 and 70 degrees give "NE", since north is 90 in this angle system.
            if (deg > 0)
            {
                if (deg < 20)
                    return "E";
                if (deg < 70)
                    return "NE";
                if (deg < 110)
                    return "N";
                if (deg < 160)
                    return "NW";
                return "W";
            }
            if (deg > -20)
                return "E";
            if (deg > -70)
                return "SE";
            if (deg > -110)
                return "S";
            if (deg > -160)
                return "SW";
            return "W";        
        }

        /// <summary>
        /// Angle from the given cache to this one, in BearingFrom's east-based degrees.
        /// </summary>
        public double BearingFrom(Cache cache)
        {
            return BearingFrom(cache.LatitudeD, cache.LongitudeD);
        }

        /// <summary>
        /// The given point is the origin and this cache is the target. y is the northward component
        /// and x the eastward one, so Atan2(y, x) is an angle measured counterclockwise from east,
        /// not a clockwise compass bearing from north.
        /// </summary>
        public double BearingFrom(double lat1Deg, double lon1Deg)
        {
            //convert to radians
            double lat1 = (lat1Deg / 180) * Math.PI;
            double lon1 = (lon1Deg / 180) * Math.PI;

            double lat2 = (LatitudeD / 180) * Math.PI;
            double lon2 = (LongitudeD / 180) * Math.PI;

            double y = Math.Cos(lat1) * Math.Sin(lat2) -
                       Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(lon2 - lon1);
            double x = Math.Sin(lon2-lon1) * Math.Cos(lat2);
            // Converts the radian result to degrees in the range -180 to 180, for example 90 for a
            // target due north and -90 for one due south.
            return Math.Atan2(y, x) % (Math.PI * 2) * 180 / Math.PI;
        }


        /// <summary>
        /// Orders caches by FoundDate and breaks ties with FoundLogID. Passing any object that is
        /// not a Cache throws InvalidCastException at the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            Cache cache = (Cache)obj;
            int ret = FoundDate.CompareTo(cache.FoundDate);
            if (ret == 0)
            {
                //in the event of a tie, fallback to comparing log IDs
                ret = FoundLogID.CompareTo(cache.FoundLogID);
            }
            return ret;
        }
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One log entry tied back to its cache. The kind of log is derived from its text label, and
    /// logs sort by date and then by ID.
    /// </summary>
    public class Log : IComparable
    {
        /// <summary>
        /// Back reference set by the constructor; AddLog passes the cache whose list will hold this
        /// log.
        /// </summary>
        public Cache OwningCache;
        public int ID;
        public LogTypes LogType;
        public string LogTypeString;
        public DateTime Date;
        public string Text;

        public enum LogTypes
        {
            FoundIt,
            DidntFind,
            Note,
            Attended,
            WebCamPhoto,
            Other
        }

        /// <summary>
        /// Folder that IconPath prepends to icon file names; it ends with a directory separator.
        /// </summary>
        private static string s_iconFolder;

        /// <summary>
        /// LogType is derived right away from the label, so a null type string throws at ToLower
        /// inside SetLogTypeFromString.
        /// </summary>
        public Log(Cache owningCache, int id, DateTime date, string type, string text)
        {
            OwningCache = owningCache;
            ID = id;
            Date = date;
            LogTypeString = type;
            Text = text;
            SetLogTypeFromString();
        }

        /// <summary>
        /// Runs once per process and points at an Icons subfolder next to the running executable,
        /// ending with a separator so file names can be appended directly.
        /// </summary>
        static Log()
        {
            char sep = Path.DirectorySeparatorChar;
            s_iconFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + sep.ToString() + "Icons" + sep.ToString();
        }

        /// <summary>
        /// Case-insensitive prefix match on the label; for example "Found it" gives FoundIt and
        /// "Didn't find it" gives DidntFind. Unmatched labels such as "Needs Maintenance" give
        /// Other. AddLog classifies the same labels on its own, so "Webcam Photo Taken" is
        /// WebCamPhoto here but is stored in FoundLogs.
        /// </summary>
        private void SetLogTypeFromString()
        {
            string logTypeStr = LogTypeString.ToLower();
            if (logTypeStr.StartsWith("found"))  //found it, found it
                LogType = LogTypes.FoundIt;
            else if (logTypeStr.StartsWith("didn't"))
                LogType = LogTypes.DidntFind;
            else if (logTypeStr.StartsWith("write note"))
                LogType = LogTypes.Note;
            else if (logTypeStr.StartsWith("attended"))
                LogType = LogTypes.Attended;
            else if (logTypeStr.StartsWith("webcam"))
                LogType = LogTypes.WebCamPhoto;
            else
                LogType = LogTypes.Other;
        }

        /// <summary>
        /// Sorts by date and falls back to the numeric log ID for equal dates, which gives AllLogs
        /// a repeatable order. A non-Log argument throws InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            Log log = (Log)obj;
            int ret = Date.CompareTo(log.Date);
            if (ret == 0)
            {
                //when there isn't a date, I'd like to sub-order by the text or something
                //to make it consistent.  Also, logs seem to be consistently ordered by
                //their id value on Geocaching.com, with the higher id being later in the
                //log history.
                ret = ID.CompareTo(log.ID);
            }
            return ret;
        }

        public string LogURL
        {
            get
            {
                return string.Format("http://www.geocaching.com/seek/log.aspx?LID={0}", ID);
            }
        }

        /// <summary>
        /// Full path of the icon file for this log kind. LogTypes.Other gets an empty string so
        /// callers can skip the img tag. Whether the file exists is not checked.
        /// </summary>
        public string IconPath
        {
            get
            {
                string iconFileName = String.Empty;
                switch (LogType)
                {
                    case LogTypes.FoundIt:
                        iconFileName = "foundit.gif";
                        break;
                    case LogTypes.DidntFind:
                        iconFileName = "dnf.gif";
                        break;
                    case LogTypes.Note:
                        iconFileName = "note.gif";
                        break;
                    case LogTypes.Attended:
                        iconFileName = "attended.gif";
                        break;
                    case LogTypes.WebCamPhoto:
                        iconFileName = "webcamphoto.gif";
                        break;
                }
                if (iconFileName == String.Empty)
                    return String.Empty;
                return s_iconFolder + iconFileName;
            }
        }
    }

    #endregion

    #region CacheReader

    /// <summary>
    /// Parses GPX data into Cache objects. The only state kept between calls is the per-year
    /// daylight saving table used by ParseDate.
    /// </summary>
    public class CacheReader
    {
        /// <summary>
        /// Start and end of the daylight saving period for one year, as computed by IsDST.
        /// </summary>
        private class DSTRange
        {
            public DateTime StartDST;
            public DateTime EndDST;
        }

        /// <summary>
        /// Keyed by calendar year; filled lazily by IsDST and kept for the life of the reader.
        /// </summary>
        private Dictionary<int, DSTRange> m_dstRanges = new Dictionary<int, DSTRange>();

        public CacheReader()
        {
        }

        /// <summary>
        /// Streams the XML with one switch over element names. State carries across elements:
        /// currCache, the readingTB and readingLogs flags, and the current log's ID, type and date.
        /// This relies on the document order, in which a log's ID and date come before its type and
        /// text. Returns caches in file order. fileDate comes from a time element that appears
        /// before the first wpt, and cacherName from the first finder in My Finds mode. warningMsg
        /// lists caches that had no find log.
        /// </summary>
        public List<Cache> LoadCaches(string file, bool expectMyFindsOnly, out DateTime fileDate, out string cacherName, out string warningMsg)
        {
            warningMsg = null;
            fileDate = DateTime.Today;
            cacherName = null;
            string notFoundCachesStr = null;
            int notFoundCount = 0;
            List<Cache> caches = new List<Cache>();
            XmlTextReader xmlReader = null;
            try
            {
                string fileLower = file.ToLower();
                // Checks only the file name, so any path containing "-wpts" is rejected before it
                // is opened.
                if (fileLower.Contains("-wpts"))
                    throw new Exception("This file only contains parking coordinates and other miscellaneous waypoints.  Please open the gpx file that doesn't have -wpts in the name.");

                //support zip
                if (fileLower.EndsWith("zip"))
                {
                    // Uses the first entry whose name contains "gpx" and not "wpts".
                    using (ZipFile zip = ZipFile.Read(file))
                    {
                        //locate gpx file
                        ZipEntry gpx = null;
                        foreach (ZipEntry e in zip)
                        {
                            string eFileName = e.FileName.ToLower();
                            if (!eFileName.Contains("wpts") &&
                                eFileName.Contains("gpx"))
                            {
                                gpx = e;
                                break;
                            }
                        }
                        if (gpx == null)
                            throw new Exception("Couldn't find a .gpx file in the zip file.  Make sure you opened the correct .zip file.  (Use the zip file that gets emailed to you after requesting a My Finds pocket query from geocaching.com).");

                        //extract to memory
                        MemoryStream stm = new MemoryStream();
                        gpx.Extract(stm);
                        // Rewinds the stream after Extract, which leaves the position at the end;
                        // otherwise the reader would see no data.
                        stm.Seek(0, SeekOrigin.Begin);

                        //read xml from memory
                        xmlReader = new XmlTextReader(stm);
                    }
                }
                else
                {
                    //just read the xml file directly
                    xmlReader = new XmlTextReader(file);
                }

                // Skipping whitespace nodes keeps every Read on an element, text or end node.
                // Setting XmlResolver to null stops external resources from being fetched while
                // parsing.
                xmlReader.WhitespaceHandling = WhitespaceHandling.None;
                xmlReader.XmlResolver = null;

                Cache currCache = null;
                bool readingTB = false;
                bool readingLogs = false;
                // Despite its name, this holds the date of the log element read most recently.
                // AddLog takes it as that log's date, and the type branch compares it against
                // FoundDate.
                DateTime currHighestFoundDate = DateTime.Today;
                bool cacheWasFound = false;
                string logID = null;
                string logType = null;
                // Set by the element handled near the end of the switch; a wpt marked this way is
                // skipped at its end element and never added to the result.
                bool fromParent = false;

                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            // A missing creator attribute makes GetAttribute return null, and
                            // StartsWith then throws NullReferenceException.
                            case "gpx":
                                string creator = xmlReader.GetAttribute("creator");
                                if (creator.StartsWith("EasyGPS"))
                                    throw new Exception("File was saved using EasyGPS, which strips out the data that CacheStats processes.  Please save the .GPX file directly from the Pocket Query e-mail attachment without starting EasyGPS.");
                                break;

                            case "wpt":
                                // Resets the per-waypoint flags for the new cache. readingLogs is
                                // not reset here and is cleared only by the logs end element.
                                currCache = new Cache();
                                currCache.Latitude = xmlReader.GetAttribute("lat");
                                currCache.Longitude = xmlReader.GetAttribute("lon");
                                readingTB = false;
                                cacheWasFound = false;
                                currHighestFoundDate = DateTime.Today;
                                fromParent = false;
                                break;
                            case "name":
                                if (currCache != null)
                                {
                                    // The plain name is the waypoint code, so it is also kept as
                                    // ID; groundspeak:name later overwrites only Name.
                                    currCache.Name = xmlReader.ReadString();
                                    currCache.ID = currCache.Name;
                                }
                                break;
                            case "time":
                                // ReadString is called in either case so the reader moves past the
                                // text. Before the first wpt the value is the file date; inside a
                                // wpt it is the placed date.
                                DateTime d = ParseDate(xmlReader, false);
                                if (currCache != null)
                                    currCache.PlacedDate = d;
                                else
                                    fileDate = d;
                                break;
                            case "url":
                                if (currCache != null)
                                    currCache.URL = xmlReader.ReadString();
                                break;
                            case "sym":
                                string sym = xmlReader.ReadString();
                                // Matching is case-sensitive, so only symbols containing "Found"
                                // mark the cache as found for UpdateIcon.
                                currCache.Found = sym.IndexOf("Found") >= 0;
                                break;
                            case "groundspeak:cache":
                                string available = xmlReader.GetAttribute("available");
                                // Attributes are compared without regard to case; a missing
                                // attribute gives null, which does not equal "true", so the flag
                                // ends false.
                                currCache.Available = string.Compare(available, "true", true) == 0;
                                string archived = xmlReader.GetAttribute("archived");
                                currCache.Archived = string.Compare(archived, "true", true) == 0;
                                break;
                            case "groundspeak:name":
                                // Travel bug names share this element name, so inside travelbugs
                                // they only increase the count. ReadString is not called there,
                                // and the text node that follows is ignored because it is not an
                                // element.
                                if (readingTB)
                                    currCache.NumTBs++;
                                else
                                    currCache.Name = xmlReader.ReadString().Trim();
                                break;
                            case "groundspeak:short_description":
                                currCache.ShortDesc = xmlReader.ReadString();
                                break;
                            case "groundspeak:long_description":
                                currCache.UsesHtmlInDescription =
                                    (xmlReader.GetAttribute("html").ToLower() == "true");
                                currCache.LongDesc = xmlReader.ReadString();
                                break;
                            case "groundspeak:encoded_hints":
                                currCache.Hint = xmlReader.ReadString();
                                break;
                            case "groundspeak:placed_by":
                                currCache.PlacedBy = xmlReader.ReadString().Trim();
                                break;
                            case "groundspeak:owner":
                                currCache.OwnerID = xmlReader.GetAttribute("id");
                                currCache.Owner = xmlReader.ReadString();
                                break;
                            case "groundspeak:difficulty":
                                currCache.Difficulty = xmlReader.ReadString();
                                break;
                            case "groundspeak:terrain":
                                currCache.Terrain = xmlReader.ReadString();
                                break;
                            case "groundspeak:container":
                                currCache.SetContainer(xmlReader.ReadString());
                                break;
                            case "groundspeak:travelbugs":
                                readingTB = true;
                                break;
                            case "groundspeak:state":
                                currCache.State = xmlReader.ReadString();
                                // The literal "Nil" is stored as null so that a missing state is
                                // not treated as a real one.
                                if (currCache.State == "Nil")
                                    currCache.State = null;
                                break;
                            case "groundspeak:country":
                                currCache.Country = xmlReader.ReadString();
                                break;
                            case "groundspeak:logs":
                                // An empty logs element produces no end element, so setting
                                // readingLogs here would leave it true with nothing to clear it.
                                if (xmlReader.IsEmptyElement)
                                    break;  //can't read any attrs outside current element start/finish
                                readingLogs = true;
                                break;
                            case "groundspeak:log":
                                logID = xmlReader.GetAttribute("id");
                                break;
                            case "groundspeak:date":
                                // Only log dates come through here, so ParseDate applies its
                                // log-time correction.
                                currHighestFoundDate = ParseDate(xmlReader, true);
                                break;
                            case "groundspeak:type":
                                // The same element name holds the log type inside logs and the
                                // cache type outside logs; readingLogs decides which one is read.
                                if (readingLogs)
                                {
                                    logType = xmlReader.ReadString();
                                    // The prefix test is case-sensitive, unlike the lowercase one
                                    // in AddLog.
                                    if (logType.StartsWith("Found") ||
                                        logType.StartsWith("Attended") ||
                                        logType.StartsWith("Webcam"))
                                    {
                                        // The first find-type log always sets FoundDate; later
                                        // ones replace it only if their date is earlier. For
                                        // example, if two found logs are read and the second is
                                        // older, FoundDate ends as the older date.
                                        if (!cacheWasFound || ((currHighestFoundDate < currCache.FoundDate)))
                                        {
                                            //the date should be the date on the found log
                                            //(the one closest to today).  If that is unavailable
                                            //for some reason (i.e. the log is hidden) then use
                                            //latest date from the reader
                                            currCache.FoundDate = currHighestFoundDate;
                                        }
                                        cacheWasFound = true;
                                    }
                                }
                                else
                                {
                                    currCache.SetType(xmlReader.ReadString());
                                }
                                break;
                            case "groundspeak:text":
                                if (!readingLogs)
                                    break;
                                // Builds the log from the ID, date and type collected from the
                                // earlier sibling elements of the same log.
                                AddLog(currCache, logID, currHighestFoundDate, logType, xmlReader.ReadString());
                                break;
                            case "groundspeak:finder":
                                // Only in My Finds mode. The first finder name becomes cacherName,
                                // and any log whose finder differs from it aborts the load,
                                // because a My Finds file holds only one cacher's logs.
                                if (!readingLogs || !expectMyFindsOnly)
                                    break; //the intent here is to get the cacher name if it was saved (GSAK doesn't extract this element).
                                if (cacherName == null)
                                    cacherName = xmlReader.ReadString();
                                else if (cacherName != xmlReader.ReadString())
                                    throw new Exception("This GPX file does not appear to be from a \"My Finds\" query.  You must use a GPX file that is generated by clicking on the \"Add to queue\" button near the bottom of the Build Pocket Queries page on geocaching.com.");
                                else
                                    break;
                                break;
                            case "gsak:Parent":
                                fromParent = true;
                                break;
                        }
                    }
                    else if (xmlReader.NodeType == XmlNodeType.EndElement)
                    {
                        // The end elements close the travel bug and log sections, and a wpt end
                        // element commits the current cache.
                        if (xmlReader.Name == "groundspeak:travelbugs")
                            readingTB = false;
                        else if (xmlReader.Name == "groundspeak:logs")
                            readingLogs = false;
                        else if (xmlReader.Name == "wpt")
                        {
                            if (!fromParent)
                            {
                                // UpdateIcon runs only once every field of the waypoint is read,
                                // since the icon depends on Available, Found, Type and Container.
                                caches.Add(currCache);
                                currCache.UpdateIcon();
                                if (!cacheWasFound)
                                {
                                    //if you find it and it isn't logged yet, the date should
                                    //still be today according to the find count rules.
                                    currCache.FoundDate = DateTime.Today;
                                    // Adds a placeholder found log with ID "0" so the cache still
                                    // counts as found, dated today.
                                    AddLog(currCache, "0", currCache.FoundDate, "Found It", "<<Log not found>>");

                                    // Lists at most 15 caches by name. The 16th adds a single
                                    // overflow note, and later ones are only counted; for example,
                                    // 20 missing caches give 15 lines and the note.
                                    if (notFoundCount < 15)
                                        notFoundCachesStr += currCache.ID + " - " + currCache.Name + "\r\n";
                                    else if (notFoundCount == 15)
                                        notFoundCachesStr += "(...more not shown...)";
                                    notFoundCount++;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally releases the file or memory stream even when a check above
                // throws part way through.
                if (xmlReader != null)
                    xmlReader.Close();
            }

            // The warning is built only if at least one cache lacked a find log; otherwise
            // warningMsg stays null.
            if (notFoundCachesStr != null)
            {
                warningMsg = "Warning: could not find a \"found it\" log for the following cache(s) (however they will be counted in your statistics using today's date):\r\n\r\n"
                    + notFoundCachesStr;
            }

            return caches;
        }

        /// <summary>
        /// Strings ending in Z are parsed as UTC. For log dates that StandardLog does not exempt,
        /// they are then moved 7 hours back, plus one more hour outside the daylight saving window.
        /// For example, a 15:30Z log in summer becomes 08:30, while one in winter becomes 07:30,
        /// and a 19:00:00Z log is kept unchanged. Strings without Z are parsed with DateTime.Parse
        /// and the current culture.
        /// </summary>
        private DateTime ParseDate(XmlTextReader rdr, bool isLogDate)
        {
            DateTime dt;
            string dtStr = rdr.ReadString();
            if (dtStr.EndsWith("Z"))
            {
                dt = DateTime.Parse(dtStr, null, DateTimeStyles.AdjustToUniversal);
                //To add support for Windows/.NET components that do *not* account for daylight saving time (DST), 
                //use the UTCtoST function to determine whether DST is in effect to calculate local time.

                //for some reason, log dates are frequently not getting corrected for the local timezone
                //so, we have to handle it here.
                //only log times are showing up with a "Z" at the end of them.  all other dates are
                //appearing without a "Z" for some reason.
                if (isLogDate && !StandardLog(dt))
                {
                    //in mountain time, it is 7 hours behind utc.
                    dt = dt.AddHours(-7);
                    if (!IsDST(dt))
                        dt = dt.AddHours(-1);
                }
            }
            else
            {
                //all the other datetimes can simply be parsed to pick up the right timezone
                dt = DateTime.Parse(dtStr);
            }
            return dt;
        }

        /// <summary>
        /// Computes the window once per year and stores it in m_dstRanges. Both comparisons are
        /// strict, so a time of exactly 02:00 on either boundary day counts as outside the window.
        /// </summary>
        private bool IsDST(DateTime date)
        {
            DSTRange dstRange;
            if (!m_dstRanges.TryGetValue(date.Year, out dstRange))
            {
                dstRange = new DSTRange();

                DateTime dt = new DateTime(date.Year, 3, 1);
                // Day of the month of the first Sunday: if March 1 is a Sunday (0) this gives 1,
                // and if it is a Wednesday (3) it gives (7 - 3) % 7 + 1 = 5, making the second
                // Sunday the 12th.
                int firstSunday = (7 - (int)dt.DayOfWeek) % 7 + 1;
                int secondSunday = firstSunday + 7;
                dstRange.StartDST = new DateTime(date.Year, 3, secondSunday, 2, 0, 0);

                DateTime dt2 = new DateTime(date.Year, 11, 1);
                int firstSunday2 = (7 - (int)dt2.DayOfWeek) % 7 + 1;
                // The window ends on the first Sunday of November, found with the same formula as
                // the March start.
                dstRange.EndDST = new DateTime(date.Year, 11, firstSunday2, 2, 0, 0);

                //cache it
                m_dstRanges[date.Year] = dstRange;
            }

            return date > dstRange.StartDST && date < dstRange.EndDST;
        }

        /// <summary>
        /// True only for times exactly on the hour at 7, 8, 19 or 20, with zero minutes and
        /// seconds; ParseDate leaves such log times uncorrected.
        /// </summary>
        private bool StandardLog(DateTime date)
        {
            //The DST log thing was broken on 3-11-07.  

            //For logs entered 7AM or 8AM after 3-11-07,
            //UTC didn't offset them, however it did
            //with 7 & 8 PM logs.

            //For 7AM and 8AM prior to this, it was
            //handled correctly, if we can assume the
            //standard geocaching time window of 7AM-9PM
            //local time.  This is necessary because
            //it's impossible to tell what time logs are
            //for in the log range, without knowing where
            //that cacher is logging from.

            //So, I decided the only way to fix this in
            //the current structure, is to just count
            //both 7-8 PM and 7-8 AM logs the way it
            //was all the time, and do everything else
            //as normal.  It's possible there could be
            //a problem with people logging *late* at
            //7-8AM or 7-8PM.  This should be fixed
            //in nearly no time, since counting that
            //way is now "correct" and the people with
            //this problem should set their logs ahead
            //an hour.

            return (((date.Hour == 7) || (date.Hour == 8) || (date.Hour == 19) || (date.Hour == 20)) &&
                (date.Minute == 0) && (date.Second == 0));
        }

        /// <summary>
        /// Turns one log element into a Log and files it by a case-insensitive prefix of its type.
        /// An ID that is null, non-numeric or too large becomes 0, because the conversion exception
        /// is swallowed. A type that matches no branch still creates a Log, but it is not added to
        /// any list.
        /// </summary>
        private void AddLog(Cache currCache, string logID, DateTime date, string logType, string logText)
        {
            int id = 0;
            try
            {
                id = Convert.ToInt32(logID);
            }
            catch (Exception)
            {
            }
            Log log = new Log(currCache, id, date, logType, logText);
            string typeLower = logType.ToLower();
            if (typeLower.StartsWith("found") ||
                typeLower.StartsWith("webcam"))
            {
                currCache.FoundLogs.Add(log);
                //record the first "Found It" as the FoundLog (used for linking)
                if (currCache.FoundLogID == 0)
                {
                    // Only the first found, webcam or attended log with a nonzero ID sticks here,
                    // since a later one is ignored once FoundLogID is nonzero; FoundLogURL links
                    // to this log.
                    currCache.FoundLogID = id;
                }
            }
            else if (typeLower.StartsWith("didn't"))
            {
                currCache.NotFoundLogs.Add(log);
            }
            else if (typeLower.StartsWith("attended"))
            {
                currCache.AttendedLogs.Add(log);
                // Attended logs compete with found logs for FoundLogID, and whichever of them is
                // read first wins.
                if (currCache.FoundLogID == 0)
                {
                    currCache.FoundLogID = id;
                }
            }
            else if (typeLower.StartsWith("write note"))
            {
                currCache.NoteLogs.Add(log);
            }
        }
    }

    #endregion

}
